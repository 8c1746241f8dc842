/*
 * Keeps resource-update state in static lists shared by all callers. ParseCDNIndexInfo turns the
 * remote index XML into three lists chosen by each Version element's Name. ParseLocalIndexInfo
 * rebuilds LocalFileInfos from index.xml under persistentDataPath, dropping entries whose file is
 * gone and earlier duplicates. AddDownloadedFileInfo records a finished download and rewrites that
 * index.xml with the same attributes TMCDNResInfo.Parse reads back. IsFileDownloaded compares a
 * CDN entry against LocalFileInfos, so it only reflects disk after ParseLocalIndexInfo or later
 * additions have filled that list.
 */
using System.Collections.Generic;
using System.IO;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameFramework
{
	/// <summary>
	/// 资源热更管理类
	/// </summary>
    public static class TMCDNManager
    {
        public static TMCDNConfig CDNConfig = new TMCDNConfig();
        // CDN 中最新的文件信息
        public static List<TMCDNResInfo> CDNUpdateResInfo = new List<TMCDNResInfo>();
        public static List<TMCDNResInfo> CDNInGameResInfo = new List<TMCDNResInfo>();
        public static List<TMCDNResInfo> CDNLangResInfo = new List<TMCDNResInfo>();

        // 本地已下载资源信息
        public static List<TMCDNResInfo> LocalFileInfos = new List<TMCDNResInfo>();

        /// <summary>
        /// 解析 CDN 索引文件
        /// </summary>
        public static void ParseCDNIndexInfo(string indexContext)
        {
            // These lists are replaced at the end. A part missing from the index leaves its field
            // as an empty list.
            CDNUpdateResInfo.Clear();
            CDNInGameResInfo.Clear();
            CDNLangResInfo.Clear();
            XElement rootXml = XmlParser.Parse(indexContext);
            List<XElement> versionList = rootXml.ElementsList("Version");
            // 保存到不同的资源列表中
            Dictionary<string, List<TMCDNResInfo>> listDict = new Dictionary<string, List<TMCDNResInfo>>(2);
            for (int i = 0; i < versionList.Count; i++)
            {
                XElement node = versionList[i];
                string optionName = node.GetAttributeStr("Name");
                List<TMCDNResInfo> resList;
                if (!listDict.TryGetValue(optionName, out resList))
                {
                    resList = new List<TMCDNResInfo>();
                    listDict.Add(optionName, resList);
                    Debug.Log("Add CDN Part " + optionName);
                }
                // 读取 CDN 中各个文件信息
                List<XElement> fileList = node.ElementsList("File");
                for (int j = 0; j < fileList.Count; j++)
                {
                    TMCDNResInfo resInfo = new TMCDNResInfo();
                    resInfo.Parse(fileList[j]);
                    resList.Add(resInfo);
                    Debug.Log("Add CDN File " + resInfo.FileName);
                }
            }
            // 记录到不同列表中
            if (!listDict.TryGetValue("base", out CDNUpdateResInfo))
                CDNUpdateResInfo = new List<TMCDNResInfo>();
            if (!listDict.TryGetValue("background", out CDNInGameResInfo))
                CDNInGameResInfo = new List<TMCDNResInfo>();
            if (!listDict.TryGetValue("optional", out CDNLangResInfo))
                CDNLangResInfo = new List<TMCDNResInfo>();
        }

        /// <summary>
        /// 解析 本地 索引文件
        /// </summary>
        public static void ParseLocalIndexInfo()
        {
            // Cleared first, so with no index.xml on disk LocalFileInfos ends up empty.
            LocalFileInfos.Clear();
            string localIndexFileName = Application.persistentDataPath + "/index.xml";
            // 解析本地资源标记文件
            if (File.Exists(localIndexFileName))
            {
                string localXmlText = File.ReadAllText(localIndexFileName);
                XElement localXml = XmlParser.Parse(localXmlText);
                List<XElement> fileNodeList = localXml.ElementsList("File");
                for (int i = 0; i < fileNodeList.Count; i++)
                {
                    TMCDNResInfo resInfo = new TMCDNResInfo();
                    resInfo.Parse(fileNodeList[i]);
                    // 确认该文件在本地存在
                    if (!File.Exists(Application.persistentDataPath + "/" + resInfo.DownloadDir + resInfo.FileName))
                    {
                        // 资源已经不存在，跳过
                        Debug.Log("Remove no longer existed Local File " + resInfo.DownloadDir + resInfo.FileName);
                        continue;
                    }
                    LocalFileInfos.Add(resInfo);
                    Debug.Log("Add Local File " + resInfo.FileName);
                }
                // 排除重复项
                Dictionary<string, string> jobQueue = new Dictionary<string, string>(32);
                // Scanning from the end keeps the last entry for each DownloadDir plus FileName.
                // For example, two entries for the same file with different CRC32 values keep the
                // one listed later. The dictionary is used only as a set of seen keys.
                for (int i = LocalFileInfos.Count - 1; i >= 0; i--)
                {
                    TMCDNResInfo resInfo = LocalFileInfos[i];
                    string key = resInfo.DownloadDir + resInfo.FileName;
                    if (jobQueue.ContainsKey(key))
                    {
                        LocalFileInfos.RemoveAt(i);
                        Debug.Log($"Remove duplicated Local File {resInfo.DownloadDir}{resInfo.FileName} | {resInfo.FileSize} | {resInfo.CRC32}");
                        continue;
                    }
                    jobQueue.Add(key, key);
                }
            }
        }

        /// <summary>
        /// 映入下载的文件信息
        /// </summary>
        public static void AddDownloadedFileInfo(TMCDNResInfo info)
        {
            // 同名文件会覆盖，不需要区分版本
            if (LocalFileInfos.Contains(info))
                return;
            // 排除重复项
            for (int i = LocalFileInfos.Count - 1; i >= 0; i--)
            {
                TMCDNResInfo resInfo = LocalFileInfos[i];
                // Older records for the same directory and name are removed whatever their size or
                // CRC32, so the new download replaces them.
                if (resInfo.FileName != info.FileName || resInfo.DownloadDir != info.DownloadDir)
                    continue;
                Debug.Log($"Remove duplicated Local File {resInfo.DownloadDir}{resInfo.FileName} | {resInfo.FileSize} | {resInfo.CRC32}");
                LocalFileInfos.RemoveAt(i);
            }
            LocalFileInfos.Add(info);
            // 重新写回文件
            XElement localXmlText = new XElement("Files");
            foreach (var fileInfo in LocalFileInfos)
            {
                XElement fileNode = new XElement("File");
                fileNode.AppendAttribute("Name", fileInfo.FileName);
                fileNode.AppendAttribute("FileSize", fileInfo.FileSize.ToString());
                fileNode.AppendAttribute("CRC32", fileInfo.CRC32.ToString());
                fileNode.AppendAttribute("Priority", fileInfo.MountPriority.ToString());
                fileNode.AppendAttribute("DownloadDir", fileInfo.DownloadDir.ToString());
                localXmlText.Add(fileNode);
            }
            XmlManager.SaveXElementToFile(Application.persistentDataPath + "/index.xml", localXmlText);
        }

        /// <summary>
        /// 检查文件是否已经下载
        /// </summary>
        public static bool IsFileDownloaded(TMCDNResInfo cdnInfo)
        {
            foreach (var fileInfo in LocalFileInfos)
            {
                // All four fields must match, so a local file with the same name but a changed
                // size or CRC32 counts as not downloaded.
                if (cdnInfo.FileName == fileInfo.FileName && cdnInfo.FileSize == fileInfo.FileSize && cdnInfo.CRC32 == fileInfo.CRC32 && cdnInfo.DownloadDir == fileInfo.DownloadDir)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 资源不再使用时，清理资源
        /// </summary>
        public static void ClearUnusedResources()
        {

        }

    }
}
