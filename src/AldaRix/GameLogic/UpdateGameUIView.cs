/*
 * Drives a loading screen shown while the game checks for and downloads app and resource updates
 * and then loads its first scene. OnOpen binds widgets by name from a layout, resets both stage
 * fields and registers a handler that reveals the status text. Each frame OnUpdate polls
 * UpdateGameModule and its StartupUpdateManager: it refreshes download or compile counters on a
 * shared one-second timer, swaps the status text when either stage changes, and eases the bar
 * toward the module's BaseProgress. A marker file in persistent storage, written on close, hides
 * the first-download panel on later opens.
 */
using System.IO;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{

    public class UpdateGameUIView : UIView
    {
        #region UI
        public TextBlock mProcessText = null;
        public ProgressBar mProgressBar_JingDu = null;
        public CanvasPanel mCanvas_Tou = null;
        public PrefabWidget mEffect_Tou = null;
        
        public TMImage mBackgroundBG = null;
        public RichTextBlock mInfoText = null;
        public CanvasPanel mPanel_FristDownload = null;
        #endregion

        #region Data        
        /// <summary>
        /// Downloaded byte count at the previous refresh; subtracting it from the current count
        /// gives the bytes fetched in roughly the last second.
        /// </summary>
        private ulong mLastDownloadedSize = 0;
        /// <summary>
        /// Time.milliseconds value before which no counter refresh runs; every refresh branch in
        /// OnUpdate reads and pushes this one shared deadline.
        /// </summary>
        private int mUpdateDownloadInfoTime = 0;

        #endregion

        public CanvasPanel mUnder = null;
        public TMTextBlock updateAppversion;
        public AppUpdateStage mAppUpdateStage = AppUpdateStage.DownloadApkVersion;
        public UpdateGameStage mUpdateGameStage = UpdateGameStage.UpdateApp;

        public TextBlock mNotifyLabel_1;
        public TextBlock mTextBlock;
        public TMImage title;
        public TMImage coin;
        public TMImage crystal;
        public TMImage diamond;

        /// <summary>
        /// Becomes true only after OnClose has created the marker file, so a first run shows the
        /// first-download panel.
        /// </summary>
        public bool isAlreadyDownload {
            get {
                return File.Exists(Application.persistentDataPath + "/AlreadyDownload");
            }
        }

        protected internal override void OnOpen(params object[] parameters)
        {
            mLogic = ModuleManager.Instance.GetUILogic<UpdateGameModule>();
            
            // The layout must be loaded before any GetWidgetByName lookup below.
            mMainWindow = LoadUI("/Game/UI/CommonUI/Loading_New", true, false);
            mProcessText = mMainWindow.GetWidgetByName("ProcessText") as TextBlock;
            mProgressBar_JingDu = mMainWindow.GetWidgetByName("XiaZaiJinDu") as ProgressBar;
            mCanvas_Tou = mMainWindow.GetWidgetByName("CanvasPanel_Tou") as CanvasPanel;
            mEffect_Tou = mMainWindow.GetWidgetByName("LoadingTou") as PrefabWidget;
            mUnder = mMainWindow.GetWidgetByName("under") as CanvasPanel;
            updateAppversion = mMainWindow.GetWidgetByName("_UpdateAppversion") as TMTextBlock;
            mPanel_FristDownload = mMainWindow.GetWidgetByName("CanvasPanel_FristDownLoad") as CanvasPanel;
            mNotifyLabel_1 = mMainWindow.GetWidgetByName("NotifyLabel_1") as TextBlock;
            // Only these two labels are null-checked before use; they start empty.
            if (mNotifyLabel_1 != null) {
                mNotifyLabel_1.text = "";
            }
            mTextBlock = mMainWindow.GetWidgetByName("TextBlock") as TextBlock;
            if (mTextBlock != null) {
                mTextBlock.text = "";
            }

            // The first-download panel is visible only while the marker file is absent.
            if (isAlreadyDownload) {
                mPanel_FristDownload.SetVisibility(false);
            } else {
                mPanel_FristDownload.SetVisibility(true);
            }

            mBackgroundBG = mMainWindow.GetWidgetByName("back") as TMImage;
            mInfoText = mMainWindow.GetWidgetByName("RichTextBlock_WenBen") as RichTextBlock;
            mAppUpdateStage = AppUpdateStage.DownloadApkVersion;
            mUpdateGameStage = UpdateGameStage.UpdateApp;
            mInfoText.text = Global.GetLang("STR_101747");
            mProgressBar_JingDu.SetValue(0f);
            var version = mMainWindow.GetWidgetByName("_Version") as TMTextBlock;
            version.text = Application.AppVersion;
            
            title = mMainWindow.GetWidgetByName("TMImage_405") as TMImage;
            coin = mMainWindow.GetWidgetByName("TMImage_160") as TMImage;
            crystal = mMainWindow.GetWidgetByName("TMImage_3") as TMImage;
            diamond = mMainWindow.GetWidgetByName("TMImage_4") as TMImage;
            
            // With mCurrentProgress at 0, this shows "0.00%" and places the head effect at the
            // left edge.
            UpdateProgress(0);
            AddToViewport();
            // When this flag is set, the status text and lower panel stay hidden until an
            // UpdateGameShowCheck event reaches OnTextShow.
            if (SDKInterface.IOS_CHECK) {
                ShowPanel(false);
            }
            
            RegisterUIEvent((int)EventType.UpdateGameShowCheck, OnTextShow);
        }
        
        public void OnTextShow(EventObject obj) {
            ShowPanel(true);
        }
        
        public void ShowPanel(bool visiblity) {
            Debug.Log("ShowPanel:" + visiblity);
            mInfoText.SetVisibility(visiblity);
            mUnder.SetVisibility(visiblity);
        }
        
        float mCurrentProgress = 0;
        public UpdateGameModule mLogic = null;
        
        public void ResetProgress()
        {
            mCurrentProgress = 0;
        }
        protected override void OnUpdate()
        {
            // Until the module has an update manager, nothing here runs, including the progress
            // easing.
            if (mLogic.StartupUpdateManager == null)
            {
                return;
            }
            // Shows total, downloaded and per-second amounts; e.g. downloaded 5,000,000 with
            // 3,000,000 at the last refresh shows 2,000,000 as the last second's amount.
            if (mAppUpdateStage == AppUpdateStage.DownloadPak && Time.milliseconds >= mUpdateDownloadInfoTime)
            {
                ulong current = mLogic.StartupUpdateManager.ResDownloadedSize;
                ulong total = mLogic.StartupUpdateManager.ResTotalSize;
                mInfoText.text = string.Format(Global.GetLang ("STR_111377"), TMTools.GetSizeText (total), TMTools.GetSizeText (current), TMTools.GetSizeText (current - mLastDownloadedSize));
                mLastDownloadedSize = current;
                mUpdateDownloadInfoTime = Time.milliseconds + 1000;
            }

            // Same refresh for the app package download, which also shows the resource version and
            // hides the first-download panel.
            if (mAppUpdateStage == AppUpdateStage.DownloadApk && Time.milliseconds >= mUpdateDownloadInfoTime) {
                ulong current = mLogic.StartupUpdateManager.ResDownloadedSize;
                ulong total = mLogic.StartupUpdateManager.ResTotalSize;
                mInfoText.text = string.Format(Global.GetLang ("STR_111378"), TMTools.GetSizeText (total), TMTools.GetSizeText (current), TMTools.GetSizeText (current - mLastDownloadedSize));
                mLastDownloadedSize = current;
                updateAppversion.text = Global.GetLang("STR_111379")  + ":" + mLogic.StartupUpdateManager.ResourceVersion;
                mUpdateDownloadInfoTime = Time.milliseconds + 1000;
                mPanel_FristDownload.SetVisibility(false);
            }
            // Keyed on the game stage rather than the app stage, reading the module's own
            // fast-follow byte counters.
            if (mUpdateGameStage == UpdateGameStage.FastFollow && Time.milliseconds >= mUpdateDownloadInfoTime)
            {
                mInfoText.text = string.Format(Global.GetLang("STR_117869"), TMTools.GetSizeText(mLogic.mFastFollowDownloaded), TMTools.GetSizeText(mLogic.mFastFollowTotalSize));
                mUpdateDownloadInfoTime = Time.milliseconds + 1000;
            }
            
            if (mUpdateGameStage == UpdateGameStage.PSOCaching && Time.milliseconds >= mUpdateDownloadInfoTime)
            {
                // The first number is the count still to compile, e.g. 500 total and 120 compiled
                // shows 380 of 500.
                mInfoText.text = string.Format(Global.GetLang("HW_Text56"), mLogic.TotalPSONum - mLogic.CompliePSONum, mLogic.TotalPSONum);
                mUpdateDownloadInfoTime = Time.milliseconds + 1000;
            }

            // The eased value only approaches its target, so the login gate uses 0.98 rather than
            // 1.
            if (mUpdateGameStage == UpdateGameStage.LoadingScene)
            {
                if (mCurrentProgress >= 0.98f)
                {
                    mLogic.CanEnterLogin = true;
                }
            }
            
            // Copying both stages here makes the text below change once per transition instead of
            // every frame.
            if (mUpdateGameStage != mLogic.Stage || mAppUpdateStage != mLogic.StartupUpdateManager.Stage)
            {
                mUpdateGameStage = mLogic.Stage;
                mAppUpdateStage = mLogic.StartupUpdateManager.Stage;
                
                if (mUpdateGameStage == UpdateGameStage.UpdateApp)
                {
                    if (mAppUpdateStage == AppUpdateStage.DownloadApkVersion)
                    {
                        mInfoText.text = Global.GetLang("STR_111051");
                    }
                    else if (mAppUpdateStage == AppUpdateStage.CheckLocalApk)
                    {
                        mInfoText.text = Global.GetLang("STR_111052");
                    }
                    else if (mAppUpdateStage == AppUpdateStage.DownloadApk)
                    {
                        // Download stages restart the eased bar from zero so it tracks the new
                        // stage's progress.
                        ResetProgress();
                        mInfoText.text = Global.GetLang("STR_111053");
                    }
                    else if (mAppUpdateStage == AppUpdateStage.DownloadMergeDiffApk)
                    {
                        ResetProgress();
                        mInfoText.text = Global.GetLang("STR_111054");
                    }
                    else if (mAppUpdateStage == AppUpdateStage.DownloadVersion)
                    {
                        mInfoText.text = Global.GetLang("STR_111055");
                    }
                    else if (mAppUpdateStage == AppUpdateStage.DownloadIndex)
                    {
                        mInfoText.text = Global.GetLang("STR_111056");
                    }
                    else if (mAppUpdateStage == AppUpdateStage.DownloadPak)
                    {
                        ResetProgress();
                        // Delaying the next refresh by a second keeps this initial text from being
                        // replaced on the very next frame.
                        mUpdateDownloadInfoTime = Time.milliseconds + 1000;
                        mInfoText.text = string.Format(Global.GetLang("STR_111057"),
                            TMTools.GetSizeText(mLogic.StartupUpdateManager.ResTotalSize), TMTools.GetSizeText(mLogic.StartupUpdateManager.ResDownloadedSize));
                    }
                }
                else if (mUpdateGameStage == UpdateGameStage.PSOCaching)
                {
                    ResetProgress();
                    mInfoText.text = Global.GetLang("STR_111058");
                }
                else if (mUpdateGameStage == UpdateGameStage.FastFollow)
                {
                    ResetProgress();
                    mInfoText.text = Global.GetLang("STR_117872");
                }
                else if (mUpdateGameStage == UpdateGameStage.LoadingScene)
                {
                    mInfoText.text = Global.GetLang("STR_101750");
                }
            }
            
            UpdateProgress(mLogic.BaseProgress);
        }


        /// <summary>
        /// Eases the displayed value toward the target by the fraction Time.deltaTime of the
        /// remaining gap each call.
        /// </summary>
        private void UpdateProgress(float value)
        {
            // A target below the displayed value, as when a new stage starts over, snaps the
            // display back to zero before easing.
            if (value < mCurrentProgress)
            {
                mCurrentProgress = 0;
            }
            
            float v = value - mCurrentProgress;
            // E.g. displayed 0.2, target 0.6, deltaTime 0.05: 0.2 + 0.4 × 0.05 = 0.22, shown as
            // "22.00%".
            mCurrentProgress += v * Time.deltaTime;
            
            mProcessText.text = (mCurrentProgress * 100).ToString("N2") + "%";
            mProgressBar_JingDu.SetValue(mCurrentProgress);             
            
            // The head effect's x is the canvas width times the displayed fraction; its y is kept.
            mEffect_Tou.slotPosition = new Vector2(mCanvas_Tou.GeometryLocalSize.x * mCurrentProgress, mEffect_Tou.slotPosition.y);
        }

        protected override void OnClose()
        {
            // Writing the marker on close means later opens of this screen hide the first-download
            // panel.
            if (!isAlreadyDownload)
                File.Create(Application.persistentDataPath + "/AlreadyDownload");
        }
        public override bool OnHandleAndroidBackBtnClicked()
        {
            return true;
        }

        public string GetLang(string key)
        {
            return Global.GetLang(key);
        }
    }
}
