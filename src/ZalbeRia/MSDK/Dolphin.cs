/*
 * Lists update stages and update types as int codes. Stages are grouped into explicit blocks at 0,
 * 8, 31, 69, 70, 90 and 99, and each block counts up from its start in declaration order.
 */
namespace ZalbeRia.MSDK
{
    public enum DolphinUpdateStage : int
    {
        VS_Start = 0,
        /// <summary>
        /// This block counts from 8 to 18 and ends at VS_FullUpdate_CreateTask.
        /// </summary>
        VS_DiffUpdate = 8,
        VS_FullUpdate,
        VS_FirstExtract,
        VS_FullUpdate_Extract,
        VS_FullUpdate_GetFileList,
        VS_FullUpdate_GetMetaFile,
        VS_FullUpdate_CompareMetaFile,
        VS_DownApkConfig,
        VS_CreateApk,
        VS_CheckApkMd5,
        VS_FullUpdate_CreateTask,
        VS_Filelist_Check = 31,
        VS_Dolphin_Version = 69,
        /// <summary>
        /// This block counts from 70 to 80 and ends at VS_ApkUpdateCheckPredownloadApk.
        /// </summary>
        VS_ApkUpdate = 70,
        VS_ApkUpdateDownConfig,
        VS_ApkUpdateDownDiffFile,
        VS_ApkUpdateDownFullApk,
        VS_ApkUpdateCheckCompletedApk,
        VS_ApkUpdateCheckLocalApk,
        VS_ApkUpdateCheckConfig,
        VS_ApkUpdateCheckDiff,
        VS_ApkUpdateMergeDiff,
        VS_ApkUpdateCheckFull,
        VS_ApkUpdateCheckPredownloadApk,
        /// <summary>
        /// This block counts from 90 to 98, one below VS_Success, so adding a member here would
        /// give it 99, the same value as VS_Success.
        /// </summary>
        VS_SourceUpdateCures = 90,
        VS_SourceUpdateDownloadList,
        VS_SourcePrepareUpdate,
        VS_SourceAnalyseDiff,
        VS_SourceDownload,
        VS_SourceExtract,
        VS_SourceDownload4IOSBGDownload,
        VS_SourceCheckPredownloadPatch,
        VS_SourceExtractPredownloadPatch,
        VS_Success = 99,
        VS_Fail
    }
    public enum DolphinUpdateType : int
    {
        UpdateApk,
        UpdateResource
    }
}
