/*
 * Builds and drives one activity pin on the world map. The constructor loads the activity widget
 * template, finds its child widgets by name and sets their starting visibility. It also registers
 * a red-dot handler and three UI event observers, then runs a first progress refresh.
 * RefreshActivityPointAward derives the item's EffecState and count text from the activity config
 * and per-activity counters. When the data flags ask for it, UpdateUI redraws icon, name and
 * badges, then hands that state to RefreshState. Release must be called to drop the red-dot and
 * event registrations made at construction.
 */
using System;
using Server.Data;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
    /// <summary> 活动 ItemView
    // * 1、可以发展为以后各种以图标、文字为基础的多种多样的小组件
    // */
    public class ActivityItemView : WorldMapPinView
    {
        /// <summary>
        /// Draw size handed to SetDrawSize in the constructor.
        /// </summary>
        public const int WIDGET_WIDTH = 218;
        public const int WIDGET_HEIGHT = 94;

        /// <summary>
        /// Callback raised by OnClickEnterButton with this item's data; if it is left null, a click
        /// only resets the hotfix flag.
        /// </summary>
        public System.Action<ActivityItemBaseData> OnClickEvent = null;
        /// <summary>
        /// Effect level this view plays; RefreshState plays the entry effect when
        /// activityData.lvEffect is 0 or equals this value.
        /// </summary>
        public int lvShowEffect = 1;

        /// <summary></summary> 桌面地图组件根控件
        public PELLAREX.CanvasPanel mRootCanvasPanel = null;
        public PELLAREX.TMButton mEnterButton = null;
        /// <summary></summary> 地图图标
        public PELLAREX.TMImage mMapImage = null;
        //边框
        public TMImage mFrameImage = null;
        /// <summary></summary> 地图图标遮罩
        public PELLAREX.TMImage mMapMask = null;
        /// <summary></summary> 地图名称文本
        public PELLAREX.TMTextBlock mMapNameTextBlock = null;
        /// <summary></summary> 地图等级文本
        public PELLAREX.TMTextBlock mLevelLimitTextBlock = null;
        /// <summary></summary> 进度
        public PELLAREX.TMTextBlock mTextProgress = null;
        /// <summary>
        /// Label beside the count text; for activity IDs 7, 45 and 46 RefreshActivityPointAward
        /// overwrites it with a localized string.
        /// </summary>
        public PELLAREX.TMTextBlock TextBlock_CiShu_1 = null;
        /// <summary> 进度视图 </summary>
        public PELLAREX.HorizontalBox mHorizontalBoxProgress = null;
        public PELLAREX.TMImage mRedPoint = null;
        /// <summary> 双倍图 </summary>
        public PELLAREX.CanvasPanel mShuangBei = null;
        /// <summary> 推荐图 </summary>
        public PELLAREX.CanvasPanel mTuiJian = null;

        /// <summary>
        /// State last applied by UpdateUI, written only after RefreshState has run.
        /// </summary>
        public ActivityItemBaseData.EffectState currentEffectState = ActivityItemBaseData.EffectState.NoOpen;

        /// <summary>
        /// Same object passed to the base constructor, held here with its concrete type so the view
        /// can read activityVo, code and the effect fields.
        /// </summary>
        public ActivityItemBaseData activityData;

        public PELLAREX.TMImage mActivityPointProgress = null;
        public PELLAREX.TMImage m_imgWanCheng = null;
        public PELLAREX.TMImage mImgLock = null;
        public PELLAREX.CanvasPanel CanvasPanel_DingShi = null;
        public PELLAREX.CanvasPanel mGuaJiPanel = null;
        public PELLAREX.CanvasPanel mGuideEffect_Circle = null;
        public PELLAREX.TMButton TMButton_effect = null;
        public PELLAREX.PrefabWidget mJiYuanEffect = null;
        public PELLAREX.PrefabWidget mDingShiEffect = null;
        public PELLAREX.TMImage mLockImage = null;
        public PELLAREX.CanvasPanel mCanvasPanelOutput = null;
        public PELLAREX.TMImage mImgOutput = null;
        public PELLAREX.TextBlock mTextOutput = null;
        public PELLAREX.PrefabWidget GuideEffect_Circle = null;
        public PELLAREX.PrefabWidget GuideEffect_Circle2 = null;

        public ActivityItemView(ZalbeRia.GameObject parentGameObject, ActivityItemBaseData itemData) : base(itemData)
        {
            this.activityData = itemData;
            // The component is added to the parent GameObject; the base class's UpdateUI and
            // Release work on this same field.
            mWidgetComponent = parentGameObject.AddComponent<ZalbeRia.TMWidgetComponent>();
            mWidgetComponent.SetDrawSize(WIDGET_WIDTH, WIDGET_HEIGHT);
            mWidgetComponent.LoadTemplate("UI/WorldMap/ActivityItem.ActivityItem");
            mRootCanvasPanel = mWidgetComponent.FindWidgetByName("CanvasPanel") as PELLAREX.CanvasPanel;
            mEnterButton = mWidgetComponent.FindWidgetByName("TMButton_Enter") as PELLAREX.TMButton;
            // Clicks go through OnClickEnterButton so the hotfix flag is reset before OnClickEvent
            // fires.
            mEnterButton.OnClick = OnClickEnterButton;
            mMapImage = mWidgetComponent.FindWidgetByName("_TMImage_icon") as PELLAREX.TMImage;
            mFrameImage = mWidgetComponent.FindWidgetByName("TMImage_103") as PELLAREX.TMImage;
            mMapMask = mWidgetComponent.FindWidgetByName("_TMImage_icon_Hui") as PELLAREX.TMImage;
            mMapNameTextBlock = mWidgetComponent.FindWidgetByName("TextBlock_Name") as PELLAREX.TMTextBlock;
            mLevelLimitTextBlock = mWidgetComponent.FindWidgetByName("TextBlock_LevelLimit") as PELLAREX.TMTextBlock;
            mTextProgress = mWidgetComponent.FindWidgetByName("TextBlock_CiShu") as PELLAREX.TMTextBlock;
            TextBlock_CiShu_1 = mWidgetComponent.FindWidgetByName("TextBlock_CiShu_1") as PELLAREX.TMTextBlock;
            mHorizontalBoxProgress = mWidgetComponent.FindWidgetByName("HorizontalBox_108") as PELLAREX.HorizontalBox;
            mRedPoint = mWidgetComponent.FindWidgetByName("RedPoint") as PELLAREX.TMImage;

            mShuangBei = mWidgetComponent.FindWidgetByName("ShuangBei") as PELLAREX.CanvasPanel;
            mTuiJian = mWidgetComponent.FindWidgetByName("TuiJian") as PELLAREX.CanvasPanel;

            m_imgWanCheng = mWidgetComponent.FindWidgetByName("TMImage_WanCheng") as TMImage;
            mImgLock = mWidgetComponent.FindWidgetByName("TMImage_WeiKaiQi") as TMImage;
            mGuaJiPanel = mWidgetComponent.FindWidgetByName("CanvasPanel_GuaJi") as PELLAREX.CanvasPanel;
            
            mLockImage = mWidgetComponent.FindWidgetByName("TMImage_367") as TMImage;
            // Badges and effects start hidden; RefreshState and UpdateUI decide later which to
            // show.
            mLockImage.SetVisibility(false, true);
            mRedPoint.SetVisibility(false);
            mShuangBei.SetVisibility(false);
            mTuiJian.SetVisibility(false);
            mGuaJiPanel.SetVisibility(false);
            mHorizontalBoxProgress.SetVisibility(true);

            mJiYuanEffect = mWidgetComponent.FindWidgetByName("JiYuan_Enter") as PELLAREX.PrefabWidget;
            mJiYuanEffect.SetVisibility(false);

            mDingShiEffect = mWidgetComponent.FindWidgetByName("JiYuan_Enter1") as PELLAREX.PrefabWidget;
            mDingShiEffect.SetVisibility(false);

            mGuideEffect_Circle = mWidgetComponent.FindWidgetByName("LoopPanel_LeiMoEffect") as PELLAREX.CanvasPanel;
            mGuideEffect_Circle.SetVisibility(false, false);
            TMButton_effect = mWidgetComponent.FindWidgetByName("TMButton_effect") as TMButton;
            TMButton_effect.SetVisibility(false, false, true);
            // The guide circle is made visible only for activity ID 10, and only while the hotfix
            // LieMoTiXing class reports IsFromMainUI; OnClickEnterButton clears that flag and
            // LieMoLightBtnState hides the circle again.
            if ((bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.LieMoTiXing", "IsFromMainUI") && activityData.activityVo.ID == 10)
            {
                mGuideEffect_Circle.Visibility = (activityData.activityVo.ID == 10) ? UIVisibility.HitTestInvisible : UIVisibility.Collapsed;
                mGuideEffect_Circle.Visibility = UIVisibility.HitTestInvisible;
            }
            GuideEffect_Circle = mWidgetComponent.FindWidgetByName("GuideEffect_Circle") as PELLAREX.PrefabWidget;
            GuideEffect_Circle2 = mWidgetComponent.FindWidgetByName("GuideEffect_Circle2") as PELLAREX.PrefabWidget;

            #region 定时活动
            //定时活动UI处理
            if (activityData.activityVo.ID == 18)
            {
                // Only the view for activity ID 18 looks up this panel, so CanvasPanel_DingShi
                // stays null for every other ID; its icon takes the config's Frame sprite and the
                // panel starts Hidden.
                CanvasPanel_DingShi = mWidgetComponent.FindWidgetByName("CanvasPanel_DingShi") as PELLAREX.CanvasPanel;
                PELLAREX.TMImage ActivityIcon = mWidgetComponent.FindWidgetByName("TMImage_224") as PELLAREX.TMImage;
                ActivityIcon.SetSprite(activityData.activityVo.Frame);
                CanvasPanel_DingShi.Visibility = PELLAREX.UIVisibility.Hidden;
            }
            #endregion

            RedDotModule redDotMgr = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redDotMgr != null)
            {
                //如果当前阶级这个功能还没有开启，就先注册
                redDotMgr.RegRedDotEvent((RedDotId)(100050 + activityData.code), HandlerRedDot, true);
            }

            mActivityPointProgress = mWidgetComponent.FindWidgetByName("TMImage_progress") as TMImage;
            // Runs once here so the progress tint, EffecState and count text are set before the
            // first UpdateUI; later runs come from the RefreshActivityPointAward event.
            RefreshActivityPointAward();

            mCanvasPanelOutput = mWidgetComponent.FindWidgetByName("LeiXing") as CanvasPanel;
            mImgOutput = mWidgetComponent.FindWidgetByName("DiscountTMImage_1") as PELLAREX.TMImage;
            mTextOutput = mWidgetComponent.FindWidgetByName("DiscountTextBlock_1") as PELLAREX.TextBlock;
            mTextOutput.text = "";
            // The output badge starts with empty text and hidden.
            mCanvasPanelOutput.SetVisibility(false);

            // Observers are registered last, after every widget their handlers touch has been
            // found.
            AddListener();
        }

        /// <summary>
        /// Any DefaultEventObject hides the guide circle, but only on the view for activity ID 10;
        /// other event object types are ignored.
        /// </summary>
        public void LieMoLightBtnState(EventObject objEvent)
        {
            var _objEvent = objEvent as DefaultEventObject;
            if (_objEvent != null && activityData.activityVo.ID == 10)
            {
               mGuideEffect_Circle.SetVisibility(false);
            }
        }

        public void SetGuideEffectActive(int activityID)
        {
            // The view whose ID matches shows the circle panel and the second guide effect while
            // hiding the first; every other view shows the first guide effect.
            if (activityData.activityVo.ID == activityID)
            {
                mGuideEffect_Circle.SetVisibility(true);
                GuideEffect_Circle.SetVisibility(false);
                GuideEffect_Circle2.SetVisibility(true);
            }
            else
            {
                GuideEffect_Circle.SetVisibility(true);
            }
        }

        /// <summary>
        /// 定时活动 UI更新
        /// </summary>
        public void HuoDongRiLiUpdate(EventObject objEvent)
        {
            // Only the view for activity ID 18 reacts; the event's first parameter is expected to
            // be the updated ActivityVO.
            if (activityData.activityVo.ID == 18)
            {
                var _objEvent = objEvent as DefaultEventObject;
                if (_objEvent != null)
                {
                    ActivityVO argActivityVO = _objEvent.Param[0] as ActivityVO;
                    if (argActivityVO != null)
                    {
                        mLevelLimitTextBlock.text = argActivityVO.ActivityName + Global.GetLang("STR_111029");
                        mLevelLimitTextBlock.Visibility = UIVisibility.HitTestInvisible;
                        mLevelLimitTextBlock.SetColor(Super.GREEN_COLOR);
                        // Inside the activity or its entry window the timed effect plays;
                        // otherwise the level text is cleared and the effect hidden.
                        if (argActivityVO.IsInActivityTime() || argActivityVO.IsInEnterTime())
                        {
                            mLevelLimitTextBlock.text = argActivityVO.ActivityName + Global.GetLang("STR_111029");
                            mLevelLimitTextBlock.SetColor(Super.GREEN_COLOR);
                            mDingShiEffect.SetVisibility(true);
                        }
                        else
                        {
                            mLevelLimitTextBlock.text = Global.GetLang("");
                            mDingShiEffect.SetVisibility(false);
                        }
                    }
                    else
                    {
                        mLevelLimitTextBlock.text = Global.GetLang("");
                        mDingShiEffect.SetVisibility(false);
                    }

                    // Progress here uses the event's activity ID, not this view's. The fraction
                    // current points over MaxActivityPoint goes to SetProgress, so 30 of 100 gives
                    // 0.3. Without award data the progress image is Hidden.
                    ActivityPointVO apVO = argActivityVO != null ? ConfigVO<ActivityPointVO>.Instance.GetData(argActivityVO.ID) : null;
                    if (apVO != null)
                    {
                        ActivityPointAwardModule apAM = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
                        ActivationItemData item = apAM.GetActivationItemData(argActivityVO.ID);
                        ActivityPointVO dataSource = ConfigVO<ActivityPointVO>.Instance.GetData(argActivityVO.ID);
                        int passValue = 0;
                        int targetValue = apVO.MaxActivityPoint;
                        if (item != null && dataSource != null)
                        {
                            passValue = item.GetCurPoint();
                            targetValue = dataSource.MaxActivityPoint;
                            mActivityPointProgress.Visibility = UIVisibility.HitTestInvisible;
                            SetProgress((float)passValue / targetValue);
                        }
                        else
                        {
                            mActivityPointProgress.Visibility = UIVisibility.Hidden;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据活动状态刷新锁、遮罩、完成标记和特效
        /// </summary>
        public void RefreshState(ActivityItemBaseData.EffectState state)
        {
            // Each state maps to one overlay: mLockImage for NoOpen, mImgLock for NotReady,
            // m_imgWanCheng for Finish, and the gray mask for every state except Active.
            mLockImage.SetVisibility(state == ActivityItemBaseData.EffectState.NoOpen, true);
            mMapMask.SetVisibility(state != ActivityItemBaseData.EffectState.Active);
            mImgLock.SetVisibility(state == ActivityItemBaseData.EffectState.NotReady);
            m_imgWanCheng.SetVisibility(state == ActivityItemBaseData.EffectState.Finish);

            bool notActive = state == ActivityItemBaseData.EffectState.Finish
                || state == ActivityItemBaseData.EffectState.NoOpen
                || state == ActivityItemBaseData.EffectState.NotReady;
            // Recommend and double badges are hidden for Finish, NoOpen and NotReady, which is why
            // UpdateUI calls this after setting them.
            if (notActive)
            {
                mTuiJian.SetVisibility(false);
                mShuangBei.SetVisibility(false);
            }

            // The entry effect is stopped and hidden first, so a repeated call does not leave an
            // old animation running.
            mJiYuanEffect.SetVisibility(false);
            mJiYuanEffect.PrefabStopUMGAnimationByName("weikaiAnimation");
            mJiYuanEffect.PrefabStopUMGAnimationByName("WanChengAnimation");

            bool noEffect = state == ActivityItemBaseData.EffectState.NoOpen
                || state == ActivityItemBaseData.EffectState.NotReady
                || activityData.lvEffect < 0;
            // The effect plays only when the state is none of NoOpen, NotReady or Finish, lvEffect
            // is not negative, the level matches and the ID is not 18. With lvShowEffect 1,
            // lvEffect 0 or 1 plays, while 2 or -1 does not.
            if (!noEffect && state != ActivityItemBaseData.EffectState.Finish
                && (activityData.lvEffect == 0 || lvShowEffect == activityData.lvEffect)
                && activityData.activityVo.ID != 18)
            {
                mJiYuanEffect.SetVisibility(true);
                mJiYuanEffect.PlayUMGAnimationByName("weikaiAnimation", 0f, -1, 0, 1f, false);
            }
        }

        /// <summary>
        /// 获取主显示按钮，避免新手引导时采用更改父控件样式，卡为由于太过费时故废弃
        /// </summary>
        /// <value>The T m button main.</value>
        public PELLAREX.TMButton TMButtonMain
        {
            get
            {
                return mEnterButton;
            }
        }

        /// <summary>
        /// 返回绑定数据
        /// </summary>
        /// <value>The activity data.</value>
        public ActivityItemBaseData ActivityData
        {
            get
            {
                return activityData;
            }
        }


        public void AddListener()
        {
            // Each observer added here has a matching removal in ClearListener, which Release
            // calls; both methods must list the same pairs.
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshActivityPointAward, EventRefresh);
            UIEventCenter.Instance.RegisterObserver(EventType.HuoDongRiLiUpdate, HuoDongRiLiUpdate);//活动日历活动状态更新消息
            UIEventCenter.Instance.RegisterObserver(EventType.LieMoLightBtnState, LieMoLightBtnState);//雷魔开关
        }

        public void ClearListener()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshActivityPointAward, EventRefresh);
            //定时活动
            UIEventCenter.Instance.UnRegisterObserver(EventType.HuoDongRiLiUpdate, HuoDongRiLiUpdate);//活动日历活动状态更新消息
            UIEventCenter.Instance.UnRegisterObserver(EventType.LieMoLightBtnState, LieMoLightBtnState);//雷魔开关
        }


        public override void UpdateUI()
        {
            // With IsLoopUpdate set the view redraws on every call; otherwise it redraws once per
            // raised IsFrameUpdteUI, which is cleared here so the next call returns early.
            if (!activityData.IsLoopUpdate && !activityData.IsFrameUpdteUI)
                return;
            activityData.IsFrameUpdteUI = false;

            // Position is set here directly instead of through the base UpdateUI.
            mWidgetComponent.localPosition = activityData.worldPosition;

            mRootCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
            mMapImage.SetSprite(activityData.mapImagePathFilename);
            //边框
            mFrameImage.SetSprite(activityData.imgFrame, false);
            mMapMask.SetSprite(activityData.mapImagePathFilename);
            mMapMask.SetVisibility(activityData.mapImageIsGray);
            //t名字
            mMapNameTextBlock.text = activityData.mapName;
            mTuiJian.Visibility = activityData.isRecommend ? UIVisibility.HitTestInvisible : PELLAREX.UIVisibility.Collapsed;
            //幻影塔 挂机 特殊处理
            mGuaJiPanel.Visibility = (activityData.activityVo.ID == 10) ? UIVisibility.HitTestInvisible : PELLAREX.UIVisibility.Collapsed;

            string showTxt = activityData.GetShowText();
            // An empty text collapses the level label; otherwise the label shows the text in the
            // state's color.
            if (showTxt == string.Empty)
            {
                mLevelLimitTextBlock.Visibility = UIVisibility.Collapsed;
            }
            else
            {
                mLevelLimitTextBlock.Visibility = UIVisibility.HitTestInvisible;
                mLevelLimitTextBlock.text = showTxt;
                mLevelLimitTextBlock.SetColor(activityData.GetTextColorByState());
            }
            // The double badge takes precedence: it is shown only for SJHJItemData in double mode,
            // which also hides the recommend badge.
            mShuangBei.SetVisibility(false);
            if (activityData is SJHJItemData && (activityData as SJHJItemData).IsInDouble)
            {
                mShuangBei.Visibility = UIVisibility.HitTestInvisible;
                mTuiJian.SetVisibility(false);
            }

            // RefreshState must come after the badge updates because non-active states hide the
            // badges again.
            RefreshState(activityData.EffecState); //进度条， 文字状态显示
            currentEffectState = activityData.EffecState;
        }


        public void OnClickEnterButton()
        {
            // Clears the hotfix IsFromMainUI flag before the callback, so views of activity ID 10
            // built afterwards skip the guide circle unless the flag is set again.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.LieMoTiXing", "SetIsFromMainUI", new object[] { false });

            if (OnClickEvent != null)
            {
                OnClickEvent(activityData);
            }
        }


        public void HandlerRedDot(int type, RedDotItem item)
        {
            // Only item.IsActive decides the red point; the type argument is not read.
            mRedPoint.Visibility = item.IsActive ? PELLAREX.UIVisibility.HitTestInvisible : PELLAREX.UIVisibility.Collapsed;
        }
        //刷新活动进度
        public void RefreshActivityPointAward()
        {
            // Without the award module, the progress tint and EffecState keep their previous
            // values; the count text below is still refreshed.
            ActivityPointAwardModule apAM = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
            if (apAM != null)
            {
                ActivationItemData item = apAM.GetActivationItemData(activityData.activityVo.ID);
                ActivityPointVO dataSource = ConfigVO<ActivityPointVO>.Instance.GetData(activityData.activityVo.ID);
                if (item == null || dataSource == null)
                {
                    mActivityPointProgress.Visibility = UIVisibility.Hidden;
                }
                else
                {
                    mActivityPointProgress.Visibility = UIVisibility.HitTestInvisible;
                    // The tint uses finished times over ActivityTime, so 2 of 4 gives 0.5, which
                    // SetProgress maps to 0.5.
                    SetProgress((float)item.ActFinishedTimes / dataSource.ActivityTime);
                }
                // EffecState is chosen in order: condition not reached gives NoOpen, finished with
                // ShowCompleted gives Finish, inside activity time gives Active, anything else
                // NotReady. A finished activity with ShowCompleted false falls through to the time
                // check.
                if (activityData.activityVo.GetState(false) == DailyActivityState.ConditionNotReached)
                {
                    activityData.EffecState = ActivityItemBaseData.EffectState.NoOpen;
                }
                else if (activityData.activityVo.GetState(false) == DailyActivityState.IsFinish && activityData.activityVo.ShowCompleted)
                {
                    activityData.EffecState = ActivityItemBaseData.EffectState.Finish;
                }
                else if (activityData.activityVo.IsInActivityTime())
                {
                    activityData.EffecState = ActivityItemBaseData.EffectState.Active;
                }
                else
                {
                    activityData.EffecState = ActivityItemBaseData.EffectState.NotReady;
                }
            }
            int TimeID = activityData.activityVo.TimesID;
            int maxCount = 1;

            //pb协议中，暂时无活动完成次数，故客户端根据活动类型自行获取
            int pass = 0;
            // isShow becomes false only in the TimesID <= 0 or ID 14 branch, which hides the count
            // row and leaves maxCount at 1 and pass at 0.
            bool isShow = true;
            if (activityData.activityVo.ID == 2)//采集水晶
            {
                maxCount = UnifiedConfig.SpecialPara.GetIntData("CrystalGetNumber");
                // Here pass is the remaining count: the configured total minus CaiJi_Times.
                pass = maxCount - SJHJHotfixGameInterface.CaiJi_Times;
            }
            else if (activityData.activityVo.ID == 5)//个人副本
            {
                maxCount = PersonalFuBenHotfixGameInterface.AllEnterNum();
                pass = PersonalFuBenHotfixGameInterface.AlreadyEnterNum();
            }
            else if (activityData.activityVo.ID == 11)//跑环任务
            {
                // CanDoPaoHuanTask fills pass and maxCount through its out parameters.
                LeaderTaskDataHelper.CanDoPaoHuanTask(6, out pass, out maxCount);
            }
            else if (activityData.activityVo.ID == 25)//腰牌沙场
            {
                if (IsEmpirePatrolRedDot())
                {
                    // This only turns the red point on; HandlerRedDot is what turns it off.
                    mRedPoint.SetVisibility(true);
                }
                maxCount = UnifiedConfig.SpecialPara.GetIntData("DGXF_FineAward");
                pass = maxCount - Global.Data.roleData.empirePatrolData.EmpirePatrolTimes;
                // pass is clamped at 0 so the displayed used count, maxCount minus pass, never
                // exceeds maxCount.
                if (pass <= 0)
                    pass = 0;
            }
            else if (activityData.activityVo.ID == 12) //竞技场
            {
                maxCount = activityData.activityVo.ActivityTime;
                int arenaChallengeCounts = Global.Data.roleData.ArenaServerData.ChallengeTimes;
                // Remaining arena challenges, never below 0.
                pass = Mathf.Max(0, maxCount - arenaChallengeCounts);
            }
            else if (activityData.activityVo.ID == 8) //精英副本
            {
                maxCount = activityData.activityVo.ActivityTime;

                FuBenData fbd = Global.GetFuBenData(TimeID);
                int count = 0;
                if (fbd != null)
                {
                    count = fbd.FinishNum;
                }
                //minus
                pass = maxCount - count;
                // pass is the remaining run count, so ActivityTime 3 and FinishNum 1 give 2; a
                // missing FuBenData counts as 0 finished.
                if (pass < 0)
                    pass = 0;
            }
            else if (TimeID <= 0 || activityData.activityVo.ID == 14)
            {
                isShow = false;
            }
            else
            {
                maxCount = activityData.activityVo.ActivityTime;
                int finishTime = Global.GetFuBenResAwardNum(TimeID);
                pass = maxCount - finishTime;
            }
            mHorizontalBoxProgress.SetVisibility(isShow);
            bool is_over = false;
            // IDs 8 and 25 hold remaining runs in pass, so the text shows used/max: maxCount 3 and
            // pass 2 print 1/3, turning red only at 3/3. Other IDs print pass/max directly, so 2
            // of 3 personal entries prints 2/3, red at 3/3.
            if (activityData.activityVo.ID == 8 || activityData.activityVo.ID == 25)
            {
                mTextProgress.text = string.Format("{0}/{1}", Global.ToString_Region(maxCount - pass), Global.ToString_Region(maxCount));
                is_over = maxCount - pass >= maxCount;
            }
            else
            {
                mTextProgress.text = string.Format("{0}/{1}", Global.ToString_Region(pass), Global.ToString_Region(maxCount));
                is_over = pass >= maxCount;
            }
            mTextProgress.SetColor(is_over ? Super.RED_COLOR : Super.GREEN_COLOR);

            if (activityData.activityVo.ID == 7 ||
                activityData.activityVo.ID == 45 ||
                activityData.activityVo.ID == 46)
            {
                //是否在世界boss的出生时间
                int time = WorldBossHotfixGameInterface.GetBelongTimeByActivityID(activityData.activityVo.ID);
                // For IDs 7, 45 and 46 the count text is replaced by the time value and the row is
                // forced visible; a positive time is green, zero is red, and a negative one keeps
                // the color set above.
                if (time > 0) mTextProgress.SetColor(Super.GREEN_COLOR);
                if (time == 0) mTextProgress.SetColor(Super.RED_COLOR);
                TextBlock_CiShu_1.text = Global.GetLang("STR_111030");
                mTextProgress.text = Global.ToString_Region(time);
                mHorizontalBoxProgress.SetVisibility(true);
            }
        }

        //判断是否帝国巡逻有奖励可以领取
        public bool IsEmpirePatrolRedDot()
        {
            //为领取则红点
            if (DiGuoXunLuoGameInterface.IsCanLingQu())
            {
                return true;
            }
            return false;
        }

        //设置
        public void SetProgress(float origin)
        {
            // Maps a 0 to 1 fraction onto 0.2 to 0.8 for the Alpha material parameter: 0 gives
            // 0.2, 0.5 gives 0.5, 1 gives 0.8. Inputs outside 0 to 1 are not clamped.
            float min = 0.2f;
            float max = 0.8f;
            float final = origin * (max - min) + min;
            mActivityPointProgress.SetMaterialProperty("Alpha", final);
        }

        public void EventRefresh(EventObject objEvent)
        {
            // The event object is not read; every RefreshActivityPointAward event reruns the full
            // refresh.
            RefreshActivityPointAward();
        }

        public override void Release()
        {
            // The red dot is unregistered with the same id sum as in the constructor. base.Release
            // then clears the widget component and data references, and ClearListener runs last.
            RedDotModule redDotMgr = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redDotMgr != null)
            {
                redDotMgr.UnRegRedDotItem((RedDotId)(100050 + activityData.code), HandlerRedDot, true);
            }
            base.Release();
            mRootCanvasPanel = null;
            mEnterButton = null;
            mMapImage = null;
            mMapMask = null;
            mMapNameTextBlock = null;
            mLevelLimitTextBlock = null;
            ClearListener();
        }
    }
}
