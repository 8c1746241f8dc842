/*
 * Runs the resource hot-update flow as a polled state machine kept entirely in static fields.
 * CreateResourceUpdate resets state and fetches version.xml from the CDN. OnGetVersionRespond
 * parses it into TMAppVersionInfo and then loads the resource index either from the CDN or from a
 * cached Remoteindex.xml, queuing the files not yet downloaded and reporting their total through
 * OnVersionInfoCallback. The caller then calls ContinueUpdate. After that, Update, called
 * repeatedly, ticks the HTTP task and drives one DownloadOperation at a time from the head of
 * mToDownloadResList until the queue empties. Failures set mError and invoke OnUpdateErrorCallback
 * with the current stage, and download progress also fires analytics events at byte thresholds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mellalia.Xml;
using ZalbeRia;
using ZalbeRia.MSDK;
using AldaRix.GameFramework;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// Stages move from DownloadVersionIndex (set by CreateResourceUpdate) to
    /// DownloadVersionIndexFinish once the index is parsed, then to DownloadResource on
    /// ContinueUpdate, and to DownloadResourceFinish when the queue empties; version and index
    /// failures are both reported while the stage is DownloadVersionIndex.
    /// </summary>
    public enum TMVersionUpdateStage
    {
        None,
        DownloadVersionIndex,
        DownloadVersionIndexFinish,
        DownloadResource,
        DownloadResourceFinish,
    }

    /// <summary>
    /// Stored in mError; any value other than None blocks ContinueUpdate until CreateResourceUpdate
    /// resets it. The Timeout variants are chosen when the HTTP task's ErrorText is exactly
    /// "Timeout", and the NULL variants when the body or its decoded string is empty.
    /// </summary>
    public enum TMVersionUpdateError
    {
        None,
        DownloadVersionFailed,
        DownloadVersionTimeout,
        DownloadVersionNULL,
        ParseVersionFailed,
        DownloadIndexFailed,
        DownloadIndexTimeout,
        DownloadIndexNULL,
        ParseIndexFailed,
        DownloadResTimeout,
        DownloadResFailed,
        DownloadResExeption,
    }

    public class TMApkFileInfo
    {
        public string FileName;
        public string Md5;
        public uint FileSize;
        public uint CRC32;
        public int Priority;
        /// <summary>
        /// Missing FileSize or CRC32 fall back to -1, which the uint casts turn into uint.MaxValue
        /// under C#'s default unchecked conversion. CRC32 is read as a long, so checksums above
        /// int.MaxValue keep their value, while a missing Priority stays -1.
        /// </summary>
        public void Parse(XElement xml)
        {
            FileName = xml.GetAttributeStr("Name");
            Md5      = xml.GetAttributeStr("Md5");
            FileSize = (uint)xml.GetAttributeInt("FileSize",-1);
            CRC32    = (uint)xml.GetAttributeLong("CRC32",-1);
            Priority = xml.GetAttributeInt("Priority",-1);
        }
    }
    /// <summary>
    /// One Apks entry of version.xml: its name attribute and the files listed under it.
    /// </summary>
    public class TMApkInfo
    {
        public List<TMApkFileInfo> apks;
        public string name;
    }
    /// <summary>
    /// Parsed form of version.xml's Config element. needDownloadSize is not read from the XML; it
    /// is filled in after the index is processed, with the total bytes queued for download.
    /// </summary>
    public class TMAppVersionInfo
    {
        public string url;
        public string urlAlt;
        public string appExe;
        public string appVersion;
        public string preAppVersion;
        public string version;
        public string preVersion;
        public string appUrl;
        public string channel;
        public string region;
        public ulong needDownloadSize;
        
        public Dictionary<string,TMApkInfo> versions;
        
        /// <summary>
        /// Reports a malformed document by throwing rather than by returning false, so callers must
        /// catch. Optional attributes leave their fields null when absent, while URL and URLAlt are
        /// read without a HasAttribute check.
        /// </summary>
        public bool ParseXml(string xmlContent)
        {
            XElement xDoc = XElement.Parse(xmlContent);
            var xConfig = xDoc.GetXElement("Config");
            url = xConfig.GetAttributeStr("URL");
            urlAlt = xConfig.GetAttributeStr("URLAlt");
            if(xConfig.HasAttribute("AppExe"))
            {
                appExe = xConfig.GetAttributeStr("AppExe");
            }
            if(xConfig.HasAttribute("Channel"))
            {
                channel = xConfig.GetAttributeStr("Channel");
            }
            if(xConfig.HasAttribute("Version"))
            {
                version = xConfig.GetAttributeStr("Version");
            }
            if(xConfig.HasAttribute("AppVersion"))
            {
                appVersion = xConfig.GetAttributeStr("AppVersion");
            }
            if(xConfig.HasAttribute("PreAppVersion"))
            {
                preAppVersion = xConfig.GetAttributeStr("PreAppVersion");
            }        
            if(xConfig.HasAttribute("PreVersion"))
            {
                preVersion = xConfig.GetAttributeStr("PreVersion");
            }
            if (xConfig.HasAttribute("AppUrl"))
            {
                appUrl = xConfig.GetAttributeStr("AppUrl");
            }
            if (xConfig.HasAttribute("region"))
            {
                region = xConfig.GetAttributeStr("region");
            }
            // Each Apks element becomes a TMApkInfo keyed by its version attribute; a repeated
            // version replaces the earlier entry because the indexer assignment overwrites it.
            var apks = xConfig.ElementsList("Apks");
            versions = new Dictionary<string,TMApkInfo>();
            for(int i=0;i<apks.Count;i++)
            {
                var xApk = apks[i];
                string dir = xApk.GetAttributeStr("version");
                string name = xApk.GetAttributeStr("name");
                var xFiles = xApk.ElementsList("File");
                var fileInfo = new List<TMApkFileInfo>();
                for(int fIdx=0;fIdx<xFiles.Count;fIdx++)
                {
                    var xFile = xFiles[fIdx];
                    var file = new TMApkFileInfo();
                    file.Parse(xFile);
                    fileInfo.Add(file);
                }
                var apk = new TMApkInfo();
                apk.apks = fileInfo;
                apk.name = name;
                versions[dir] = apk;
            }
            return true;
        }
    }
    
    public class TMVersionUpdateManager
    {
        /// <summary>
        /// Milliseconds a resource download may go without any change in its byte count before
        /// Update abandons it; compared against differences of Time.milliseconds.
        /// </summary>
        public static int TimeoutTime = 30000;//30s
        /// <summary>
        /// Hooks for the hosting code: version info arrives once the download queue is known, and
        /// errors carry the stage that was active when they occurred.
        /// </summary>
        public static Action<TMAppVersionInfo> OnVersionInfoCallback;
        public static Action OnUpdateSuccessCallback;
        public static Action<TMVersionUpdateStage, TMVersionUpdateError> OnUpdateErrorCallback;
        /// <summary>
        /// Progress reports the bytes done across all queued files together with the queued total.
        /// </summary>
        public static Action<TMVersionUpdateStage, ulong, ulong> OnUpdateProgressCallback;
        /// <summary>
        /// mStage and mError together gate ContinueUpdate; within this class, CreateResourceUpdate
        /// is the only place that clears mError.
        /// </summary>
        public static TMVersionUpdateStage mStage = TMVersionUpdateStage.None;
        public static TMVersionUpdateError mError = TMVersionUpdateError.None;
        /// <summary>
        /// The single in-flight request for version.xml or index.xml. Its response handlers read
        /// ErrorText from it, so it stays assigned until they stop and clear it.
        /// </summary>
        public static HttpTask mHttpGetTask = null;
        /// <summary>
        /// Byte totals over the queued files. mDownloadedSize counts only completed files; the
        /// current file's partial bytes are added only when reporting.
        /// </summary>
        public static ulong mTotalSize = 0;
        public static ulong mDownloadedSize = 0;
        /// <summary>
        /// Last byte count seen for the current file and the Time.milliseconds at which it changed.
        /// Update uses them to detect a stalled download, and both are reset when each file starts.
        /// </summary>
        public static ulong mLastDownloadedSize = 0;
        public static int mLastDownloadUpdateTime = 0;
        /// <summary>
        /// Current file download; it corresponds to mToDownloadResList[0], which Update removes
        /// only after this operation succeeds.
        /// </summary>
        public static DownloadOperation mResDownloadOp = null;
        public static List<TMCDNResInfo> mToDownloadResList = new List<TMCDNResInfo>();
        public static TMAppVersionInfo mVersionInfo;
        public static TMAppVersionInfo VersionInfo { get { return mVersionInfo; } }

        /// <summary>
        /// Versions chosen in OnGetVersionRespond: the pre-release pair when a PreUpdate file
        /// exists in persistentDataPath, otherwise the current pair. mResVersion forms the index
        /// URL path.
        /// </summary>
        public static string mAppVersion;
        public static string mResVersion;
        /// <summary>
        /// Raw name of the language pack to queue. This class only reads it, so it must be set
        /// before the index is processed, or no language pack is matched.
        /// </summary>
        public static string mLangPakName;
        /// <summary>
        /// Restarts the whole flow from any state: it stops the HTTP task, releases a running
        /// download, empties the queue and byte counts, and clears the error. This makes it the
        /// recovery path after a failure.
        /// </summary>
        public static void CreateResourceUpdate()
        {
            Debug.Log("TMVersionUpdateManager start download version");
            if (mHttpGetTask != null)
            {
                mHttpGetTask.Stop();
            }
            if (mResDownloadOp != null)
            {
                mResDownloadOp.Release();
                mResDownloadOp = null;
            }
            mToDownloadResList.Clear();
            mTotalSize = 0;
            mDownloadedSize = 0;
            mStage = TMVersionUpdateStage.DownloadVersionIndex;
            mError = TMVersionUpdateError.None;

            // Builds the CDN base from Global.NetVersionData.CdnUrl plus android/, ios/ or pc/ by
            // platform, with the configured channel. It then requests version.xml relative to that
            // base, with OnGetVersionRespond as the handler.
            Action<string> gotUrl = (url) =>
            {
                GallenexAdjustReportMgr.AdjustNormalReport("custom9");
                TMCDNManager.CDNConfig.SetUrl(Global.NetVersionData.CdnUrl + (Application.platformID == EPlatformID.Android ?  "android/" : (Application.platformID == EPlatformID.IOS ? "ios/" : "pc/") ), Global.NetVersionData.Channel);
                mHttpGetTask = new HttpTask(TMCDNManager.CDNConfig.URL + "version.xml", null, OnGetVersionRespond);
            };
            // CDNSpeedTestTask is created with both URLs and gotUrl only when a distinct alternate
            // URL exists; otherwise gotUrl runs at once with the primary URL.
            if (!string.IsNullOrEmpty(Global.NetVersionData.CdnUrlAlt) && Global.NetVersionData.CdnUrl != Global.NetVersionData.CdnUrlAlt)
            {
                new CDNSpeedTestTask(Global.NetVersionData.CdnUrl, Global.NetVersionData.CdnUrlAlt, gotUrl);
            }
            else
            {
                gotUrl(Global.NetVersionData.CdnUrl);
            }

        }

        /// <summary>
        /// Must be called repeatedly, such as once per frame: it ticks the HTTP task and polls the
        /// current resource download, since nothing else in this class advances the queue.
        /// </summary>
        public static void Update()
        {
            if (mHttpGetTask != null)
            {
                mHttpGetTask.Update();
            }
            if (mResDownloadOp != null)
            {
                if (mResDownloadOp.isDone)
                {
                    // The error is read before Release, and the field is cleared so that a
                    // finished operation is handled only once.
                    string error = mResDownloadOp.error;
                    mResDownloadOp.Release();
                    mResDownloadOp = null;
                    if (string.IsNullOrEmpty(error))
                    {
                        try
                        {
                            // The finished file is the queue head. It is removed, recorded through
                            // AddDownloadedFileInfo, and its FileSize is added before the next
                            // download starts. An empty queue here throws and is reported as
                            // DownloadResFailed.
                            var xRes = mToDownloadResList[0];
                            mToDownloadResList.RemoveAt(0);
                            TMCDNManager.AddDownloadedFileInfo(xRes);
                            mDownloadedSize += xRes.FileSize;
                            OnUpdateProgressCallback?.Invoke(mStage, mDownloadedSize, mTotalSize);
                            StartDownloadNextResource();
                        }
                        catch (Exception ex)
                        {
                            Debug.LogError("TMVersionUpdateManager DownloadRes finish callback with exception " + ex.Message);
                            mError = TMVersionUpdateError.DownloadResFailed;
                            OnUpdateErrorCallback?.Invoke(mStage, mError);
                        }
                    }
                    else
                    {
                        // On failure the head entry stays queued and no new download starts.
                        // Because mError is now set, ContinueUpdate refuses, and only
                        // CreateResourceUpdate restarts the flow.
                        Debug.LogError("TMVersionUpdateManager DownloadRes Error " + mToDownloadResList[0].FileName + " | " + error);
                        mError = TMVersionUpdateError.DownloadResFailed;
                        OnUpdateErrorCallback?.Invoke(mStage, mError);
                    }
                }
                else
                {
                    // Partial bytes of the current file. Any change counts as activity: it
                    // refreshes the stall timer and reports completed plus partial bytes.
                    uint tempSize = mResDownloadOp.downloadedSize;
                    if(tempSize != mLastDownloadedSize)
                    {
                        mLastDownloadedSize = tempSize;
                        mLastDownloadUpdateTime = Time.milliseconds;
                        OnUpdateProgressCallback?.Invoke(mStage, mDownloadedSize + tempSize, mTotalSize);

                        // Fires every analytics threshold crossed since the last report, so one
                        // large jump can send several events; a ProgressReportIndex of -1 or one
                        // past the array end stops the loop. Example with mTotalSize 1000: the
                        // thresholds are 1, 50, 100, 150, 250, 500 and 750, so a jump from zero to
                        // 120 bytes sends the first three events.
                        while (ProgressReportIndex >= 0 && ProgressReportIndex < EventReportProgressBytes.Length
                            && (mDownloadedSize + tempSize) >= EventReportProgressBytes[ProgressReportIndex])
                        {
                            GallenexAdjustReportMgr.AdjustNormalReport(EventReportProgressType[ProgressReportIndex]);
                            ProgressReportIndex++;
                        }
                    }
                    else if(Time.milliseconds - mLastDownloadUpdateTime > TimeoutTime)
                    {
                        // Reached when no byte change has been seen for more than TimeoutTime.
                        // With a last change at 10000 ms and TimeoutTime 30000, the check trips at
                        // 40001 ms. The operation is released and DownloadResExeption is reported,
                        // while the file stays queued.
                        Debug.LogError("TMVersionUpdateManager DownloadRes Timeout " + mToDownloadResList[0].FileName);
                        mResDownloadOp.Release();
                        mResDownloadOp = null;
                        mError = TMVersionUpdateError.DownloadResExeption;
                        OnUpdateErrorCallback?.Invoke(mStage, mError);
                    }
                }
            }
        }

        /// <summary>
        /// Second half of the two-step flow: after OnVersionInfoCallback has delivered
        /// needDownloadSize, the caller invokes this to start downloading. It does nothing in any
        /// stage other than DownloadVersionIndexFinish, and refuses while an error is recorded.
        /// </summary>
        public static void ContinueUpdate()
        {
            if (mError != TMVersionUpdateError.None)
            {
                Debug.LogError($"Can not continue update dues to there's error ({mError}) in last stage ({mStage}). Try call CreateResourceUpdate to restart the process ");
                return;
            }
            Debug.Log("TMVersionUpdateManager ContinueUpdate " + mStage);
            if (mStage == TMVersionUpdateStage.DownloadVersionIndexFinish)
            {
                mStage = TMVersionUpdateStage.DownloadResource;
                StartDownloadNextResource();
            }
        }

        /// <summary>
        /// Handler for the version.xml request. Each early exit stops and clears mHttpGetTask
        /// before raising the error, so a later CreateResourceUpdate starts clean.
        /// </summary>
        public static void OnGetVersionRespond(Byte[] respondData)
        {
            if (!string.IsNullOrEmpty(mHttpGetTask.ErrorText))
            {
                Debug.LogError("TMVersionUpdateManager GetVersionFailed " + mHttpGetTask.ErrorText);
                mError = mHttpGetTask.ErrorText == "Timeout" ? TMVersionUpdateError.DownloadVersionTimeout : TMVersionUpdateError.DownloadVersionFailed;
                mHttpGetTask.Stop();
                mHttpGetTask = null;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
                return;
            }
            if(respondData == null)
            {
                Debug.LogError("TMVersionUpdateManager GetVersion return null ");
                mHttpGetTask.Stop();
                mHttpGetTask = null;
                mError = TMVersionUpdateError.DownloadVersionNULL;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
                return;
            }
            // The body is decoded before the task is stopped; an empty decoded string is treated
            // like a missing body.
            string xmlStr = AssetManager.GetEncodingString(respondData);
            mHttpGetTask.Stop();
            mHttpGetTask = null;
            if (string.IsNullOrEmpty(xmlStr))
            {
                Debug.LogError("TMVersionUpdateManager version string parse null " + respondData.Length);
                mError = TMVersionUpdateError.DownloadVersionNULL;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
                return;
            }

            try
            {
                GallenexAdjustReportMgr.AdjustNormalReport("custom84");
                // The raw XML is saved to persistentDataPath/version.xml before parsing, so a copy
                // is kept even when parsing then fails.
                File.WriteAllText(Application.persistentDataPath + "/version.xml", xmlStr);
                mVersionInfo = new TMAppVersionInfo();
                var parsed = mVersionInfo.ParseXml(xmlStr);
                if (!parsed)
                {
                    Debug.LogError("TMVersionUpdateManager version string parse failed");
                    mError = TMVersionUpdateError.ParseVersionFailed;
                    OnUpdateErrorCallback?.Invoke(mStage, mError);
                    return;
                }
                // A PreUpdate file in persistentDataPath switches to the pre-release versions;
                // only its presence matters, and its contents are not read.
                string tmPreUpdate = Application.persistentDataPath + "/PreUpdate";
                if (File.Exists(tmPreUpdate))
                {
                    mResVersion = mVersionInfo.preVersion;
                    mAppVersion = mVersionInfo.preAppVersion;
                }
                else
                {
                    mResVersion = mVersionInfo.version;
                    mAppVersion = mVersionInfo.appVersion;
                }
                // Continues with the chosen CDN URL: it sets the platform base, then uses the
                // cached Remoteindex.xml when a PreUpdateIndex marker file exists, and otherwise
                // fetches Assets/<mResVersion>/index.xml.
                Action<string> gotUrl = (url) =>
                {
                    Debug.Log("TMVersionUpdateManager start download index");
                    GallenexAdjustReportMgr.AdjustNormalReport("custom85");
                    Set_CDNConfigURL(url);

                    string tmPreUpdateIndex = Application.persistentDataPath + "/PreUpdateIndex";
                    if (File.Exists(tmPreUpdateIndex))
                    {
                        Debug.Log("devA Local Remoteindex.xml");
                        OnPreUpdateIndexRespond();
                    }
                    else
                    {
                        Debug.Log("devA CDN Remoteindex.xml");
                        mHttpGetTask = new HttpTask(TMCDNManager.CDNConfig.URL + "Assets/" + mResVersion + "/index.xml", null, OnGetIndexRespond);
                    }
                };
                GallenexAdjustReportMgr.AdjustNormalReport("custom10");
                // Same selection rule as in CreateResourceUpdate, applied to the URL pair read
                // from version.xml.
                if (!string.IsNullOrEmpty(mVersionInfo.urlAlt) && mVersionInfo.url != mVersionInfo.urlAlt)
                {
                    new CDNSpeedTestTask(mVersionInfo.url, mVersionInfo.urlAlt, gotUrl);}
                else
                {
                    gotUrl(mVersionInfo.url);
                }
            }
            catch (Exception e)
            {
                // Any exception from saving, parsing or starting the next step is reported as
                // ParseVersionFailed.
                Debug.LogError("TMVersionUpdateManager OnGetVersionRespond exception " + e);
                mError = TMVersionUpdateError.ParseVersionFailed;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
            }
        }

        /// <summary>
        /// Appends the platform folder to the URL and sets it with the channel from mVersionInfo,
        /// so mVersionInfo must already be parsed; on iOS, a url ending in a slash gets ios/
        /// appended. An empty or null url leaves the CDN configuration as it was.
        /// </summary>
        public static void Set_CDNConfigURL(string url)
        {
            if (string.IsNullOrEmpty(url))
            {

            }
            else if (Application.platformID == EPlatformID.Android)
            {
                TMCDNManager.CDNConfig.SetUrl(url + "android/", mVersionInfo.channel);
            }
            else if (Application.platformID == EPlatformID.IOS)
            {
                TMCDNManager.CDNConfig.SetUrl(url + "ios/", mVersionInfo.channel);
            }
            else
            {
                TMCDNManager.CDNConfig.SetUrl(url + "pc/", mVersionInfo.channel);
            }
        }

        /// <summary>
        /// Index path for pre-updates: reads the Remoteindex.xml saved earlier by OnGetIndexRespond
        /// and queues only the matching language pack, not the update resources. If the file is
        /// missing, the method returns without changing the stage or invoking any callback.
        /// </summary>
        public static void OnPreUpdateIndexRespond()
        {
            try
            {
                string remoteIndexFilePath = Application.persistentDataPath + "/Remoteindex.xml";
                if (File.Exists(remoteIndexFilePath))
                {
                    string indexStr = File.ReadAllText(remoteIndexFilePath);
                    // Parses the CDN index before the local one, the same order OnGetIndexRespond
                    // uses, before IsFileDownloaded is consulted.
                    TMCDNManager.ParseCDNIndexInfo(indexStr);
                    TMCDNManager.ParseLocalIndexInfo();
                    GallenexAdjustReportMgr.AdjustNormalReport("custom5");
                    mDownloadedSize = 0;
                    mTotalSize = 0;
                    // Searches linearly for the first entry whose RawName equals mLangPakName.
                    // With no match, only an error is logged and the queue is left as it is.
                    if (TMCDNManager.CDNLangResInfo.Count > 0)
                    {
                        TMCDNResInfo newResInfo = null;
                        foreach (var temp in TMCDNManager.CDNLangResInfo)
                        {
                            if (temp.RawName == mLangPakName)
                            {
                                newResInfo = temp;
                                break;
                            }
                        }
                        if (newResInfo == null)
                        {
                            Debug.LogError("devB4 OnGetIndexRespond ERROR : " + mLangPakName);
                        }
                        else
                        {
                            if (!TMCDNManager.IsFileDownloaded(newResInfo))
                            {
                                mToDownloadResList.Add(newResInfo);
                                mTotalSize += newResInfo.FileSize;
                            }
                        }
                    }
                    //预处理更新进度
                    ProgressReportIndex = 0;
                    // Thresholds are derived from the queued total, while entry 0 keeps its
                    // initial value of 1 byte; the computation matches the one in
                    // OnGetIndexRespond.
                    EventReportProgressBytes[1] = (ulong)(mTotalSize * 0.05);
                    EventReportProgressBytes[2] = EventReportProgressBytes[1] * 2;
                    EventReportProgressBytes[3] = EventReportProgressBytes[1] + EventReportProgressBytes[2];
                    EventReportProgressBytes[4] = (mTotalSize >> 2);
                    EventReportProgressBytes[5] = (mTotalSize >> 1);
                    EventReportProgressBytes[6] = EventReportProgressBytes[4] + EventReportProgressBytes[5];
                    GallenexAdjustReportMgr.AdjustNormalReport("custom8");
                    // The stage moves to DownloadVersionIndexFinish and needDownloadSize carries
                    // the total, which the caller sees in OnVersionInfoCallback before deciding to
                    // call ContinueUpdate.
                    mStage = TMVersionUpdateStage.DownloadVersionIndexFinish;
                    mVersionInfo.needDownloadSize = mTotalSize;
                    OnVersionInfoCallback?.Invoke(mVersionInfo);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("TMVersionUpdateManager OnGetVersionRespond exception " + e);
                mError = TMVersionUpdateError.ParseIndexFailed;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
            }
        }


        /// <summary>
        /// Handler for the index.xml request. Its error and empty cases mirror OnGetVersionRespond
        /// but map to the Index error codes, and the body is decoded as UTF-8 here rather than
        /// through AssetManager.
        /// </summary>
        public static void OnGetIndexRespond(Byte[] respondData)
        {
            if (!string.IsNullOrEmpty(mHttpGetTask.ErrorText))
            {
                Debug.LogError("TMVersionUpdateManager GetIndexFailed " + mHttpGetTask.ErrorText);
                mError = mHttpGetTask.ErrorText == "Timeout" ? TMVersionUpdateError.DownloadIndexTimeout : TMVersionUpdateError.DownloadIndexFailed;
                mHttpGetTask.Stop();
                mHttpGetTask = null;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
                return;
            }
            if (respondData == null)
            {
                Debug.LogError("TMVersionUpdateManager GetIndex return null ");
                mHttpGetTask.Stop();
                mHttpGetTask = null;
                mError = TMVersionUpdateError.DownloadIndexNULL;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
                return;
            }
            string xmlStr = Encoding.UTF8.GetString(respondData);
            mHttpGetTask.Stop();
            mHttpGetTask = null;
            if (string.IsNullOrEmpty(xmlStr))
            {
                Debug.LogError("TMVersionUpdateManager index string parse null");
                mError = TMVersionUpdateError.DownloadIndexNULL;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
                return;
            }

            try
            {
                GallenexAdjustReportMgr.AdjustNormalReport("custom86");
                // Saving the index as Remoteindex.xml lets a later run with the PreUpdateIndex
                // marker reuse it through OnPreUpdateIndexRespond.
                File.WriteAllText(Application.persistentDataPath + "/Remoteindex.xml", xmlStr);
                TMCDNManager.ParseCDNIndexInfo(xmlStr);
                TMCDNManager.ParseLocalIndexInfo();
                GallenexAdjustReportMgr.AdjustNormalReport("custom5");
                mDownloadedSize = 0;
                mTotalSize = 0;
                // Queues every update resource that IsFileDownloaded reports as missing and sums
                // their FileSize. The queue was emptied by CreateResourceUpdate, so it holds only
                // this run's files.
                foreach (var temp in TMCDNManager.CDNUpdateResInfo)
                {
                    if (!TMCDNManager.IsFileDownloaded(temp))
                    {
                        mToDownloadResList.Add(temp);
                        mTotalSize += temp.FileSize;
                    }
                }

                // The language pack is appended last, so it downloads after all update resources.
                if (TMCDNManager.CDNLangResInfo != null && TMCDNManager.CDNLangResInfo.Count > 0)
                {
                    TMCDNResInfo newResInfo = null;
                    foreach (var temp in TMCDNManager.CDNLangResInfo)
                    {
                        if (temp.RawName == mLangPakName)
                        {
                            newResInfo = temp;
                            break;
                        }
                    }
                    if (newResInfo == null)
                    {
                        Debug.LogError("devB4 OnGetIndexRespond ERROR : " + mLangPakName);
                    }
                    else
                    {
                        if (!TMCDNManager.IsFileDownloaded(newResInfo))
                        {
                            mToDownloadResList.Add(newResInfo);
                            mTotalSize += newResInfo.FileSize;
                        }
                    }
                }

                //预处理更新进度
                ProgressReportIndex = 0;
                // Example with mTotalSize 999: 999 * 0.05 is 49.95, truncated to 49, so the
                // thresholds become 49, 98 and 147, then 249 and 499 from the shifts, and 748.
                EventReportProgressBytes[1] = (ulong)(mTotalSize * 0.05);
                EventReportProgressBytes[2] = EventReportProgressBytes[1] * 2;
                EventReportProgressBytes[3] = EventReportProgressBytes[1] + EventReportProgressBytes[2];
                EventReportProgressBytes[4] = (mTotalSize >> 2);
                EventReportProgressBytes[5] = (mTotalSize >> 1);
                EventReportProgressBytes[6] = EventReportProgressBytes[4] + EventReportProgressBytes[5];
                GallenexAdjustReportMgr.AdjustNormalReport("custom8");
                mStage = TMVersionUpdateStage.DownloadVersionIndexFinish;
                mVersionInfo.needDownloadSize = mTotalSize;
                OnVersionInfoCallback?.Invoke(mVersionInfo);

            }
            catch (Exception e)
            {
                // Any exception while saving, parsing, queuing or notifying is reported as
                // ParseIndexFailed.
                Debug.LogError("TMVersionUpdateManager OnGetVersionRespond exception " + e.Message + e.StackTrace);
                mError = TMVersionUpdateError.ParseIndexFailed;
                OnUpdateErrorCallback?.Invoke(mStage, mError);
            }
        }

        /// <summary>
        /// Starts the download for the queue head or, when the queue is empty, finishes the update.
        /// Update calls it again after each success, so files download one at a time in queue
        /// order.
        /// </summary>
        public static void StartDownloadNextResource()
        {
            if (mToDownloadResList.Count == 0)
            {
                // 预处理下载进度重置
                ProgressReportIndex = -1;
                // ProgressReportIndex is set to -1 beforehand, which stops Update's threshold
                // loop. A queue that is empty from the start goes straight to success without any
                // download.
                mStage = TMVersionUpdateStage.DownloadResourceFinish;
                OnUpdateSuccessCallback?.Invoke();
            }
            else
            {
                // Resetting the byte and time markers gives each file a fresh TimeoutTime window.
                mLastDownloadedSize = 0;
                mLastDownloadUpdateTime = Time.milliseconds;
                TMCDNResInfo fileInfo = mToDownloadResList[0];
                // Files are fetched from the Assets/Base/ folder under the CDN URL using
                // GetTMCDNFileName, but saved under persistentDataPath with the plain FileName;
                // both paths share DownloadDir.
                string url = TMCDNManager.CDNConfig.URL + "Assets/Base/" + fileInfo.DownloadDir + fileInfo.GetTMCDNFileName();
                string saveFilePath = Application.persistentDataPath + "/" + fileInfo.DownloadDir + fileInfo.FileName;
                Debug.Log("TMVersionUpdateManager start download res " + url + " | " + saveFilePath);
                // The expected CRC32 is passed to the operation together with the URL and the
                // target path.
                mResDownloadOp = DownloadOperation.CreateNewOperation(url, fileInfo.CRC32, saveFilePath);
            }
        }

        #region more reporting description
        /// <summary>
        /// 下载资源进度多少 字节数 
        /// 下载进度节点 1% 5% 10% 15% 25% 50% 75%
        /// </summary>
        public static readonly ulong[] EventReportProgressBytes = { 1, 5, 10, 15, 25, 50, 75 };
        /// <summary>
        /// 下载资源进度事件后缀
        /// </summary>
        public static readonly string[] EventReportProgressType = { "custom123", "custom145", "custom146", "custom147", "custom124", "custom125", "custom126" };
        /// <summary>
        /// 下载资源进度计数器
        /// </summary>
        public static int ProgressReportIndex;
        #endregion
    }

}
