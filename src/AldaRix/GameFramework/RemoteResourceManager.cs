/*
 * Downloads a list of remote resource files one at a time and mounts each finished file.
 * CreateBatchTask builds the task list once, marks files already on disk as done and queues the
 * rest in mDownloadingTasks; the head of that queue is the file being fetched. Update must be
 * called regularly. It polls the current DownloadOperation, copies its progress into the head
 * task, abandons a transfer that has stalled for ten seconds, and schedules a retry five seconds
 * after any failure. PauseTask, ResumeTask and SetDownloadPriorityToTop change which file is
 * fetched and when, and two callbacks report each finished file and the end of the queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// One entry per requested file, held in mBatchTasks and, while unfinished, also in
    /// mDownloadingTasks, so progress written through one list shows in the other.
    /// </summary>
    public class TMCDNTaskInfo
    {
        public TMCDNResInfo resInfo;    // 资源信息
        public ulong downloadedSize;    // 已下载大小
        public ulong totalSize;         // 下载总大小
        public ulong taskId;            // Task Id
        public bool isDownloaded;       // 已下载完成
        /// <summary>
        /// Set to uint.MaxValue at creation. Queued files then get 0, 1, 2 and so on in queue
        /// order, while files already on disk keep MaxValue.
        /// </summary>
        public uint downloadPriority;   // 下载优先级
    }

    // 远程资源管理器
    public abstract class RemoteResourceManager
    {
        public static RemoteResourceManager Instance;

        // 任务总大小
        public abstract ulong TaskTotalSize { get; }
        // 任务已下载大小
        public abstract ulong TaskDownloadedSize { get; }
        // 下载任务列表（只读）
        public abstract List<TMCDNTaskInfo> BatchTasksReadOnly { get; }
        // 下载队列（只读）
        public abstract List<TMCDNTaskInfo> DownloadingTasksReadOnly { get; }
        // 是否正在下载
        public abstract bool IsDownloading { get; }
        // 是否已完成所有任务
        public abstract bool IsAllDownloaded { get; }
        // 每个资源下载完成回调
        public Action<TMCDNResInfo> OnResDownloadSuccess;
        // 最后一个资源下载完成的回调
        public Action OnAllTaskSuccess;

        public abstract void Init();

        public abstract void Update();

        // 创建下载任务
        public abstract void CreateBatchTask(List<TMCDNResInfo> downloadFiles);

        // 继续任务
        public abstract void ResumeTask();

        // 暂停任务
        public abstract void PauseTask();

        // 调整下载优先级到最高
        public abstract void SetDownloadPriorityToTop(string resName);

        // 是否已经下载
        public abstract bool HasDownloaded(string resName);
    }

    /// <summary>
    /// mTaskCreated guards the one-time setup. mIsDownloading tells Update whether to act.
    /// mIsAllDownloaded starts true, so Update does nothing until CreateBatchTask queues work.
    /// </summary>
    public class TMRemoteResManager : RemoteResourceManager
    {
        // 是否正在下载
        public bool mIsDownloading = false;
        // 是否完成所有下载任务
        public bool mIsAllDownloaded = true;
        // 是否已创建下载任务
        public bool mTaskCreated = false;
        // 任务总大小
        public ulong mTaskTotalSize;
        // 所有任务
        public List<TMCDNTaskInfo> mBatchTasks = new List<TMCDNTaskInfo>();
        // 下载队列
        public List<TMCDNTaskInfo> mDownloadingTasks = new List<TMCDNTaskInfo>();

        /// <summary>
        /// The single in-flight download for mDownloadingTasks[0]. It is null between files, while
        /// paused and while waiting for a retry.
        /// </summary>
        public ZalbeRia.DownloadOperation mDownloadOp;
        // 上一次下载的大小
        public uint mLastDownloadedSize = 0;
        // 上次下载的更新时间
        public int mLastDownloadUpdateTime = 0;
        // 下一次重试下载的时间
        public int mNextRetryTime = 0;

        // 任务总大小
        public override ulong TaskTotalSize
        {
            get { return mTaskTotalSize; }
        }

        // 任务已下载大小
        public override ulong TaskDownloadedSize
        {
            // Sums progress over every task, so files found on disk at creation count at full
            // size. Example: files of 10 and 30 bytes, with the first done and 6 bytes of the
            // second fetched, give 16 against a TaskTotalSize of 40.
            get
            {
                ulong downloadedSize = 0;
                for(int i = 0; i < mBatchTasks.Count; i++)
                    downloadedSize += mBatchTasks[i].downloadedSize;
                return downloadedSize;
            }
        }

        public override bool IsDownloading
        {
            get { return mIsDownloading; }
        }

        public override bool IsAllDownloaded
        {
            get { return mIsAllDownloaded; }
        }

        // 下载任务列表（只读）
        public override List<TMCDNTaskInfo> BatchTasksReadOnly
        {
            // Returns the live list itself, so a caller that modifies it changes the manager's
            // state.
            get { return mBatchTasks; }
        }
        // 下载队列（只读）
        public override List<TMCDNTaskInfo> DownloadingTasksReadOnly
        {
            get { return mDownloadingTasks; }
        }

        public override void Init()
        {
        }

        public override void Update()
        {
            // Does nothing while paused, before any work is queued, or after the queue has
            // emptied.
            if (!mIsDownloading || mIsAllDownloaded)
                return;
            if (mDownloadOp != null)
            {
                if (mDownloadOp.isDone)
                {
                    // The error text is read before Release because the operation is dropped right
                    // after. A null or empty error counts as success.
                    string errText = mDownloadOp.error;
                    mDownloadOp.Release();
                    mDownloadOp = null;
                    if (string.IsNullOrEmpty(errText))
                    {
                        OnDownloadFinishCallback(true, null);
                    }
                    else
                    {
                        OnDownloadFinishCallback(false, errText);
                    }
                }
                else
                {
                    uint dl = mDownloadOp.downloadedSize;
                    // Copying progress into the head task keeps TaskDownloadedSize current during
                    // the transfer.
                    mDownloadingTasks[0].downloadedSize = dl;
                    // mLastDownloadUpdateTime only moves when the byte count changes. A count that
                    // stays the same for over 10000 ms ends the operation as a "Timeout" failure,
                    // which schedules the usual retry.
                    if (mLastDownloadedSize == dl)
                    {
                        if (ZalbeRia.Time.milliseconds - mLastDownloadUpdateTime > 10 * 1000)   // 10秒内没更新则重传
                        {
                            mDownloadOp.Release();
                            mDownloadOp = null;
                            OnDownloadFinishCallback(false, "Timeout");
                        }
                    }
                    else
                    {
                        mLastDownloadedSize = dl;
                        mLastDownloadUpdateTime = ZalbeRia.Time.milliseconds;
                    }
                }
            }
            else if (mNextRetryTime > 0 && mNextRetryTime < ZalbeRia.Time.milliseconds)
            {
                // The retry time is pushed 5 s forward before calling DownloadNextFile.
                // DownloadNextFile clears it to 0 when it starts a file, so the extra delay
                // remains only when it returns early.
                mNextRetryTime = ZalbeRia.Time.milliseconds + 5 * 1000; // 再加5秒，防止创建错误的情况下死循环
                DownloadNextFile();
            }
        }

        // 创建下载任务
        public override void CreateBatchTask(List<TMCDNResInfo> downloadFiles)
        {
            // Later calls are ignored, even with a different file list.
            if (mTaskCreated)  // 已经创建过
                return;
            mTaskCreated = true;
            mBatchTasks.Clear();
            for (int i = 0; i < downloadFiles.Count; i++)
            {
                var task = new TMCDNTaskInfo();
                task.resInfo = downloadFiles[i];
                task.isDownloaded = false;
                task.downloadedSize = 0;
                // uint.MaxValue marks a file with no queue position; only files still to download
                // get a real priority below.
                task.downloadPriority = uint.MaxValue;
                mBatchTasks.Add(task);
            }

            {   // 重新构建下载优先级
                mDownloadingTasks.Clear();
                mTaskTotalSize = 0;
                uint downloadPriority = 0;
                for (int i = 0; i < mBatchTasks.Count; i++)
                {
                    var task = mBatchTasks[i];
                    ulong fileSize = task.resInfo.FileSize;
                    mTaskTotalSize += fileSize;
                    task.totalSize = fileSize;
                    // Files already present count as fully downloaded and are not queued. A .pak
                    // among them is mounted now, because no download callback will run for it.
                    if (TMCDNManager.IsFileDownloaded(task.resInfo))
                    {
                        task.downloadedSize = fileSize;
                        task.isDownloaded = true;
                        if (task.resInfo.FileName.EndsWith(".pak"))  // 如果是Pak要挂载
                        {
                            // Mounted from persistentDataPath plus DownloadDir and FileName, the
                            // same path used after a download.
                            var isSuccess = ZalbeRia.AssetManager.MountPak(ZalbeRia.Application.persistentDataPath + "/" + task.resInfo.DownloadDir + task.resInfo.FileName, task.resInfo.MountPriority);
                            ZalbeRia.Debug.Log(string.Format("Mount Pak {0} at {1}", isSuccess ? "success": "failed", task.resInfo.FileName), true, false);
                        }
                    }
                    else
                    {
                        task.downloadedSize = 0;
                        task.isDownloaded = false;
                        // Queue order follows the input order, with priorities counting up from 0.
                        task.downloadPriority = downloadPriority++;
                        mDownloadingTasks.Add(task);
                    }
                }
            }

            if (mDownloadingTasks.Count > 0)
            {
                // The report is sent only when at least one file needs downloading.
                ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom21");
                mIsAllDownloaded = false;
                DownloadNextFile();
            }
            else
            {
                // With nothing to fetch, the manager goes straight to the finished state, and
                // OnAllTaskSuccess is not called on this path.
                mIsDownloading = false;
                mIsAllDownloaded = true;
            }
        }

        // 暂停任务
        public override void PauseTask()
        {
            // Pausing drops the current operation. The head task keeps its place and its last
            // recorded downloadedSize, and ResumeTask later starts that file with a new operation.
            if (!mIsDownloading)
                return;
            if (mDownloadOp != null)
            {
                mDownloadOp.Release();
                mDownloadOp = null;
            }
            mIsDownloading = false;
        }

        // 继续任务
        public override void ResumeTask()
        {
            // Acts only when not downloading. DownloadNextFile returns at once if the queue is
            // empty.
            if (mIsDownloading)
                return;
            DownloadNextFile();
        }

        // 调整下载优先级到最高
        public override void SetDownloadPriorityToTop(string resName)
        {
            if (mIsAllDownloaded || mDownloadingTasks.Count == 0)
                return;


            // mDownloadOp is released and cleared here; DownloadNextFile then creates a new one.
            if (mDownloadOp != null)
            {
                mDownloadOp.Release();
                mDownloadOp = null;
                // The head file's progress resets to zero because a new operation will be created
                // for whichever file ends up first.
                mDownloadingTasks[0].downloadedSize = 0;
            }

            // Each queued file whose name contains resName moves to the front with priority 0, and
            // the others have their priority raised by one. Moving the item at i to index 0 shifts
            // earlier items up by one, so the next index is still the next unvisited item. With
            // several matches the last one ends up first: [a,b,c] with b and c matching becomes
            // [c,b,a].
            for (int i = 0; i < mDownloadingTasks.Count; i++)
            {
                var fileName = mDownloadingTasks[i];
                if (fileName.resInfo.FileName.Contains(resName))
                {
                    fileName.downloadPriority = 0;
                    mDownloadingTasks.RemoveAt(i);
                    mDownloadingTasks.Insert(0, fileName);
                }
                else
                {
                    fileName.downloadPriority++;
                }
            }
            // Starts downloading even if the manager was paused. When nothing matched, it restarts
            // the old head file.
            DownloadNextFile();
        }

        // 是否已经下载
        public override bool HasDownloaded(string resName)
        {
            // A null or empty name counts as downloaded.
            if (string.IsNullOrEmpty(resName))
                return true;
            if (ZalbeRia.Application.cachedIsEditor)
            {
                // In the editor, a SimulateSmallPackage file under persistentDataPath turns on
                // simulation; without that file everything counts as downloaded.
                if (!File.Exists(ZalbeRia.Application.persistentDataPath + "/SimulateSmallPackage"))
                    return true;
                else
                {
                    var lines = File.ReadAllLines(ZalbeRia.Application.persistentDataPath + "/SimulateSmallPackage");
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // With the file present, resName counts as downloaded when it contains any
                        // line of that file.
                        if (resName.Contains(lines[i]))
                            return true;
                    }
                    return false;
                }
            }
            else
            {
                // Outside the editor, the first batch task whose FileName contains resName
                // decides. Names that match no task are treated as downloaded.
                foreach (var task in mBatchTasks)
                {
                    if (task.resInfo.FileName.Contains(resName))
                    {
                        return TMCDNManager.IsFileDownloaded(task.resInfo);
                    }
                }
                return true;
            }
        }

        public void DownloadNextFile()
        {
            // With an empty queue nothing is touched, so mIsDownloading and the retry time keep
            // their values.
            if (mDownloadingTasks.Count == 0) 
                return;
            mIsDownloading = true;
            mNextRetryTime = 0;
            mLastDownloadedSize = 0;
            // Starting the stall timer now gives each new file a full 10 seconds before its first
            // progress is needed.
            mLastDownloadUpdateTime = ZalbeRia.Time.milliseconds;
            if (mDownloadOp != null)
                mDownloadOp.Release();

            TMCDNTaskInfo fileInfo = mDownloadingTasks[0];
            // The URL combines the CDN base, "Assets/Base/", the file's DownloadDir and
            // GetTMCDNFileName(). The local path uses the plain FileName, the same path
            // CreateBatchTask mounts from, and CRC32 is handed to the operation with both.
            string url = TMCDNManager.CDNConfig.URL + "Assets/Base/" + fileInfo.resInfo.DownloadDir + fileInfo.resInfo.GetTMCDNFileName();
            string path = ZalbeRia.Application.persistentDataPath + "/" + fileInfo.resInfo.DownloadDir + fileInfo.resInfo.FileName;
            ZalbeRia.Debug.Log("RemoteResManager start download next file " + url);
            mDownloadOp = ZalbeRia.DownloadOperation.CreateNewOperation(url, fileInfo.resInfo.CRC32, path);
        }

        // 下载当前文件回调
        public void OnDownloadFinishCallback(bool isSuccess, string errorText)
        {
            ZalbeRia.Debug.Log("RemoteResManager OnDownloadFinishCallback " + isSuccess + " | " + errorText);
            // A completion always belongs to mDownloadingTasks[0], the file DownloadNextFile
            // started.
            if (mDownloadingTasks.Count == 0)
                return;
            TMCDNTaskInfo fileInfo = mDownloadingTasks[0];
            if (isSuccess)
            {
                fileInfo.downloadedSize = fileInfo.totalSize;
                fileInfo.isDownloaded = true;
                // The finished file is recorded with TMCDNManager before it is mounted.
                TMCDNManager.AddDownloadedFileInfo(fileInfo.resInfo);

                // 挂载新Pak前先刷新资源加载，防止资源加载正在使用原Pak资源
                ZalbeRia.AssetManager.FlushAsyncLoading();
                // 挂载下载后的文件
                {
                                    
                    // Every downloaded file is mounted here, not only names ending in .pak as in
                    // CreateBatchTask.
                    var isMounted = ZalbeRia.AssetManager.MountPak(ZalbeRia.Application.persistentDataPath + "/" + fileInfo.resInfo.DownloadDir + fileInfo.resInfo.FileName, fileInfo.resInfo.MountPriority);
                    ZalbeRia.Debug.Log(string.Format("RemoteResManager mount pufferdownloaded pak {0} at {1}", isMounted ? "success" : "failed", fileInfo.resInfo.FileName));
                }

                mDownloadingTasks.RemoveAt(0);
                // For the last file, OnAllTaskSuccess runs before OnResDownloadSuccess for that
                // same file, and the DownloadNextFile call below then returns at once.
                if(mDownloadingTasks.Count == 0)
                {
                    mIsDownloading = false;
                    mIsAllDownloaded = true;
                    if (OnAllTaskSuccess != null)
                        OnAllTaskSuccess();
                }
                if (OnResDownloadSuccess != null)
                    OnResDownloadSuccess(fileInfo.resInfo);
                DownloadNextFile();
            }
            else
            {
                // On failure the head task stays in place, so Update retries the same file once
                // this time passes. mIsDownloading stays true, which keeps Update checking.
                mNextRetryTime = ZalbeRia.Time.milliseconds + 5 * 1000;     // 5秒后重试
            }
        }
    }
}
