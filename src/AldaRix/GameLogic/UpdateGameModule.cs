/*
 * Drives app start-up from first launch to the login screen: it reads local version and login
 * data, downloads and mounts resource packs, optionally waits for an asset pack, waits for shader
 * pipeline precompiles, then loads config tables. The flow is ToInitGame → ToUpdateGame →
 * StartInitResUpdate → an update callback (OnTMUpdateSuccess or OnMSDKUpdateSuccess) →
 * OnResUpdateStageFinish → FastFollow or PSOCaching → OnAllStageFinished → LoadingScene. mStage
 * records the current step. Update is polled repeatedly; it advances the polled stages and, once
 * the login config flag and CanEnterLogin are both set, enters the login stage a single time. The
 * static config flags are shared by every instance and reset by PreloadConfigs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.SDKManagement;
using Mellalia.Xml;
using Framework.Hotfix;
using ZalbeRia.MSDK;

namespace AldaRix.GameLogic
{
    public class UpdateGameModule : LogicModuleBase
    {
        /// <summary>
        /// Assigned in ToUpdateGame; Update skips it while it is null, and StartInitResUpdate hands
        /// it the callback that ends the download step.
        /// </summary>
        public AppUpdateManager StartupUpdateManager = null;

    #region ApplicationUpdate

        public UpdateGameStage Stage
        {
            get { return mStage; }
        }

        /// <summary>
        /// Progress in 0..1 for the current stage, so one progress bar can be reused as the stage
        /// changes.
        /// </summary>
        public float BaseProgress
        {
            get
            {
                switch (mStage) {
                    case UpdateGameStage.LoadingScene:
                        return 1f;
                    case UpdateGameStage.PSOCaching:
                        // Compares the count taken on entering the stage with the latest polled
                        // count, e.g. TotalPSONum 200 and CompliePSONum 50 give (200 - 50) / 200 =
                        // 0.75; a total of 0 gives 0 instead of dividing by zero.
                        return TotalPSONum == 0 ? 0f : (float) (TotalPSONum - CompliePSONum) / TotalPSONum;
                    case UpdateGameStage.FastFollow:
                        return mFastFollowProcess;
                    default:
                        // Download fraction of the update manager, e.g. 30 of 120 units gives
                        // 0.25; the double cast keeps precision for large sizes before the result
                        // is narrowed to float.
                        return StartupUpdateManager.ResTotalSize == 0
                            ? 0f
                            : (float) ((double) StartupUpdateManager.ResDownloadedSize / StartupUpdateManager.ResTotalSize);
                }
            }
        }

        /// <summary>
        /// Written by OnResUpdateStageFinish, OnEnterPSOStage and OnAllStageFinished; Update and
        /// BaseProgress branch on it.
        /// </summary>
        public UpdateGameStage mStage = UpdateGameStage.None;

        /// <summary>
        /// One of the two conditions Update needs before it enters login; ToUpdateGame sets it
        /// directly on the PC/editor path.
        /// </summary>
        public bool CanEnterLogin = false;

        public void InitSystemSettings()
        {
            UIEventCenter.Instance.ClearObservers();
            AldaRix.GameFramework.Global.ResetSkillOrderData();
            ZalbeRia.EnvironmentMgr.ClearData();
        }

        /// <summary>
        /// On the overseas build these four flags go back to their start values, so a later run of
        /// this module can start the update and enter login again rather than being blocked by the
        /// guards left from the first pass.
        /// </summary>
        protected override void InternalClose()
        {
            //海外需要再次检查更新
            if (MultiLangModule.IsHaiwai)
            {
                mStartUpdate = false;
                ConfigForLoginUILoadFinish = false;
                CanEnterLogin = false;
                mHasLoadScene = false;
            }
        }

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        #region GoogleFastFollow

        /// <summary>
        /// Used both as the report event name and as the PlayerPrefs key and value that record the
        /// asset pack completion report.
        /// </summary>
        public const string __GoogleFastFollow = "GoogleFastFollow";

        /// <summary>
        /// When set, StartInitResUpdate and UpdateFastFollow query the asset pack state; while it
        /// is false the pack status stays at -1 and OnResUpdateStageFinish never waits.
        /// </summary>
        public bool IsFastFollow = false;
        public ulong mFastFollowTotalSize;
        public ulong mFastFollowDownloaded;
        /// <summary>
        /// The mLastFF* pair is the last real sample (time in ms and byte count) used to compute
        /// download speed; mLastFFDownloaded == 0 marks that no sample has been taken yet.
        /// </summary>
        public int mLastFFDownloadTime;
        public ulong mLastFFDownloaded;
        /// <summary>
        /// Predicted byte count shown to the player; it grows between real samples so the bar keeps
        /// moving and never drops below the real count after a sync.
        /// </summary>
        public ulong mPredictFFDownloaded;
        public ulong mPredictFFDownloadSpeed;
        public int TotalPSONum;
        public int CompliePSONum;
        public float mFastFollowProcess;
        public float mFastFollowUnpackProcess;
        public string mFastFollowsAssetPath;
        /// <summary>
        /// Starts at 0, so the first Update polls the asset pack at once; later polls are spaced
        /// 1000 ms apart.
        /// </summary>
        public int mNextFastFollowUpdateTime;

        /// <summary>
        /// Start times in ms for init, version update and shader caching, turned into elapsed times
        /// in the EnterLoginScene report.
        /// </summary>
        public int mInitGameTimeStamp;
        public int mVersionTimeStamp;
        public int mPsoTimeStamp;
        /// <summary>
        /// Guards the login entry block in Update so it runs once; InternalClose clears it on the
        /// overseas build.
        /// </summary>
        public bool mHasLoadScene = false;

        /// <summary>
        /// Called repeatedly; each call ticks the update manager and announcements, advances
        /// whichever stage is polling, and finally checks the login entry conditions.
        /// </summary>
        public override void Update()
        {
            // Any exception is logged and swallowed, so a failing step is simply retried on the
            // next call instead of stopping the loop.
            try {
                if (StartupUpdateManager != null) {
                    StartupUpdateManager.Update();
                }
                AnnouncementDownloadManager.Instance.Update();
                // The asset pack is polled in every stage before LoadingScene, including while the
                // resource download is still running.
                if (mStage != UpdateGameStage.LoadingScene) {
                    UpdateFastFollow();
                }
                // Shader caching finishes only through this poll, which calls OnAllStageFinished
                // once no precompiles remain.
                if (mStage == UpdateGameStage.PSOCaching) {
                    UpdatePSORemainNum();
                }
                // Requires the stage set by OnAllStageFinished, the flag set partway through
                // PreloadConfigs, and CanEnterLogin; mHasLoadScene then stops the block from
                // repeating.
                if (!mHasLoadScene && mStage == UpdateGameStage.LoadingScene &&
                    ConfigForLoginUILoadFinish && CanEnterLogin) {
                    PushManager.UpdatePushData();
                    MSDKHub.ReportEvent("EnterLoginScene",
                        new List<KeyValuePair<string, string>>(){
                            new KeyValuePair<string, string>("time",
                                (ZalbeRia.Time.milliseconds - mInitGameTimeStamp).ToString()),
                            new KeyValuePair<string, string>("version",
                                (ZalbeRia.Time.milliseconds - mVersionTimeStamp).ToString()),
                            new KeyValuePair<string, string>("pso",
                                (ZalbeRia.Time.milliseconds - mPsoTimeStamp).ToString()),
                        });
                    ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom90");

                    // Asks the hotfix layer to start preloading assets just before the login UI is
                    // opened.
                    HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixPreloadManager", "PreLoadAllAsset");
                    EnterLoginStage(true);
                    mHasLoadScene = true;
                }
            }
            catch (Exception e) {
                ZalbeRia.Debug.LogException(e);
            }
        }


        /// <summary>
        /// Mounts the start DLL before ToInitGame, which goes on to run the rest of the start-up.
        /// </summary>
        public void InitGame()
        {
            GallenexAdjustReportMgr.AdjustNormalReport("open");
            ZalbeRia.Debug.LogError("[UpdateGame] InitGame  HotfixManager.MountStartDll()");
            HotfixManager.MountStartDll();
            ZalbeRia.Debug.LogError("[UpdateGame] InitGame  ToInitGame()");
            ToInitGame();
        }

        /// <summary>
        /// Reads local version and login data, resets settings, and opens either the update window
        /// (editor) or the start logo; any exception is logged and the method stops there.
        /// </summary>
        public void ToInitGame()
        {
            try {
                // Only the editor checks for the IOS_CHECK marker file; on devices the flag keeps
                // whatever value it already has.
                if (ZalbeRia.Application.cachedIsEditor) {
                    if (File.Exists(ZalbeRia.Application.persistentDataPath + "/IOS_CHECK")) {
                        ZalbeRia.SDKInterface.IOS_CHECK = true;
                    }
                }

              // The thresholds are tested from the largest down, so each device sends exactly one
              // of the five memory bucket reports.
              long memorySize = ZalbeRia.SystemInfo.RAMSize;

              if (memorySize > 7516192768) GallenexAdjustReportMgr.AdjustNormalReport("custom127");
              else if (memorySize > 5368709120) GallenexAdjustReportMgr.AdjustNormalReport("custom128");
              else if (memorySize > 3221225472) GallenexAdjustReportMgr.AdjustNormalReport("custom129");
              else if (memorySize > 1073741824) GallenexAdjustReportMgr.AdjustNormalReport("custom130");
              else GallenexAdjustReportMgr.AdjustNormalReport("custom131");

                ZalbeRia.ByteArrayFileStream.CloseAll();
                // Base time for the elapsed values reported by StartInitResUpdate and by Update on
                // entering login.
                mInitGameTimeStamp = ZalbeRia.Time.milliseconds;
                // Runs before the version file is read so outdated cache files are gone before any
                // resources are loaded.
                ClearLibraryCache();
                MultiLangModule.Instance.NeedOpenSelectLanguageView();
                MSDKHub.ReportEvent("InitGame");
                ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom4");
                MSDKHub.Instance.InitCallBack();

                ZalbeRia.Debug.Log(" [UpdateGame] InitGame Load localversion.xml");
                string localVersionStr =
                    ZalbeRia.AssetManager.LoadTextFromFile(ZalbeRia.Application.streamingAssetsPath +
                                                           "/GameRes_HK/localversion.xml");
                // localversion.xml fills NetVersionData, which later decides the CDN URL, channel,
                // the isMSDK path and the HTTP DNS setting.
                XElement versionXml = XElement.Parse(localVersionStr);
                Global.NetVersionData.Parse(versionXml);

                //跨国准备
                PlatformConfigs.InitAppConfigs();

                GallenexAdjustReportMgr.AdjustNormalReport("custom132");

                //SDK登录检查
                string logininfo =
                    ZalbeRia.AssetManager.LoadTextFromFile(ZalbeRia.Application.streamingAssetsPath +
                                                           "/GameRes_HK/gmlogininfo.txt");
                // Splitting on '\n' leaves a trailing '\r' on Windows-style lines, which is why
                // each value is trimmed below.
                string[] loginInfoArray = logininfo.Split('\n');
                // 上次用户登录账号密码
                string lastUserID = ZalbeRia.PlayerPrefs.GetString("LastUserID", "");
                // A saved LastUserID takes priority over the file; without one, the first line of
                // gmlogininfo.txt becomes the user ID and the password is cleared.
                string password = ZalbeRia.PlayerPrefs.GetString("password", "");

                if (!string.IsNullOrEmpty(lastUserID)) {
                    GameLoginManager.Contex.UserID = lastUserID;
                    GameLoginManager.Contex.Password = password;
                }
                else {
                    GameLoginManager.Contex.UserID = loginInfoArray[0].Trim();
                    GameLoginManager.Contex.Password = "";
                }

                // ClientToken is taken from the third line only when the file has more than three
                // lines.
                if (loginInfoArray.Length > 3) {
                    GameLoginManager.Contex.ClientToken = loginInfoArray[2].Trim();
                }


                ZalbeRia.Debug.Log(" [UpdateGame] InitGame Load InitSystemSettings()");
                InitSystemSettings();

                ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom133");
                //editor mode 不需要显示startlogo
                if (ZalbeRia.Application.cachedIsEditor) {
					// The editor skips the start logo and goes straight to the update window and
					// ToUpdateGame.
					UIViewManager.Instance.OpenWindow(UIViewID.UpdateGame);
                    ToUpdateGame();
                } else {
					UIViewManager.Instance.OpenWindow(UIViewID.StartLogo);
                }
            }
            catch (Exception e) {
                ZalbeRia.Debug.LogException(e);
            }
        }

        /// <summary>
        /// Keeps a marker file holding the app version; when it is missing or holds a different
        /// version, the marker is rewritten and, on iOS, the top-level files of the Library folder
        /// next to Documents are deleted.
        /// </summary>
        public void ClearLibraryCache()
        {
            try {
                bool needClear = true;
                string clearFilePath = ZalbeRia.Application.persistentDataPath + "/clear_ver_all";
                // Equal versions leave needClear false, so the cache is cleared once per app
                // version, on the first launch of that version.
                if (File.Exists(clearFilePath)) {
                    var ver = System.IO.File.ReadAllText(clearFilePath);
                    if (ver == ZalbeRia.Application.AppVersion)
                        needClear = false;
                }

                ZalbeRia.Debug.Log("Detect invalid library cache file for app version :" + needClear);
                if (needClear) {
                    if (!Directory.Exists(ZalbeRia.Application.persistentDataPath)) {
                        Directory.CreateDirectory(ZalbeRia.Application.persistentDataPath);
                    }

                    // The marker is written before anything is deleted, so a deletion failure
                    // caught below does not cause another clear on the next launch of the same
                    // version.
                    File.WriteAllText(clearFilePath, ZalbeRia.Application.AppVersion);

                    if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.IOS) {
                        // Derives the Library path by replacing "Documents" in the persistent data
                        // path; Directory.GetFiles lists only that folder's own files, so
                        // subfolders are left in place.
                        string libraryDir = ZalbeRia.Application
                            .persistentDataPath.Replace("Documents", "Library");
                        ZalbeRia.Debug.Log("libraryDir " + libraryDir);
                        if (Directory.Exists(libraryDir)) {
                            ZalbeRia.Debug.Log("find library dir file " + libraryDir);
                            string[] files = Directory.GetFiles(libraryDir);
                            for (int i = 0; i < files.Length; i++) {
                                ZalbeRia.Debug.Log("Delete outdated library cache file " + files[i]);
                                File.Delete(files[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception e) {
                ZalbeRia.Debug.LogException(e);
            }
        }

        /// <summary>
        /// Creates the update and remote resource managers, then picks the start path by platform:
        /// iOS starts at once, Android first needs phone permission, and the editor (without
        /// testCDN.txt) or PC mounts local packs and completes every stage on the spot.
        /// </summary>
        public void ToUpdateGame()
        {
            ZalbeRia.Debug.Log(" [UpdateGameModule]  ToUpdateGame()" + ZalbeRia.Application.platformID);
            StartupUpdateManager = new TMAppUpdateManager();
            RemoteResourceManager.Instance = new TMRemoteResManager();
            // Each pack finished during play triggers SendUndownloadedResList on the game
            // instance.
            RemoteResourceManager.Instance.OnResDownloadSuccess = (info) => {
                ZalbeRia.Debug.Log("[GameUpdate] 边玩边下资源下载完毕 通知服务器 name:" + info.RawName);
                GameInstance.Game.SendUndownloadedResList();
            };
			UIViewManager.Instance.OpenWindow(UIViewID.UpdateGame);

            if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.IOS) {
                StartInitResUpdate();
            }
            else if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.Android) {
                // The handler is installed before the permission check so a result from
                // AcquirePermissions is routed to HandleAndroidPermissionAquireCallback.
                ZalbeRia.Application.AndroidPermissionCallbackHandler = HandleAndroidPermissionAquireCallback;
                if (ZalbeRia.Application.GetPhonePermission(1, true)) {
                    StartInitResUpdate();
                }
                else {
                    ZalbeRia.Debug.Log(" [UpdateGameModule]  AcquirePermissions()" + ZalbeRia.Application.platformID);
                    ZalbeRia.Application.AcquirePermissions(1);
                }
            }
            else if (ZalbeRia.Application.cachedIsEditor && File.Exists(ZalbeRia.Application.persistentDataPath + "/testCDN.txt")) {
                // An editor with testCDN.txt in the persistent data path follows the real CDN path
                // instead of the local one.
                StartInitResUpdate();
            }
            else if (ZalbeRia.Application.cachedIsEditor || ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.PC) {
                // Mounts the packs listed in index.xml, runs OnAllStageFinished and sets both
                // completion flags, so Update can enter login once the login config is loaded.
                OnPCUpdateSuccess();
                OnAllStageFinished();
                CanEnterLogin = true;
                AldaRix.GameData.Context.DownloadAllComplete = true;
            }
        }

        /// <summary>
        /// Handles the Android permission result: when the update has already started it only
        /// unhooks itself; a grant is rechecked before the update starts; a denial explains and
        /// asks again.
        /// </summary>
        public void HandleAndroidPermissionAquireCallback(bool granted)
        {
            ZalbeRia.Debug.Log("UpdateGame handle permission double check callback " + granted + " | " + mStartUpdate, true);
            // mStartUpdate is set by StartInitResUpdate, so a late or repeated callback cannot
            // start the update twice.
            if (mStartUpdate) {
                ZalbeRia.Application.AndroidPermissionCallbackHandler = null;
                return;
            }

            if (granted) {
                ZalbeRia.Application.AndroidPermissionCallbackHandler = null;

                // The grant is checked again through GetPhonePermission; if it still fails, the
                // only choice offered is a dialog that quits the app.
                if (ZalbeRia.Application.GetPhonePermission(1, true)) {
                    ZalbeRia.Debug.Log("UpdateGame permission granted and do update version ", true);
                    ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom137");
                    StartInitResUpdate();
                }
                else {
                    ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom138");

                    MessageBoxView.ShowMessageBox(AldaRix.GameFramework.Global.GetLang("STR_111438"),
                        AldaRix.GameFramework.Global.GetLang("STR_111439"), (MessageBoxView msb) => {
                            ZalbeRia.Application.Internal_Quit();
                        }, -1, null, true);
                }
            }
            else {
                // After a denial the handler stays installed, so the new AcquirePermissions
                // request made from the dialog comes back here.
                MessageBoxView.ShowMessageBox(AldaRix.GameFramework.Global.GetLang("STR_111440"),
                    AldaRix.GameFramework.Global.GetLang("STR_101744"), (MessageBoxView msb) => {
                        msb.CloseWindow();
                        ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom137");
						UIViewManager.Instance.OpenWindow(UIViewID.Authorization, true,
                            ZalbeRia.EPermissionType.EPhotoLibrary.ToString());
                        ZalbeRia.Application.AcquirePermissions(1);
                    }, -1, null, true);
            }
        }

        /// <summary>
        /// Last status read from the asset pack query, -1 until one succeeds; 4 is treated as
        /// finished, and values 1 to 3 on Android make OnResUpdateStageFinish wait in the
        /// FastFollow stage.
        /// </summary>
        public int mFastFollowStatus = -1;

        /// <summary>
        /// Starts the resource update on the CDN (TM) path or the MSDK path, selected by
        /// NetVersionData.isMSDK, unless a skip file short-circuits straight to the MSDK completion
        /// handler.
        /// </summary>
        public void StartInitResUpdate()
        {
            ZalbeRia.Debug.Log(" [UpdateGameModule]  StartInitResUpdate() " + Global.NetVersionData.isMSDK);
            MSDKHub.ReportEvent("StartUpdateVersion", "time", (ZalbeRia.Time.milliseconds - mInitGameTimeStamp).ToString());
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom83");
            mVersionTimeStamp = ZalbeRia.Time.milliseconds;

            // Set first so that even the skip path below blocks a later permission callback from
            // starting the update again.
            mStartUpdate = true;
            // A non-empty IsSkipDownload file is used as the version name and sent straight to
            // OnMSDKUpdateSuccess, bypassing RemoteResourceManager.Init and the update manager.
            var skipVersionPath = ZalbeRia.Application.persistentDataPath + "/IsSkipDownload";
            if (File.Exists(skipVersionPath)) {
                string skipVerMsg = File.ReadAllText(skipVersionPath);
                if (!string.IsNullOrEmpty(skipVerMsg)) {
                    OnMSDKUpdateSuccess(skipVerMsg);
                    return;
                }
            }

            RemoteResourceManager.Instance.Init();

            // The CDN URL is the CDN base plus "android/" for Android and the editor, and "ios/"
            // for everything else, combined with the channel.
            if (!Global.NetVersionData.isMSDK) {
                if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.Android ||
                    ZalbeRia.Application.cachedIsEditor) {
                    TMCDNManager.CDNConfig.SetUrl(
                        Global.NetVersionData.CdnUrl + "android/",
                        Global.NetVersionData.Channel);
                }
                else {
                    TMCDNManager.CDNConfig.SetUrl(
                        Global.NetVersionData.CdnUrl + "ios/",
                        Global.NetVersionData.Channel);
                }

                // Queries the asset pack before the download starts, so mFastFollowStatus holds a
                // real value by the time OnResUpdateStageFinish checks it.
                if (IsFastFollow) {
                    GetFastFollowInitVar();
                }

                ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom5");
                StartupUpdateManager.Start(OnTMUpdateSuccess);
            }
            else {
                StartupUpdateManager.Start(OnMSDKUpdateSuccess);
            }
        }

        /// <summary>
        /// Finishes the MSDK path: it reads index.xml, mounts the files of the current version's
        /// BaseVersion and queues its BackVersion files for in-game download, then moves on to the
        /// next stage.
        /// </summary>
        public void OnMSDKUpdateSuccess(string version)
        {
            ZalbeRia.Debug.Log(" [UpdateGameModule]  OnMSDKUpdateSuccess()");
            // A null or blank version returns before OnResUpdateStageFinish, so the stage does not
            // advance.
            if (version == null || version.Trim() == "") {
                ZalbeRia.Debug.LogError("versionName is null");
                return;
            }

            if (!ZalbeRia.SDKInterface.IOS_CHECK) {
                UIEventCenter.Instance.Execute(EventType.UpdateGameShowCheck);
            }

            MSDKHub.ReportEvent("VersionUpdateFinish", "time", (ZalbeRia.Time.milliseconds - mVersionTimeStamp).ToString());
            //解析index.xml

            List<TMCDNResInfo> resList = new List<TMCDNResInfo>();
            // Cleared before filling, so a second call does not append the BackVersion files
            // twice.
            TMCDNManager.CDNInGameResInfo.Clear();
            StringBuilder indexPath = new StringBuilder(ZalbeRia.Application.streamingAssetsPath).Append("/index.xml");
            string indexXmlStr = ZalbeRia.AssetManager.LoadTextFromFile(indexPath.ToString());
            if (!string.IsNullOrEmpty(indexXmlStr)) {
                XElement indexXml = XmlParser.Parse(indexXmlStr);
                List<XElement> versionList = indexXml.ElementsList("Version");
                Dictionary<string, XElement> versionDict = new Dictionary<string, XElement>(versionList.Count);
                // Versions are keyed by their Name attribute; with a duplicated name the later
                // element overwrites the earlier one.
                foreach (XElement innerVersion in versionList) {
                    string v = innerVersion.GetAttributeStr("Name");
                    versionDict[v] = innerVersion;
                }

                XElement currentVersionElement;
                // If the version or index.xml is missing, only an error is logged: resList stays
                // empty, nothing is mounted, and the flow still goes on to OnResUpdateStageFinish.
                if (versionDict.TryGetValue(version, out currentVersionElement)) {
                    //准备基础版本需要更新的文件列表
                    string lastBaseVersion = currentVersionElement.GetAttributeStr("BaseVersion");
                    XElement baseVersionElement;
                    if (versionDict.TryGetValue(lastBaseVersion, out baseVersionElement)) {
                        List<XElement> fileList = baseVersionElement.ElementsList("File");
                        for (int j = 0; j < fileList.Count; j++) {
                            TMCDNResInfo tmcdnResInfo = new TMCDNResInfo();
                            tmcdnResInfo.Parse(fileList[j]);
                            resList.Add(tmcdnResInfo);
                        }
                    }

                    //准备边玩边下的下载列表
                    lastBaseVersion = currentVersionElement.GetAttributeStr("BackVersion");
                    if (versionDict.TryGetValue(lastBaseVersion, out baseVersionElement)) {
                        List<XElement> fileList = baseVersionElement.ElementsList("File");
                        for (int k = 0; k < fileList.Count; k++) {
                            TMCDNResInfo tmcdnResInfo = new TMCDNResInfo();
                            tmcdnResInfo.Parse(fileList[k]);
                            TMCDNManager.CDNInGameResInfo.Add(tmcdnResInfo);
                        }
                    }
                }
                else {
                    ZalbeRia.Debug.LogError(string.Format("Can't find Version '{0}' in index.xml", version));
                }
            }
            else {
                ZalbeRia.Debug.LogError("Can't find index.xml");
            }

            // Mounting comes first because MountBasePakFiles can stop at a start pak restart
            // prompt; OnResUpdateStageFinish still runs after it returns.
            MountBasePakFiles(resList);
            OnResUpdateStageFinish();
        }

        /// <summary>
        /// Finishes the CDN path: it mounts the update and language packs, then lets the
        /// announcement download decide when the resource stage ends.
        /// </summary>
        public void OnTMUpdateSuccess(string version)
        {
            ZalbeRia.Debug.Log(" [UpdateGameModule]  OnTMUpdateSuccess()");
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom15");
            MountBasePakFiles(TMCDNManager.CDNUpdateResInfo);
            MountBasePakFiles(TMCDNManager.CDNLangResInfo);
            // OnResUpdateStageFinish runs from the DownloadCompleted callback rather than directly
            // here, so the stage does not advance until announcements are downloaded.
            AnnouncementDownloadManager.Instance.DownloadCompleted = OnResUpdateStageFinish;
            AnnouncementDownloadManager.Instance.StartDownload();
        }

        public bool mStartUpdate = false;

        /// <summary>
        /// Reads File elements placed directly under the index.xml root, unlike
        /// OnMSDKUpdateSuccess, which reads them under a named Version element.
        /// </summary>
        public void OnPCUpdateSuccess()
        {
            List<TMCDNResInfo> resList = new List<TMCDNResInfo>();
            StringBuilder indexPath = new StringBuilder(ZalbeRia.Application.streamingAssetsPath).Append("/index.xml");
            string indexXmlStr = ZalbeRia.AssetManager.LoadTextFromFile(indexPath.ToString());
            if (!string.IsNullOrEmpty(indexXmlStr)) {
                XElement indexXml = XmlParser.Parse(indexXmlStr);
                List<XElement> fileList = indexXml.ElementsList("File");
                for (int j = 0; j < fileList.Count; j++) {
                    TMCDNResInfo tmcdnResInfo = new TMCDNResInfo();
                    tmcdnResInfo.Parse(fileList[j]);
                    resList.Add(tmcdnResInfo);
                }
            }

            MountBasePakFiles(resList);
        }

        /// <summary>
        /// Mounts each .pak in the list from persistentDataPath/DownloadDir/FileName at its
        /// MountPriority; a null list mounts nothing but still sends the report at the end.
        /// </summary>
        public void MountBasePakFiles(List<TMCDNResInfo> resList)
        {
            string persistentDataPath = ZalbeRia.Application.persistentDataPath + "/";
            if (resList != null) {
                for (int i = 0; i < resList.Count; i++) {
                    TMCDNResInfo startPak = resList[i];
                    // On all platforms but PC, StartToUpdate.pak (exact-case name) is checked
                    // first; when it changed, the restart prompt is shown and no further packs are
                    // mounted.
                    if (ZalbeRia.Application.platformID != ZalbeRia.EPlatformID.PC &&
                        startPak.FileName == "StartToUpdate.pak") {
                        if (IsNeedRestart(startPak)) {
                            //重启游戏
                            MessageBoxView.ShowMessageBox(AldaRix.GameFramework.Global.GetLang("STR_117115"),
                                AldaRix.GameFramework.Global.GetLang("STR_117116"), (MessageBoxView msb) => {
                                    ZalbeRia.Application.Internal_Quit();
                                }, -1, null, true);
                            // Returning here also skips the closing report, so nothing mounted
                            // after this point is counted.
                            return; //未重启前中止挂载操作
                        }
                    }

                    // The extension test is case-insensitive through ToLower, but the mount path
                    // uses the original FileName.
                    string fileName = startPak.FileName.ToLower();
                    if (fileName.EndsWith(".pak")) {
                        bool result = ZalbeRia.AssetManager.MountPak(persistentDataPath + startPak.DownloadDir + startPak.FileName, startPak.MountPriority);
                        ZalbeRia.Debug.Log("[GameUpdate] MountPak mountBasePak:" + persistentDataPath + startPak.DownloadDir +
                                  startPak.FileName + "MountPriority:" + startPak.MountPriority + " result:" + result);
                    }
                }
            }
            GallenexAdjustReportMgr.AdjustNormalReport("custom89");
        }

        /// <summary>
        /// Compares the start pak's size and CRC32 with the two lines stored in start_info: on a
        /// match no restart is needed; otherwise the file is rewritten with the new values and a
        /// restart is requested, so the next launch matches.
        /// </summary>
        public bool IsNeedRestart(TMCDNResInfo startPak)
        {
            //如果目录没有该文件，重启
            //如果有该文件对比大小和crc32，不匹配，重启
            //如果有该文件，匹配，不用重启
            try {
                ulong lsize = startPak.FileSize;
                string lcrc32 = startPak.CRC32;
                string filePath = ZalbeRia.Application.persistentDataPath + "/start_info";
                if (File.Exists(filePath)) {
                    string startInfo = File.ReadAllText(filePath);
                    ZalbeRia.Debug.Log("Read existed start pak info " + startInfo);
                    // "123456\r\nABCD" splits to ["123456", "ABCD"]; with FileSize 123456 and
                    // CRC32 "ABCD" the method returns false.
                    string[] arr = startInfo.Split(new [] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);
                    if (arr.Length == 2 && arr[0] == lsize.ToString() && arr[1] == lcrc32) {
                        return false;
                    }

                    //以下两种情况需要提示强制重启
                    //1. 文件内容不匹配
                    //2. 文件内容格式不正确
                    File.Delete(filePath);
                    ZalbeRia.Debug.Log("existed start pak not identical, need to restart " + lsize + " | " + lcrc32);
                }
                else {
                    ZalbeRia.Debug.Log("existed start pak not found, need to restart");
                }

                // Writing the current values before returning true means the restart is requested
                // once per changed pak, not on every launch.
                File.WriteAllText(filePath, string.Format("{0}\r\n{1}", lsize, lcrc32));
                return true;
            }
            catch (Exception e) {
                ZalbeRia.Debug.LogException(e);
            }

            // An exception while reading or writing start_info counts as no restart needed.
            return false;
        }

        /// <summary>
        /// Ends the resource step: on Android with pack status 1 to 3 it waits in FastFollow,
        /// otherwise it moves to shader caching, or in the editor straight to OnAllStageFinished.
        /// </summary>
        public void OnResUpdateStageFinish()
        {
            ZalbeRia.Debug.Log(" [UpdateGameModule]  OnResUpdateStageFinish()");
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom87");
            // When the wait is chosen, GetFastFollowInitVar performs the queueing and the shader
            // stage transition once the pack reports status 4.
            if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.Android && mFastFollowStatus > 0 &&
                mFastFollowStatus < 4) {
                mStage = UpdateGameStage.FastFollow;
            }
            else {
                // The in-game download list is queued here on the non-waiting path, and when the
                // pack completes on the waiting path. Filling
                // CDNInGameResInfo has to happen before this point.
                RemoteResourceManager.Instance.CreateBatchTask(TMCDNManager.CDNInGameResInfo);

                // The editor skips shader caching and goes straight to LoadingScene.
                if (ZalbeRia.Application.cachedIsEditor) {
                    OnAllStageFinished();
                }
                else {
                    OnEnterPSOStage();
                }
            }
        }

        /// <summary>
        /// Throttles asset pack polling to once per 1000 ms, e.g. a call at 5000 ms sets the next
        /// poll to 6000 ms and calls before that return early.
        /// </summary>
        public void UpdateFastFollow()
        {
            if (ZalbeRia.Time.milliseconds < mNextFastFollowUpdateTime)
                return;
            mNextFastFollowUpdateTime = ZalbeRia.Time.milliseconds + 1000;
            if (IsFastFollow) {
                GetFastFollowInitVar();
            }
        }

        /// <summary>
        /// Mounts every .pak in the pack folder at priority 0, and only when the status is 4 and
        /// the folder path is non-empty.
        /// </summary>
        public void MountFastFollowPak()
        {
            if (mFastFollowStatus == 4) {
                ZalbeRia.Debug.Log("mFastFollowsAssetPath:" + mFastFollowsAssetPath);
                if (!string.IsNullOrEmpty(mFastFollowsAssetPath)) {
                    string[] paths = Directory.GetFiles(mFastFollowsAssetPath, "*.pak");
                    ZalbeRia.Debug.Log("mFastFollowsAssetPath files:" + paths.Length);
                    for (int i = 0; i < paths.Length; i++) {
                        string pakPath = paths[i];
                        bool result = ZalbeRia.AssetManager.MountPak(pakPath, 0);
                        ZalbeRia.Debug.Log("pakPath:" + pakPath + "  result:" + result);
                    }
                }
            }
        }

        //trans data: status, downloaded, totalsize, transferProgress
        public void GetFastFollowInitVar()
        {
            // Parses the asset pack JSON (numbers come back as double, hence the double casts) and
            // updates a predicted byte count for a smooth progress bar: the first sample
            // initialises it, a new real value syncs it and sets the speed, and an unchanged value
            // lets it creep ahead.
            string packInfoJson = ZalbeRia.SDKInterface.Instance.GallenexGooglePlayGetAssetPack("pak_assets");
            if (!string.IsNullOrEmpty(packInfoJson)) {
                Hashtable ht = MUJson.jsonDecode(packInfoJson) as Hashtable;
                // transferProgress is divided by 100, so 45 becomes 0.45.
                mFastFollowStatus = (int) (double) ht["status"];
                mFastFollowDownloaded = (ulong) (double) ht["downloaded"];
                mFastFollowTotalSize = (ulong) (double) ht["totalSize"];
                mFastFollowUnpackProcess = (float) ((double) ht["transferProgress"] / 100.0);
                mFastFollowsAssetPath = ht["assetpath"] as string;

                // First sample: records time and bytes and starts the predicted speed at 1024 *
                // 512 bytes per second.
                if (mLastFFDownloaded == 0) {
                    mLastFFDownloadTime = ZalbeRia.Time.milliseconds;
                    mLastFFDownloaded = mFastFollowDownloaded;
                    mPredictFFDownloaded = mFastFollowDownloaded;
                    mPredictFFDownloadSpeed = 1024 * 512;
                    ZalbeRia.Debug.Log("PredictProgress Init " + mPredictFFDownloaded + " | " + mFastFollowDownloaded);
                }
                else if (mLastFFDownloaded != mFastFollowDownloaded) {
                    // Speed in bytes per second from the last two samples, e.g. 1,000,000 to
                    // 1,600,000 bytes over 1200 ms gives 600,000 * 1000 / 1200 = 500,000, then
                    // capped at 1024 * 1024.
                    ulong speed = ((mFastFollowDownloaded - mLastFFDownloaded) * 1000) /
                                  (ulong) (ZalbeRia.Time.milliseconds - mLastFFDownloadTime);
                    mLastFFDownloadTime = ZalbeRia.Time.milliseconds;
                    mLastFFDownloaded = mFastFollowDownloaded;
                    mPredictFFDownloadSpeed = speed > 1024 * 1024 ? 1024 * 1024 : speed;
                    if (mPredictFFDownloaded < mFastFollowDownloaded)
                        mPredictFFDownloaded = mFastFollowDownloaded;
                    ZalbeRia.Debug.Log("PredictProgress Sync RealProgress " + mPredictFFDownloaded + " | " +
                              mFastFollowDownloaded + " | " + mPredictFFDownloadSpeed);
                }
                else if (mPredictFFDownloaded < mFastFollowTotalSize && mFastFollowStatus == 2) {
                    // Only while the status is 2 and the prediction is below the total; each step
                    // moves a sixteenth of the remaining gap, no more than the predicted speed.
                    ulong delta = mFastFollowTotalSize - mPredictFFDownloaded;
                    // The prediction may run at most 50 MiB past the last real sample, e.g. last
                    // 10,000,000 of 100,000,000 bytes gives a delta of 52,428,800, a sixteenth is
                    // 3,276,800, and the initial speed cap limits the step to 524,288.
                    if (mFastFollowTotalSize > mLastFFDownloaded + 1024 * 1024 * 50) delta = mLastFFDownloaded + 1024 * 1024 * 50 - mPredictFFDownloaded;
                    ulong simulate = delta >> 4;
                    if (simulate > mPredictFFDownloadSpeed) simulate = mPredictFFDownloadSpeed;
                    mPredictFFDownloaded += simulate;
                    ZalbeRia.Debug.Log("PredictProgress Simulate RealProgress " + mPredictFFDownloaded + " | " +
                              mFastFollowDownloaded + " | " + simulate);
                }

                // With a total size of 0 the previous progress is kept, which avoids dividing by
                // zero.
                mFastFollowProcess = mFastFollowTotalSize > 0
                    ? (float) ((double) mPredictFFDownloaded / mFastFollowTotalSize)
                    : mFastFollowProcess;

                if (mFastFollowStatus == 4) {
                    mFastFollowProcess = 1f;

                    // The PlayerPrefs entry makes the completion report go out once per install
                    // rather than on every poll.
                    var isCompleted = ZalbeRia.PlayerPrefs.GetString(__GoogleFastFollow, "");
                    ZalbeRia.Debug.Log("fastFollowCompleted adjust : " + isCompleted);
                    if (string.IsNullOrEmpty(isCompleted)) {
                        GallenexAdjustReportMgr.AdjustNormalReport(__GoogleFastFollow);
                        ZalbeRia.PlayerPrefs.SetString(__GoogleFastFollow, __GoogleFastFollow);
                        ZalbeRia.PlayerPrefs.Save();
                    }

                    MountFastFollowPak();

                    // Only in the FastFollow stage does completion queue the in-game download list
                    // and start shader caching; reaching status 4 earlier just mounts the packs,
                    // and OnResUpdateStageFinish continues normally.
                    if (mStage == UpdateGameStage.FastFollow) {
                        RemoteResourceManager.Instance.CreateBatchTask(TMCDNManager.CDNInGameResInfo);
                        OnEnterPSOStage();
                    }
                }
            }
        }

        /// <summary>
        /// Records the shader stage start time and the remaining precompile count used as the base
        /// for BaseProgress.
        /// </summary>
        public void OnEnterPSOStage()
        {
            ZalbeRia.Debug.Log(" [UpdateGameModule]  OnEnterPSOStage()");
            mPsoTimeStamp = ZalbeRia.Time.milliseconds;
            mStage = UpdateGameStage.PSOCaching;
            // A count of 0 here means the first UpdatePSORemainNum poll moves straight to
            // OnAllStageFinished.
            TotalPSONum = ZalbeRia.ShaderPipelineCache.NumPrecompilesRemaining();
        }

        public void UpdatePSORemainNum()
        {
            try {
                CompliePSONum = ZalbeRia.ShaderPipelineCache.NumPrecompilesRemaining();
                ZalbeRia.Debug.Log("UpdatePSORemainNum  CompliePSONum:" + CompliePSONum);
                // Non-zero means precompiles are still running; the next Update polls again.
                if (CompliePSONum != 0)
                    return;
                OnAllStageFinished();
            }
            catch (Exception e) {
                ZalbeRia.Debug.LogException(e);
            }
        }

        /// <summary>
        /// Switches to LoadingScene, which ends the fast-follow and shader polls, reloads the asset
        /// registry off-editor, prepares the server list service and hotfix layer, then starts
        /// config loading.
        /// </summary>
        public void OnAllStageFinished()
        {
            ZalbeRia.Debug.Log(" [UpdateGameModule]  OnAllStageFinished()");
            mStage = UpdateGameStage.LoadingScene;
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom88");
            if (!ZalbeRia.Application.cachedIsEditor) {
                ZalbeRia.Application.ReloadAssetRegistry();
                MultiLangModule.DebugLog("Internal_ReloadAssetRegistry");
            }

            MultiLangModule.Instance.SetCurrentLanguage("");

            try {
                // PC and editor always preload the "TW" server list config; devices use the region
                // from the version info, and an error here is logged without stopping the rest of
                // the method.
                if (ZalbeRia.Application.cachedIsEditor || ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.PC) {
                    ServerListPlatformConfigsVO.PreLoadConfig("TW");
                }
                else {
                    ServerListPlatformConfigsVO.PreLoadConfig(TMVersionUpdateManager.VersionInfo.region);
                }

                UnifiedConfig.SpecialPara.Init("Config/specialpara.xml", "specialpara");
                CameraConst.Init();
            }
            catch (Exception e) {
                ZalbeRia.Debug.LogError(" devlog TMDownloadManager.Instance.mVersionInfo.region is Error  " + e.Message);
            }

            // The TDir service is used only when PlatformConfigs enables it and the build is not
            // the overseas one; otherwise the TM platform service is used.
            if (PlatformConfigs.UseTDirService && !MultiLangModule.IsHaiwai) {
                IServerListService.Instance = new AldaRix.SDKManagement.TDirService();
            }
            else {
                IServerListService.Instance = new TMPlatformService();
            }

            // The hotfix layer is initialised before the hotfix main game and the LoadLibrary
            // call, both of which go through it.
            HotfixManager.Instance.Init();
            MainGame.Instance.InitHotfixMainGame();
            HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixPreloadManager", "LoadLibrary");

            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom89");
            // Runs as a coroutine, so Update keeps being called while tables load and enters login
            // once ConfigForLoginUILoadFinish turns true.
            MainGame.StartCoroutine(PreloadConfigs());
        }

        /// <summary>
        /// Opens the login flow after setup checks; a failed device or CPU check only opens a
        /// dialog and does not stop the rest of this method, and any exception is logged.
        /// </summary>
        public void EnterLoginStage(bool needUpdateRes)
        {
            try {
                CameraManager.Init();

                MSDKHub.Instance.Init();
				UIViewManager.Instance.CloseWindow(UIViewID.UpdateGame);

                // The message box quits the app only when its button is pressed; until then the
                // method goes on to open the login UI.
                if (!QualityManager.CanRunGame()) {
                    ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom91");
                    MSDKHub.ReportEvent("DeviceNotSupport", new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("dev", ZalbeRia.SystemInfo.DeviceName.ToLower()),
                        new KeyValuePair<string, string>("chip", ZalbeRia.SystemInfo.GetAndroidChipInfo().ToLower()),
                    });

                    MessageBoxView.ShowMessageBox(AldaRix.GameFramework.Global.GetLang("Download_1") + "\n" +
                                                  ZalbeRia.SystemInfo.GetAndroidChipInfo(),
                        Global.GetLang("Store_Sure"), (box) => {
                            box.CloseWindow();
                            ZalbeRia.Application.Internal_Quit();
                        }, -1, null, false);
                }

                // The hotfix call returns an object that is unboxed to bool; a false result opens
                // the quit dialog.
                object isOk = Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "GetmaxCPUFreqEnough");
                if (!(bool) isOk) //cup频率过低给出提示
                {
                    AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(
                        AldaRix.GameFramework.UIViewID.QuitGameDialog);
                }

                // HTTP DNS is enabled only when the version data asks for it and the app is not
                // running in the editor.
                AldaRix.GameFramework.GameLoginManager.Contex.NeedHttpDns =
                    Global.NetVersionData.useHttpDns && !ZalbeRia.Application.cachedIsEditor;

                ModuleManager.Instance.OpenUILogic<CommonBackModule>();

                LoginHotfixGameInterface.OpenLoginUI();
            }
            catch (Exception e) {
                ZalbeRia.Debug.LogException(e);
            }
        }


        /// <summary>
        /// Static flags shared across instances; PreloadConfigs clears all three at start and sets
        /// them as loading goes on.
        /// </summary>
        public static bool AllConfigLoadFinish = false;
        public static bool ConfigForRoleManagerLoadFinish = false;
        public static bool ConfigForLoginUILoadFinish = false;

        #region AllConfigLoad

        /// <summary>
        /// Loads config tables in a fixed order, yielding back to the coroutine runner between most
        /// steps so the load is spread out; the login flag is set midway so login can open while
        /// the remaining tables still load.
        /// </summary>
        public static IEnumerator PreloadConfigs()
        {
            // Clearing all three flags first means a rerun cannot leave a flag true from a
            // previous load.
            AllConfigLoadFinish = false;
            ConfigForLoginUILoadFinish = false;
            ConfigForRoleManagerLoadFinish = false;

            MultiLangModule.Instance.LoadMultiLangConfig();
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom148");
            HotfixManager.Instance.InvokeStatic("Hotfix.HotfixTableVODict", "ReloadConfig");
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom149");

            UnifiedConfig.SpecialPara.Reload("Config/specialpara.xml", "specialpara");
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom150");
            CameraConst.Init();

            TableVO.ReloadAllLoadedXMLVo();
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom151");
            yield return 0;
            TableVO.ReloadAllLoadedFlatVo();
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom152");
            yield return 0;

            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom153");
            yield return 0;
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom154");
            yield return 0;
            PlayerNameVO.PreLoadConfig();
            yield return 0;

            KuaFuConst.Init();
            yield return 0;
            if (XmlDataManager.ConfigSpInfo == null) {
                ConfigSplitInfo spinfo = new ConfigSplitInfo();
                spinfo.Init(false);
                XmlDataManager.ConfigSpInfo = spinfo;
            }

            yield return 0;
            ConfigSystemUI.Init();
            // Set after ConfigSystemUI.Init, the last load the login UI waits on; this is the
            // point where Update may enter login.
            ConfigForLoginUILoadFinish = true;
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom155");
            yield return 0;
            SchoolupVO.Reload();
            yield return 0;

            ConfigVO<AIHintVO>.Instance.Init();
            yield return 0;
            
            ConfigVO<RoleTipVO>.Instance.Init();
            yield return 0;

    FlatBufferVO<GoodVO>.Instance.Init(-1);
			yield return 0;

			ConfigVO<GoodsMergeItemsVO>.Instance.Init();
			yield return 0;

			ConfigVO<GoodsMergeTypeVO>.Instance.Init();
			yield return 0;

			ConfigVO<MaterialVO>.Instance.Init();
			yield return 0;

			FlatBufferVO<EquipSuitConfigVO>.Instance.Init(-1);
			yield return 0;
			ConfigVO<SuitCuiLianVO>.Instance.Init();
			yield return 0;
			EquipSuitConfigHelper.Init();
			yield return 0;
			ConfigVO<MapLegendVO>.Instance.Init();
			yield return 0;
			FlatBufferVO<SettingMapVO>.Instance.Init(-1);
			yield return 0;
			FlatBufferVO<FuBenVO>.Instance.Init(-1);
			yield return 0;
			FlatBufferVO<MagicInfoVO>.Instance.Init(-1);
			yield return 0;

			ConfigVO<SkillRockerVO>.Instance.Init();
			yield return 0;
			FlatBufferVO<MonsterVO>.Instance.Init(-1);
			yield return 0;
			FlatBufferVO<NPCInfoVO>.Instance.Init(-1);
			yield return 0;
			ConfigVO<DecorationVO>.Instance.Init();
			yield return 0;
			FlatBufferVO<TaskVO>.Instance.Init(-1);
			yield return 0;
			ConfigVO<TaskPlotVO>.Instance.Init();
			yield return 0;
			ConfigVO<RoleSkillIDsVO>.Instance.Init();
			yield return 0;
			ConfigVO<RideRegisterVO>.Instance.Init();
			yield return 0;
			ConfigVO<RideTimeLimitVO>.Instance.Init();
			yield return 0;
			ConfigVO<BianShenVO>.Instance.Init();
			yield return 0;
			ConfigVO<EnvSettingVO>.Instance.Init();
			yield return 0;
			ConfigVO<EnvRainSettingVO>.Instance.Init();
			yield return 0;
			ConfigVO<EnvMaterialSettingVO>.Instance.Init();
			yield return 0;

			FlatBufferVO<ErrorCodeVO>.Instance.Init(-1);
			yield return 0;
			ConfigVO<DropColorVO>.Instance.Init();
			yield return 0;
			FlatBufferVO<FuBenMapVO>.Instance.Init(-1);
			yield return 0;
			ConfigVO<FuBenMubiaoVO>.Instance.Init();
			yield return 0;
			ConfigVO<SkillActVO>.Instance.Init();
			yield return 0;
			ConfigVO<BagSystemVO>.Instance.Init();
			yield return 0;
			FlatBufferVO<BattleEntityVO>.Instance.Init(-1);
			yield return 0;

			ConfigVO<AoYiActionsVO>.Instance.Init();
			yield return 0;
			ConfigVO<SkillRelateVO>.Instance.Init();
			yield return 0;
			ConfigVO<RolePassiveSkillVO>.Instance.Init();
			yield return 0;

			ConfigVO<ExpLimitVO>.Instance.Init();
			yield return 0;

			FlatBufferVO<InterActVO>.Instance.Init(-1);
			yield return 0;

			ConfigVO<ZhanMengEventVO>.Instance.Init();
			yield return 0;
			ConfigVO<ZhanMengJuanXianStateVO>.Instance.Init();
			yield return 0;
			ConfigVO<NpcMountVO>.Instance.Init();
			yield return 0;
			ConfigVO<FlyShowVO>.Instance.Init();
			yield return 0;

			ConfigVO<FuBenUIVO>.Instance.Init();
			yield return 0;
			ConfigVO<DXCScoreAwardVO>.Instance.Init();
			yield return 0;
			ConfigVO<RideRegisterVO>.Instance.Init();
			yield return 0;

			SkillActionsVO.Init();
			yield return 0;
			FlyConst.Init();
			yield return 0;
			EffectVOLogic.Init();
			yield return 0;
			TalkLinesVOLogic.Init();
			yield return 0;
			ConfigBuffInfo.PreloadConfig();
			yield return 0;
			ConfigMap.InitAllMapData();
			yield return 0;
			LoadingMsgVOLogic.Init();
			yield return 0;
			ConfigVO<ChongZhiVO>.Instance.Init();
			yield return 0;


			FlatBufferVO<SchoolconditionVO>.Instance.Init(-1);
			yield return 0;
			FlatBufferVO<SchoolupVO>.Instance.Init(-1);
			yield return 0;


			ConfigVO<BuffStatusEffectVO>.Instance.Init();
			yield return 0;

			ConfigVO<DropDeviationVO>.Instance.Init();
			yield return 0;

			ConfigVO<LoginEquipShowConfigVO>.Instance.Init();
			yield return 0;

			ConfigVO<SchoolAnimReplaceVO>.Instance.Init();
			yield return 0;
			QueueInfoManager.Init();
			yield return 0;

			NameColor.Init();
			yield return 0;
			MoXiMainModule.InitConfig();
			yield return 0;
            HotfixManager.Instance.InvokeStatic("Hotfix.HotfixTableVODict", "OnThreadPreloadConfig");

            GallenexAdjustReportMgr.AdjustNormalReport("custom81");
            // Both remaining flags are set only after the final hotfix call returns, so any step
            // that throws before this point leaves them false.
            ConfigForRoleManagerLoadFinish = true;

			AllConfigLoadFinish = true;
		}
        #endregion
    #endregion

	#endregion
	}
}
