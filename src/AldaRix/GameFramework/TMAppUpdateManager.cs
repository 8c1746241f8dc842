/*
 * Runs the app and resource update through the static TMVersionUpdateManager. Start registers four
 * callbacks on it and creates the update, and Update pumps it. The callbacks update mStage and the
 * sizes, and ask the player to quit or go to the store when the installed app is too old. On
 * failure they offer quit or retry, and at the end they invoke the success callback. The callbacks
 * are static fields, so the latest Start owns them.
 */
using AldaRix.GameLogic;
using Server.Tools;
using System;
using ZalbeRia;
using MSDK = ZalbeRia.MSDK;

namespace AldaRix.GameFramework
{
    public class TMAppUpdateManager : AppUpdateManager
    {
        bool mIsError;

        public override void Start(Action<string> OnSuccess)
        {
            mOnUpdateSuccess = OnSuccess;
            TMVersionUpdateManager.OnVersionInfoCallback = OnGetVersion;
            TMVersionUpdateManager.OnUpdateProgressCallback = OnUpdateProgress;
            TMVersionUpdateManager.OnUpdateSuccessCallback = OnUpdateSuccess;
            TMVersionUpdateManager.OnUpdateErrorCallback = OnUpdateFailed;

            mStage = AppUpdateStage.DownloadApkVersion;

            Debug.Log("TMAppUpdateManager CreateAppUpdate");
            // The language pack name must be set before CreateResourceUpdate starts the run.
            TMVersionUpdateManager.mLangPakName = mLangPakRawName;
            TMVersionUpdateManager.CreateResourceUpdate();
        }

        public override void Update()
        {
            TMVersionUpdateManager.Update();
        }

        public void OnGetVersion(TMAppVersionInfo versionInfo)
        {
            Debug.Log(string.Format("TMAppUpdateManager OnGetVersion {0}, {1}, {2}",
                        TMVersionUpdateManager.mAppVersion, TMVersionUpdateManager.mResVersion, Application.AppVersion));

            // Stored first so that ResourceVersion and the final success callback report the
            // server's resource version.
            mResourceVersion = TMVersionUpdateManager.mResVersion;

            // The store prompt appears only on devices: editor and PC skip it even when the server
            // app version is newer. Neither button in this branch calls ContinueUpdate, so the
            // update stops here.
            if (StringUtil.CompareVersion(TMVersionUpdateManager.mAppVersion, Application.AppVersion) > 0 && 
                !Application.cachedIsEditor && 
                Application.platformID != EPlatformID.PC)
            {
                Debug.Log("TMAppUpdateManager app version is too low, need to download new app");

                if (Application.platformID == EPlatformID.Android)
                {
                    MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("STR_111085"), versionInfo.appVersion), Global.GetLang("STR_101243"), msb =>
                    {
                        Application.Internal_Quit();
                    }, Global.GetLang("STR_101244"), msb =>
                    {
                        // An empty appUrl on Android goes to the SDK store redirect; otherwise the
                        // URL is opened with UpdateIOS, as on iOS.
                        if (string.IsNullOrEmpty(versionInfo.appUrl))
                        {
                            SDKInterface.Instance.GallenexToGooglePlay(delegate (string res) {
                                Debug.Log("SDK GallenexToGooglePlay return : " + res);
                            });
                        }
                        else
                        {
                            Application.UpdateIOS(versionInfo.appUrl);
                        }
                        msb.CloseWindow();
                    });
                }
                else if (Application.platformID == EPlatformID.IOS)
                {
                    MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("STR_111086"), versionInfo.appVersion), Global.GetLang("STR_101243"), msb =>
                    {
                        Application.Internal_Quit();
                    }, Global.GetLang("STR_101244"), msb =>
                    {
                        if (string.IsNullOrEmpty(versionInfo.appUrl))
                        {
                            // iOS falls back to IOS_APPSTORE_URL when the server gives no URL.
                            Application.UpdateIOS(AppUpdateManager.IOS_APPSTORE_URL);
                        }
                        else
                        {
                            Application.UpdateIOS(versionInfo.appUrl);
                        }
                        msb.CloseWindow();
                    });
                }
            }
            else if (Application.platformID == EPlatformID.IOS && StringUtil.CompareVersion(Application.AppVersion, TMVersionUpdateManager.mAppVersion) > 0)
            {
                // An installed iOS app newer than the server version sets IOS_CHECK, skips the
                // resource download and reports "Inner" instead of a version string.
                Debug.Log("TMAppUpdateManager app version higher than cdn version, indicating IOS_CHECK = true");
                SDKInterface.IOS_CHECK = true;
                mStage = AppUpdateStage.Finish;
                mOnUpdateSuccess?.Invoke("Inner");
            }
            else if (versionInfo.needDownloadSize != 0)
            {
                Debug.Log("TMAppUpdateManager detect start up resource update " + versionInfo.needDownloadSize);
                // The UpdateGameShowCheck event is raised only when IOS_CHECK is not set; the
                // stage moves to DownloadPak either way.
                if (!SDKInterface.IOS_CHECK)
                {
                    UIEventCenter.Instance.Execute(EventType.UpdateGameShowCheck);
                }
                mStage = AppUpdateStage.DownloadPak;
                TMVersionUpdateManager.ContinueUpdate();
            }
            else
            {
                // With nothing to download the stage is left as DownloadApkVersion until
                // OnUpdateSuccess sets Finish.
                TMVersionUpdateManager.ContinueUpdate();
            }
        }

        /// <summary>
        /// Only records the numbers for ResDownloadedSize and ResTotalSize readers; the stage
        /// argument is only logged.
        /// </summary>
        public void OnUpdateProgress(TMVersionUpdateStage stage, ulong size, ulong total)
        {
            Debug.Log(string.Format("TMUpdate OnUpdateProgress {0}, {1}, {2}", stage, size, total));
            mResDownloadedSize = size;
            mResTotalSize = total;
        }

        public void OnUpdateFailed(TMVersionUpdateStage stage, TMVersionUpdateError error)
        {
            Debug.Log(string.Format("TMUpdate OnUpdateFailed {0}, {1}", stage, error));
            // A resource download failure and any other failure get different prompts and reports.
            // Both offer quit or retry, and retry calls CreateResourceUpdate again with the
            // callbacks from Start still registered.
            if (stage == TMVersionUpdateStage.DownloadResource)
            {
                MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom143");//资源下载失败
                MessageBoxView.ShowMessageBox(Global.GetLang("STR_101743"), Global.GetLang("STR_101421"), msb =>
                {
                    Application.Internal_Quit();
                }, Global.GetLang("STR_101744"), msb =>
                {
                    MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom144");//资源下载失败继续
                    TMVersionUpdateManager.CreateResourceUpdate();
                    msb.CloseWindow();

                });
            }
            else
            {
                MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom139");//资源版本信息验证失败
                MessageBoxView.ShowMessageBox(Global.GetLang("Download Resource Error"), Global.GetLang("STR_101421"), msb =>
                {
                    Application.Internal_Quit();
                }, Global.GetLang("STR_101744"), msb =>
                {
                    MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom140");//资源版本信息验证失败继续
                    mIsError = false;
                    TMVersionUpdateManager.CreateResourceUpdate();
                    msb.CloseWindow();
                });
            }
        }

        public void OnUpdateSuccess()
        {
            Debug.Log(string.Format("TMUpdate OnUpdateSuccess"));
            MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom15");
            mStage = AppUpdateStage.Finish;
            // Passes the version stored in OnGetVersion, which is null if that callback never ran.
            mOnUpdateSuccess?.Invoke(mResourceVersion);
        }
    }
}
