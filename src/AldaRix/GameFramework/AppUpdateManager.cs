/*
 * Holds the shared state of an app and resource update run: the current stage, downloaded and
 * total resource bytes, the resource version and the success callback. A subclass fills this state
 * while its Start and Update drive the process.
 */
using System;

using ZalbeRia;

namespace AldaRix.GameFramework
{
    public abstract class AppUpdateManager
    {
        public static string IOS_APPSTORE_URL => "https://itunes.apple.com/tw/app/idYOUR_APP_ID";

        public AppUpdateStage mStage;
        public AppUpdateStage Stage => mStage;

        public ulong mResDownloadedSize;
        public ulong ResDownloadedSize => mResDownloadedSize;
        public ulong mResTotalSize;
        public ulong ResTotalSize => mResTotalSize;

        public string mResourceVersion;
        public string ResourceVersion
        {
            get
            {
                // In the editor the stored version is overwritten with a fixed string on every
                // read, so any value a subclass set is ignored there.
                if(ZalbeRia.Application.cachedIsEditor)
                {
                    mResourceVersion = "5.0.0.0";
                }
                return mResourceVersion;
            }
        }

        public Action<string> mOnUpdateSuccess;

        public string mLangPakRawName;
        public string LangPakRawName { get { return mLangPakRawName; } set { mLangPakRawName = value; } }

        public abstract void Start(Action<string> OnSuccess);
        public abstract void Update();
    }
}
