/*
 * Drives the map loading screen: a progress bar with a percentage, a background image with tip
 * text, and the hand-off into the opening story sequences. OnOpen reads the target map from
 * LoadingMapModule, binds widgets and picks the background. OnUpdate runs even while the screen is
 * locked. For preview-role and IsKuaFuScene scenes it advances mProgress at a fixed rate; for
 * other maps it steps through the LoadingUIState machine, then redraws the bar. When that machine
 * finishes, the screen records a first visit, closes, starts the story sequences and raises
 * LoadingBarComolete. The sequence methods chain the opening animation into the pub-entry
 * animation, each registering a cleanup observer that unregisters itself once triggered.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class LoadingMapUI : UIView
    {
        #region Fields

        public float Progress
        {
            get
            {
                return mProgress;
            }
        }

        /// <summary>
        /// States of the normal-map path in the order OnUpdate moves through them; in Finish no
        /// further change happens but the bar is still redrawn.
        /// </summary>
        public enum LoadingUIState
        {
            WaitForLoadingMap,
            WaitForServerCmd,
            WaitForFinishProgress,
            WaitForSoundYield,
            Finish,
        }

        #endregion


        #region Public Fields

        public TextBlock mProcessText;

        public Image mImageBar1;

        public Image mImageBar2;

        public Image mImageBar3;

        public Image mImageBar4;

        /// <summary>
        /// 前景背景图片
        /// </summary>
        public TMImage mForwardBG;

        /// <summary>
        /// 右上角进度条末端
        /// </summary>
        public CanvasPanel mEndPanel;

        /// <summary>
        /// 前景图片上的描述信息
        /// </summary>
        public RichTextBlock mForwardText;

        /// <summary>
        /// 背后死板的描述信息
        /// </summary>
        public RichTextBlock mBackText;

        public System.Action OnCloseLoadingMap;

        public LoadingUIState mState;

        /// <summary>
        /// Time.milliseconds value after which WaitForSoundYield closes the window.
        /// </summary>
        public int mCloseUITime;

        #endregion

        #region Fields
        #region Private Fields

        public LoadingMapModule mLogic = null;

        public int mMapCode;

        /// <summary>
        /// DateTime ticks at open; UpdateProgress turns the difference into elapsed seconds for the
        /// bars' Time property.
        /// </summary>
        public long mStartTicks;

        /// <summary>
        /// Set by InitLoadingBG when the first-visit image is shown; on Finish it stores a per-map
        /// flag so later loads of this map skip that image.
        /// </summary>
        public bool mRecordFirstEnterMap;

        /// <summary>
        /// Time.ticksSinceStartup deadline for the next background switch; long.MaxValue turns
        /// switching off.
        /// </summary>
        public long mNextRandomTime;

        public CanvasPanel mPanel;

        /// <summary>
        /// 控制随机图片关闭条件的随机到的图片号
        /// </summary>
        public string mLastRandomTip;

        public int mLastRandomPicIndex;

        /// <summary>
        /// Up to four distinct indices into the LoadingMapList config array, chosen once when the
        /// background is initialized.
        /// </summary>
        public List<int> mRandomPicIndices = new List<int>();

        public float mProgress;

        public int mPlaySequenceTimeStamp = 0;

        public DispatcherTimer Timer = null;
        #endregion

        #endregion

        #region Override Methods

        protected internal override void OnOpen(params object[] parameters)
        {
            mLogic = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            // The map code is taken once at open and used for the background and the first-visit
            // key.
            mMapCode = mLogic.MapCode;
            mStartTicks = System.DateTime.Now.Ticks;

            mMainWindow = this.LoadUI(GetUIPath(), true);

            mProcessText = mMainWindow.GetWidgetByName("ProcessText") as TextBlock;
            mImageBar1 = mMainWindow.GetWidgetByName("ImageBar1") as Image;
            mImageBar2 = mMainWindow.GetWidgetByName("ImageBar2") as Image;
            mImageBar3 = mMainWindow.GetWidgetByName("ImageBar3") as Image;
            mImageBar4 = mMainWindow.GetWidgetByName("ImageBar4") as Image;
            mEndPanel = mMainWindow.GetWidgetByName("EndPoint") as CanvasPanel;
            mForwardBG = mMainWindow.GetWidgetByName("forward") as TMImage;
            mForwardText = mMainWindow.GetWidgetByName("forwardText") as RichTextBlock;
            mPanel = mMainWindow.GetWidgetByName("under") as CanvasPanel;
            mBackText = mMainWindow.GetWidgetByName("backText") as RichTextBlock;

            // The bars are reset to empty before the window is added to the viewport.
            mImageBar1.SetMaterialProperty("jindu", 0);
            mImageBar2.SetMaterialProperty("jindu", 0);
            mImageBar3.SetMaterialProperty("jindu", 0);
            mImageBar4.SetMaterialProperty("jindu", 0);
            this.AddToViewport();

            float aspect = Screen.width / Screen.height / 1 + 0.5f;

            // Each bar's fudu property is this aspect term times its own factor.
            mImageBar1.SetMaterialProperty("fudu", 4 * aspect);
            mImageBar2.SetMaterialProperty("fudu", 1.8f * aspect);
            mImageBar3.SetMaterialProperty("fudu", 2.6411f * aspect);
            mImageBar4.SetMaterialProperty("fudu", 4 * aspect);

            // Reset before InitLoadingBG, which sets it only on the first-visit path.
            mRecordFirstEnterMap = false;
            InitLoadingBG();
            mState = LoadingUIState.WaitForLoadingMap;

            if(SDKInterface.IOS_CHECK)
            {
                mForwardText.SetVisibility(false, false);
                mPanel.SetVisibility(false, false);
            }
        }
        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/Loading";
        }
        /// <summary>
        /// Returning true keeps OnUpdate running while the screen is locked, so the bar keeps
        /// advancing.
        /// </summary>
        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        protected override void OnUpdate()
        {
            // Preview-role scenes fill at 1.5 per second, about 0.67 s to reach 1, and skip the
            // state machine, so neither fixed-rate branch calls CloseWindow.
            if (mLogic.IsPreviewRoleScene)
            {
                mProgress += Time.deltaTime * 1.5f;
                if (mProgress >= 1.0f)
                    mProgress = 1.0f;
                UpdateProgress();
            }
            else if (mLogic.IsKuaFuScene)
            {
                // Fills at 0.15 per second, about 6.7 s to reach 1.
                mProgress += Time.deltaTime * 0.15f;
                if (mProgress >= 1.0f)
                    mProgress = 1.0f;
                UpdateProgress();
            }
            else
            {
                if (mState == LoadingUIState.WaitForLoadingMap)
                {
                    // Eases toward 0.80 by 0.5% of the remaining gap each frame, so the bar nears
                    // but never reaches 80% while the map loads; from 0 the first frame gives
                    // 0.004.
                    mProgress += (0.80f - mProgress) * 0.005f;
                    // Background rotation only happens in this state, and mNextRandomTime stays
                    // long.MaxValue unless the random-picture path ran.
                    if (Time.ticksSinceStartup > mNextRandomTime)
                    {
                        FadingSwitchBG();
                    }
                    if (mLogic.MapLoadState == (int)StateLoading.EN_STATE_COMPLETE)
                    {
                        // When not connected the server wait is skipped and the bar goes straight
                        // to finishing.
                        mState = GameConnectionManager.State == GameConnectionState.Connected ? LoadingUIState.WaitForServerCmd : LoadingUIState.WaitForFinishProgress;
                        Debug.Log("[LoadingMap] change state to " + mState);
                    }
                    else if (mLogic.MapLoadState == (int)StateLoading.EN_STATE_ERROR)
                    {
                        // A load error jumps to Finish without closing, leaving the window open
                        // with the failure text that includes the map code.
                        mState = LoadingUIState.Finish;
                        mForwardText.text = string.Format(Global.SafeGetLang("FailedToLoadMapRes"), mMapCode);
                    }
                }
                else if (mState == LoadingUIState.WaitForServerCmd)
                {
                    // Eases toward 0.95 more slowly, by 0.2% of the remaining gap each frame.
                    mProgress += (0.95f - mProgress) * 0.002f;
                    // A disconnect also ends the wait, so loading does not stall waiting for a
                    // start command.
                    if (mLogic.StartPlayGameReceived
                        || GameConnectionManager.State == GameConnectionState.Disconnected)
                    {
                        mState = LoadingUIState.WaitForFinishProgress;
                        Debug.Log("[LoadingMap] change state to " + mState);
                    }
                }
                else if (mState == LoadingUIState.WaitForFinishProgress)
                {
                    // Fills the remainder at 1.0 per second of frame time; from 0.95 that takes
                    // about 0.05 s.
                    mProgress = Mathf.Min(1f, mProgress + Time.deltaTime);
                    if (mProgress >= 1.0f)
                    {
                        mState = LoadingUIState.WaitForSoundYield;
                        Debug.Log("[LoadingMap] change state to " + mState);
                        //音乐退出有时间需求
                        mCloseUITime = Time.milliseconds + 500;
                    }
                }
                else if (mState == LoadingUIState.WaitForSoundYield)
                {
                    if (Time.milliseconds > mCloseUITime)
                    {
                        mState = LoadingUIState.Finish;
                        Debug.Log("[LoadingMap] change state to " + mState);
                        // The key matches the one InitLoadingBG reads, so setting it to 1 stops
                        // the first-visit image on later loads.
                        if (mRecordFirstEnterMap)
                            RoleSaveData.SetInt(string.Format("{0}_LoadingMapUI", mMapCode), 1);
                        // The window closes before the sequences start; the sequence callbacks
                        // still run on this instance and use its fields.
                        CloseWindow();

                        StartPlayLevelSequence();

                        UIEventCenter.Instance.Execute(EventType.LoadingBarComolete);
                    }
                }
                UpdateProgress();
            }
        }

        protected override void OnClose()
        {
            // Cancels a stored delayed call, if one exists.
            if (Timer != null)
            {
                Timer.Dispose();
                Timer = null;
            }
            if (Global.Data == null || Global.Data.roleData == null)
                return;

            //剧情加载完成
            FuBenVO fbvo = FuBenVO.GetFuBenVOByMapCode(Global.Data.roleData.MapCode);
            // Only maps with dungeon data whose WaitTimeID is positive report that sprite loading
            // is over.
            if (fbvo != null && fbvo.WaitTimeID > 0)
            {
                GameInstance.Game.SpriteLoadingOver(fbvo.ID);
            }
        }

        #endregion

        #region Handle Game Event
        public void StartPlayLevelSequence()
        {
            bool isNeedPlaySceneSequence = GameNoviceGuideHotfixGameInterface.IsNeedPlaySceneSequence();
            bool isNeedPlayFirstOpenAnim = mLogic.IsNeedPlayFirstOpenAnim;
            // Nothing plays unless the guide interface reports the scene sequence is needed;
            // without the first-open animation it goes straight to the pub-entry animation with
            // the camera off.
            if (isNeedPlaySceneSequence)
            {
                if (isNeedPlayFirstOpenAnim)
                {
                    //adjust上报剧情开始播放
                    ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom72");

                    OccupationVO firstMapVO = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);
                    // The opening animation id comes from the role's occupation config, and
                    // OnSequenceFinish is its completion callback.
                    SequencePlayer.Play(firstMapVO.OpenAnim, OnSequenceFinish, -1
                          , true, true, false, true);
                    CameraManager.Instance.SetActive(false);

                    // ForceSequenceFinish raises RunCleanOccSequence, which reaches this handler
                    // to stop the opening sequence; the handler then unregisters itself.
                    UIEventCenter.Instance.RegisterObserver(EventType.RunCleanOccSequence, OnCleanOccSequenceEvent);

                    //点击空格退出剧情
                    GMUILogic.actSpaceEvent += ForceSequenceFinish;

                    // Start time used for the play duration reported when the sequence is skipped.
                    mPlaySequenceTimeStamp = Time.milliseconds;
                    AnimationSkipUIModule.OpenAnimationSkipUI(ForceSequenceFinish);
                }
                else
                {
                    CameraManager.Instance.SetActive(false);
                    PlayEnterPubAnim();
                }
            }
        }
        public void OnSequenceFinish()
        {
            //adjust上报剧情播放正常完成
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom73");

            AnimationSkipUIModule.CloseAnimationSkipUI();

            GMUILogic.actSpaceEvent -= ForceSequenceFinish; //防止空格事件还会被错误的触发
            // The zero delay moves PlayEnterPubAnim to a later tick instead of running it inside
            // the finishing callback; the timer is stored in Timer.
            Timer = UIHelper.DelayInvoke(0f, (o, e) =>
            {
                PlayEnterPubAnim();
            }, false);
        }
        public void ForceSequenceFinish()
        {
            //adjust上报剧情被强制退出播放
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom74");

            OccupationVO firstMapVO = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);
            // Milliseconds since StartPlayLevelSequence began playing, sent as the time field of
            // the CloseSequence event.
            int playtime = Time.milliseconds - mPlaySequenceTimeStamp;
            SDKManagement.MSDKHub.ReportEvent("CloseSequence", new List<KeyValuePair<string, string>>{
                new KeyValuePair<string, string>("id", firstMapVO.OpenAnim.ToString()),
                new KeyValuePair<string, string>("time", playtime.ToString())}); 
            // The event is raised before OnSequenceFinish, and PlayEnterPubAnim only runs on a
            // later tick, so at this point only the opening-sequence observer is registered and
            // the pub-entry animation is not affected.
            UIEventCenter.Instance.Execute(EventType.RunCleanOccSequence);
            OnSequenceFinish();
        }
        public void OnCleanOccSequenceEvent(EventObject obj)
        {
            destroyLevelSequence();
            UIEventCenter.Instance.UnRegisterObserver(EventType.RunCleanOccSequence, OnCleanOccSequenceEvent);
        }
        public void destroyLevelSequence()
        {
            OccupationVO firstMapVO = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);
            SequencePlayer.NotifyFinish(firstMapVO.OpenAnim, false);
        }
        public void PlayEnterPubAnim()
        {
            //测试保存进入酒馆的剧情
            GameNoviceGuideHotfixGameInterface.SaveFinishPlaySceneSequence();

            OccupationVO firstMapVO = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);

            // The pub-entry animation also comes from the occupation config; its cleanup observer
            // uses the same RunCleanOccSequence event, so a later raise of that event stops this
            // animation.
            SequencePlayer.Play(firstMapVO.EnterPubAnim, OnEnterPubAnimSequenceFinish, -1
                , true, true, false, true);
            UIEventCenter.Instance.RegisterObserver(EventType.RunCleanOccSequence, OnCleanEnterPubAnimSequenceEvent);
        }
        public void OnEnterPubAnimSequenceFinish()
        {
            QualityManager.ApplySettings(); //剧情结束是时候在重新设置一次
            // Restores the camera disabled in StartPlayLevelSequence.
            CameraManager.Instance.SetActive(true);
            GameInstance.Game.GameScene.ManualRefreshCheckRoomDoor();

            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.GameSettingModule", "OpenPersonalInfoAgreeUI");//弹出用户协议
        }
        public void OnCleanEnterPubAnimSequenceEvent(EventObject obj)
        {
            destroyEnterPubAnimSequence();
            UIEventCenter.Instance.UnRegisterObserver(EventType.RunCleanOccSequence, OnCleanEnterPubAnimSequenceEvent);
        }
        public void destroyEnterPubAnimSequence()
        {
            OccupationVO firstMapVO = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);
            SequencePlayer.NotifyFinish(firstMapVO.EnterPubAnim, false);
        }

        #endregion

        #region Private Methods

        public void UpdateProgress()
        {
            if (mMainWindow == null)
                return;
            // Elapsed seconds: the tick difference (100 ns units) cast to int, divided by 10,000
            // ticks per millisecond, times 0.001; 25,000,000 ticks give 2500 ms, then 2.5 s.
            float ticksSinceLoadingBegan = (int)(System.DateTime.Now.Ticks - mStartTicks) / System.TimeSpan.TicksPerMillisecond * 0.001f;

            mImageBar1.SetMaterialProperty("Time", ticksSinceLoadingBegan);
            mImageBar2.SetMaterialProperty("Time", ticksSinceLoadingBegan);
            mImageBar3.SetMaterialProperty("Time", ticksSinceLoadingBegan);
            // Bar 4's time is offset by 15 seconds from the other three.
            mImageBar4.SetMaterialProperty("Time", ticksSinceLoadingBegan + 15);
            // The percentage is truncated, so 0.996 shows 99%.
            mProcessText.text = ((int)(mProgress * 100)) + "%";
            mImageBar1.SetMaterialProperty("jindu", mProgress);
            mImageBar2.SetMaterialProperty("jindu", mProgress);
            mImageBar3.SetMaterialProperty("jindu", mProgress);
            mImageBar4.SetMaterialProperty("jindu", mProgress);

            //世界地图设置成了2048*1536 对应比例1.333
            //用于UI跑动的屏幕比例
            float screenaspectZero = (float)Screen.width / 1334;
            float screenaspectTen = (float)Screen.height / 750;
            // When the screen is relatively wider than 1334x750, the end marker's path is
            // stretched by the ratio; 2668x750 gives a stretch of 2, start -1334 + 121 = -1213,
            // end 1334 - 71 = 1263.
            if (screenaspectZero > screenaspectTen)
            {
                float aspectStretch = screenaspectZero / screenaspectTen;
                //因为 UI美术设置 在TMUI.LoadingMap 中666.5相对 RectGoodingPosition y=71.5中 的x坐标相对值为121.5 ，超出理论值50个单位
                float startpos = -667 * aspectStretch + 121;				////-546 + 666.5 - 546 = 120.5，超出理论值区0.5
                float endpos = 667 * aspectStretch - 71;									////596 + 666.5 - 546 = 716.5，超出理论值区0.5
                float y = mEndPanel.slotPosition.y;
                mEndPanel.slotPosition = new Vector2(startpos + (endpos - startpos) * mProgress, y);
            }
            else
            {
                // Otherwise the range is fixed; at 50% progress the marker sits at -546 + 1142 *
                // 0.5 = 25.
                float startpos = -546;
                float endpos = 596;
                float y = mEndPanel.slotPosition.y;
                mEndPanel.slotPosition = new Vector2(startpos + (endpos - startpos) * mProgress, y);
            }

        }


        /// <summary>
        /// 乘入启本保存随机到的地图，退出启本需要设置当前已经播过的地图=1
        /// </summary>
        public void InitLoadingBG()
        {
            // Rotation stays off unless the random-picture path below calls FadingSwitchBG, which
            // sets a real deadline.
            mNextRandomTime = long.MaxValue;

            SettingMapVO map = FlatBufferVO<SettingMapVO>.Instance.GetData(mMapCode);
            // An unknown map keeps the prefab's default background and no rotation.
            if (map == null)
                return;

            //如果是初次进入 
            if (!string.IsNullOrEmpty(map.LoadingFirstImage)
                && RoleSaveData.GetInt(string.Format("{0}_LoadingMapUI", mMapCode), 0) <= 0)
            {
                // Reached only when the map defines a first-visit image and the saved per-map flag
                // is still 0, the same key written when loading finishes.
                string firstText = Global.GetLang(map.LoadingFirstText);
                // If the image fails to load, the DefaultLoadingBGRes config image is used; every
                // branch applies this same fallback.
                if (!mForwardBG.SetSpriteSync("/Game/UI/Atlas/0_20/LoadingBg/" + map.LoadingFirstImage))
                {
                    string defaultImgName = UnifiedConfig.SpecialPara.GetStringData("DefaultLoadingBGRes");
                    mForwardBG.SetSpriteSync("/Game/UI/Atlas/0_20/LoadingBg/" + defaultImgName);
                }
                mForwardBG.color = Color.white;
                mForwardText.text = firstText;
                mBackText.text = "";

                // First-visit maps return here and never rotate backgrounds.
                mRecordFirstEnterMap = true;
                return;
            }

            //进入进图时直接随机到地图
            if (!string.IsNullOrEmpty(map.EnterPicG))
            {
                // EnterText holds '|'-separated language keys, one of which is picked as the tip.
                string[] texts = map.EnterText.Split('|');
                int index = Random.Range(0, texts.Length);
                string tipText = "";

                if (index < texts.Length)
                    tipText = Global.GetLang(texts[index]);
                if (!mForwardBG.SetSpriteSync("/Game/UI/Atlas/0_20/LoadingBg/" + map.EnterPicG))
                {
                    string defaultImgName = UnifiedConfig.SpecialPara.GetStringData("DefaultLoadingBGRes");
                    mForwardBG.SetSpriteSync("/Game/UI/Atlas/0_20/LoadingBg/" + defaultImgName);
                }
                mForwardBG.color = Color.white;
                mForwardText.text = tipText;
                mBackText.text = "";
                return;
            }
            else    // 实在没辙了随机取最多4个加载图片
            {
                var loadingArray = UnifiedConfig.SpecialPara.GetStringArrData("LoadingMapList");
                if (loadingArray == null || loadingArray.Length == 0)
                    return;
                List<int> indexL = new List<int>();
                for (int i = 0; i < loadingArray.Length; i++)
                    indexL.Add(i);

                // Picks min(4, n) distinct indices by drawing without replacement; 6 entries give
                // 4 distinct picks, 2 entries give both in random order.
                int randomcount = indexL.Count > 4 ? 4 : indexL.Count;
                for (int i = 0; i < randomcount; i++)
                {
                    int randomIndex = Random.Range(0, indexL.Count);
                    mRandomPicIndices.Add(indexL[randomIndex]);
                    indexL.RemoveAt(randomIndex);
                }

                mLastRandomPicIndex = 0;
                // FadingSwitchBG overwrites this tip straight away with the message for the
                // picture it shows.
                mLastRandomTip = LoadingMsgVOLogic.GetRandomMessage(loadingArray[mRandomPicIndices[0]]);
                FadingSwitchBG();
                return;
            }
        }

        /// <summary>
        /// 淡入淡出  切换背景
        /// </summary>
        public void FadingSwitchBG()
        {
            var loadingArray = UnifiedConfig.SpecialPara.GetStringArrData("LoadingMapList");
            // A random slot is drawn and the slot after it, wrapping around, is shown; with 4
            // picks and slot 3 drawn, slot 0 is shown, and with one pick slot 0 is always used, so
            // a picture can repeat.
            int RandomPicIndex = Random.Range(0, mRandomPicIndices.Count);
            string newPic = loadingArray[mRandomPicIndices[(RandomPicIndex + 1) % mRandomPicIndices.Count]];

            //和之前初次进入和进入本地图的处理统一  统一加载失败处理
            if (!mForwardBG.SetSpriteSync("/Game/UI/Atlas/0_20/LoadingBg/" + newPic))
            {
                newPic = UnifiedConfig.SpecialPara.GetStringData("DefaultLoadingBGRes");
                mForwardBG.SetSpriteSync("/Game/UI/Atlas/0_20/LoadingBg/" + newPic);
            }


            mForwardBG.color = Color.white;
            mLastRandomPicIndex++;
            // The tip is looked up by the name of the picture actually shown, including the
            // default fallback.
            mLastRandomTip = LoadingMsgVOLogic.GetRandomMessage(newPic);

            mForwardText.text = mLastRandomTip;
            mBackText.text = mLastRandomTip;

            mLogic.WaitForLoadingBGChangeAnim(2000);
            // The next switch is due at ticksSinceStartup plus the LoadingMapInterval config value
            // times 10000.
            mNextRandomTime = Time.ticksSinceStartup + UnifiedConfig.SpecialPara.GetIntData("LoadingMapInterval") * 10000;
        }

        public override bool OnHandleAndroidBackBtnClicked()
        {
            return true;
        }
        #endregion

    }
}
