/*
 * Runs the main-screen function bar: a two-page row of top system icons, the era (JiYuan) panel
 * and countdown, a rotating timed-activity icon, and bag, escort, carry and award-record buttons.
 * OnOpen looks up widgets by name and subscribes to UI events. OnSwitchScene resets the shared
 * state and repeats the same setup for each entered scene. InitTopIcons rebuilds the top row from
 * FunctionIconsModule's two page lists, folding grouped entries into parents, reusing pooled
 * MainUIIconWidget objects and tracking every delayed reveal in listTopIconTimer. OnUpdate runs
 * the per-frame work, and static members let other code reach the live view.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;

using ZalbeRia;
using PELLAREX;
using AldaRix.Audio;
using SJHJHotfixGameInterface = AldaRix.GameLogic.SJHJHotfixGameInterface;
using ShiLiHotfixGameInterface = AldaRix.GameLogic.ShiLiHotfixGameInterface;
using DateTimeHotfixGameInterface = System.DateTime;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// Most fields are public and are reset in OnSwitchScene as well as set in OnOpen. Any new
    /// piece of state must be reset there too, or it will carry over from one scene to the next.
    /// </summary>
    public class FunctionIconView : UIView
    {
        public TMButton Img_RightSwitch;
        public CanvasPanel Cp_RightPanel;
        /// <summary>
        /// Holds two grids. Index 0 takes icons whose column is 0 in GetMainUIIconWidget and index
        /// 1 takes the rest. SetCpTopPanelPos always keeps grid 1 280 units left of grid 0.
        /// </summary>
        public CanvasPanel[] Cp_TopPanel;
        public CanvasPanel TopPanel;
        // 按钮是否外移
        public bool ButtonMove = false;
        public TMButton MoxiIcon = null;
        public CanvasPanel m_EraTime_Panel;
        public TMTextBlock m_TMText_EraTime;
        /// <summary>
        /// Millisecond timestamp for the next era-countdown refresh. 0 means "not started", and
        /// OnUpdate then seeds it from the current time.
        /// </summary>
        public int nextFramUpdateTick;        // 下一帧更新数据点

        /// <summary>
        /// Dirty flag set by SetBagRedDot and consumed by ToSetBagRedDot in the next OnUpdate.
        /// Several red-dot events in one frame therefore cost a single recompute.
        /// </summary>
        private bool isSetBagRedDotUpdate = false;
        public TMImage TMImage_HongDian;
        public PrefabWidget BeiBaoIcon;

        /// <summary>
        /// While true, OnEraSetOpenTimeUpdateUIEvent keeps the era panel hidden even when time
        /// remains. ForceHideEraPanel sets and clears it, and a scene switch clears it.
        /// </summary>
        public bool m_bForceHideEra = false;

        public TMImage mStartFlyPoint;
        public TMImage EndFlyPointSmartMap;
        public TMButton TMButton_187;
        public TMImage mtaskGetWay;
        public TMImage TMImage_1;
        public CanvasPanel CanvasPanel_JiYuan;
        public TMTextBlock m_JiYuanName;
        public TMImage m_JiYuanIcon;

        public PrefabWidget m_JiYuanEffect;
        /// <summary>
        /// Static, so it is shared by every instance and read by the static
        /// SystemIDGetPrefabWidget. It is keyed by system ID. Within this class it is only read and
        /// cleared (in InitTopIcons and OnSwitchScene).
        /// </summary>
        public static Dictionary<int, PrefabWidget> topIconPrefabDic = new Dictionary<int, PrefabWidget>();
        /// <summary>
        /// Maps a parent system ID to the entries grouped under it. HandleParentIconNode rebuilds
        /// it for the page being shown.
        /// </summary>
        public Dictionary<int, List<SystemUIVO>> topIconParentNodesDic = new Dictionary<int, List<SystemUIVO>>();
        /// <summary>
        /// Maps a parent system ID to the index of the child entry it is currently showing.
        /// TopIconParentNodesUpdate advances it, and TopIconLeftTimeRefresh reads it to route
        /// countdown text to the parent icon.
        /// </summary>
        public Dictionary<int, int> topIconParentAnimDic = new Dictionary<int, int>();
        /// <summary>
        /// Filled by FunctionIconsModule.GetSystemEntries together with mSecondPageList.
        /// HandleParentIconNode then edits whichever list is being displayed in place.
        /// </summary>
        public List<SystemUIVO> mFirstPageList = new List<SystemUIVO>();
        public List<SystemUIVO> mSecondPageList = new List<SystemUIVO>();

        /// <summary>
        /// Horizontal step per icon slot. It is negative, so later slots sit further left. For
        /// example, slot 3 lands at x = -210, or at -110 when the +100 offset in InitTopIcons
        /// applies.
        /// </summary>
        public float IconPos = -70;

        public ActivityDingShiIcon mDingShiIcon;
        /// <summary>
        /// Decided once in OnOpen. RefreshNewServerRank clears it when the countdown expires.
        /// </summary>
        public bool bIsNewServerRankOpen = false;
        public DateTime NewServerRankEndTime;
        /// <summary>
        /// Startup-relative seconds of the last rank refresh. RefreshNewServerRank uses it to run
        /// at most about once per second.
        /// </summary>
        public float mStartTime = 0;
        public CanvasPanel CanvasPanel_HuoDong;
        public bool mIsShowingHuoDongList = false;
        /// <summary>
        /// Every activity carrying the Forecast category. SubRefreshShowListOne filters these one
        /// entry per call.
        /// </summary>
        public List<ActivityVO> mTickActivityVOList = new List<ActivityVO>();
        /// <summary>
        /// Activities that passed the filters in the current scan pass. Once a pass completes, the
        /// list is sorted and its first entry drives mDingShiIcon.
        /// </summary>
        public List<ActivityVO> mShowActivityVOList = new List<ActivityVO>();

        /// <summary>
        /// Cursor into mTickActivityVOList. A value of 0 starts a new pass and clears
        /// mShowActivityVOList. A value equal to Count means a pass has just finished.
        /// </summary>
        public int mActivityVOCheckIndex = 0;
        /// <summary>
        /// A threshold in seconds read from the "ShowActivty" config. An activity that is not yet
        /// reachable is listed only if it opens within this many seconds.
        /// </summary>
        public int ShowActivty = 0;

        /// <summary>
        /// Scene UI classes in which OnUpdate hides the timed-activity icon.
        /// </summary>
        public List<int> ListBlackSceneUIClass = new List<int>()
        {
            (int)MapGameMode.BenDiZhanChang,
            (int) MapGameMode.ShiJieZhiZhu
        };
        public PELLAREX.TMButton TMButton_250;
        public PELLAREX.TMImage TMImageRed;

        public TMTextBlock mMoxiText;
        public TMImage mMoxiRedDot;
        public TMImage mBagRedDot;
        public TMButton BtnEscort;
        public TMImage ImgEscort;
        public TMImage ReddotEscort;
        public TMButton BtnCarry;
        public TMButton Button_AwardRecord;
        public PrefabWidget mAwardRecordEffect;
        public FunctionIconsModule mFunctionModule;
        public bool topIconTimeIsUpdate;

        public ZalbeRia.GameObject mSelectRedBlob = null;
        public ZalbeRia.GameObject mSelectRedBlobXing = null;

        /// <summary>
        /// Paired with mUIInitTime as a countdown for the target-marker effects.
        /// UpdateBossFirstEnmityAI arms it, and OnUpdate destroys the effects when it runs out.
        /// </summary>
        public bool IsDestroy = false;

        public float mUIInitTime = 0;

        /// <summary>
        /// Base x for the top grids. It is 6 by default, 12 when the JiYuan panel is hidden, and
        /// -132 on the shifted special maps. InitTopIcons adds 45 when there is no second page.
        /// </summary>
        public int Cp_TopPanelslotPosition = 6;

        /// <summary>
        /// One-shot timer that flips page 2 back to page 1 after AutoSwitch seconds. It is disposed
        /// before any replacement so that at most one is pending.
        /// </summary>
        public DispatcherTimer mDelayCloseTicker;

        /// <summary>
        /// Only ever 1 or 2. QieYe flips it, and InitTopIcons uses it to pick the page list and the
        /// intro animation.
        /// </summary>
        public int currentPage = 1;

        /// <summary>
        /// Seconds before page 2 returns to page 1. The literal 5 is replaced from config in OnOpen
        /// and OnSwitchScene.
        /// </summary>
        public int AutoSwitch = 5;

        /// <summary>
        /// Setup order matters. The layout must be loaded before any GetWidgetByName call. The era
        /// name and icon widgets must exist before OnEraOnChangeUIEvent(null). ShowTopIcon must run
        /// before InitTopIcons, because it sets the grid base, ButtonMove and grid visibility that
        /// InitTopIcons reads.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/MainUI/FunctionIcon/FunctionIconView", true, false);
            AddToViewport();

            Img_RightSwitch = mMainWindow.GetWidgetByName("TMImage_RightSwitch") as TMButton;
            TopPanel = mMainWindow.GetWidgetByName("TopPanel") as CanvasPanel;
            Cp_RightPanel = mMainWindow.GetWidgetByName("CanvasRightGrid") as CanvasPanel;
            Cp_TopPanel = new CanvasPanel[2];
            Cp_TopPanel[0] = mMainWindow.GetWidgetByName("CanvasTopGrid") as CanvasPanel;
            // Clearing the designer children leaves the grids holding only the pooled
            // MainUIIconWidget instances added by GetMainUIIconWidget.
            Cp_TopPanel[0].ClearChildren();
            Cp_TopPanel[1] = mMainWindow.GetWidgetByName("CanvasTopGrid_1") as CanvasPanel;
            Cp_TopPanel[1].ClearChildren();

            TMImage_HongDian = mMainWindow.GetWidgetByName("TMImage_HongDian") as TMImage;
            
            mFunctionModule = ModuleManager.Instance.GetUILogic<FunctionIconsModule>();
            
            MapGameMode mapType = MapGameModeUtil.GetMapSceneUIClass(-1);
            BeiBaoIcon = mMainWindow.GetWidgetByName("FuctionIconItem_2") as PrefabWidget;
            // The bag icon is optional. When it is absent, mBagRedDot stays null and
            // ToSetBagRedDot skips the update.
            if(BeiBaoIcon)
            {
                mBagRedDot = BeiBaoIcon.GetWidgetByName("TMImage_Tip") as TMImage;
                InitBeiBaoIcon(BeiBaoIcon);
                // A TouXian red-dot change only marks the bag dot dirty. The actual recompute
                // happens in the next OnUpdate.
                RegRedDotEvent(RedDotId.TouXian, (type, redDotItem) => { SetBagRedDot(null); }, mapType == MapGameMode.Normal);
            }
            
            m_EraTime_Panel = mMainWindow.GetWidgetByName("EraTime_Panel") as CanvasPanel;
            m_EraTime_Panel.SetVisibility(false);
            
            PrefabWidget m_ShengJiAni = mMainWindow.GetWidgetByName("CommomShengJi_Effect") as PrefabWidget;
            if (m_ShengJiAni != null)
            {
                (m_ShengJiAni.GetWidgetByName("ShengJiEffect") as CanvasPanel).SetVisibility(true);
            }

            m_TMText_EraTime = mMainWindow.GetWidgetByName("TMText_EraTime") as TMTextBlock;

            Img_RightSwitch.OnClick = OnClickRightSwitch;
            RegRedDotEvent(RedDotId.MainTip, (s, e) =>
            {
                if (TMImage_HongDian)
                    TMImage_HongDian.SetVisibility(e.IsActive);
            }, mapType == MapGameMode.Normal);

            var isKuaFuNormalMap = Global.IsKuaFuNormalMap(-1);
            // Outside Normal scenes and cross-server normal maps, the shared IsTopIconShrinking
            // flag in LocalData is reset to false.
            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.Normal && !isKuaFuNormalMap)
                GameInstance.LocalData.IsTopIconShrinking = false;

            // Several unrelated events are routed to InitTopIcons, which rebuilds the whole top
            // row from the module's current lists.
            RegisterUIEvent((int)EventType.SYSTEM_OPEN_PAIMAIHANG, InitTopIcons);
            RegisterUIEvent((int)EventType.EraSetOpenTimeUpdateUI, OnEraSetOpenTimeUpdateUIEvent);
            RegisterUIEvent((int)EventType.EraOnChange, OnEraOnChangeUIEvent);
            
            RegisterUIEvent((int)EventType.InitSystemTopIcons, InitTopIcons);
            RegisterUIEvent(EventType.JuanXianRedDotDetection, SetBagRedDot);
            RegisterUIEvent((int)EventType.InitSystemTopIconsQieYe, QieYe);
            RegisterUIEvent((int)EventType.BossRankAndTaskTop, NotifyTopPanel);
            RegisterUIEvent((int)EventType.KuaTianEvent, InitTopIcons);
            RegisterUIEvent((int)EventType.AwardRecord, AwardRecordChange);
            RegisterUIEvent((int)EventType.AwardRecordEffect, AwardRecordChangeEffect);
            
            
            mStartFlyPoint = mMainWindow.GetWidgetByName("StartFlyPoint") as TMImage;
            EndFlyPointSmartMap = mMainWindow.GetWidgetByName("EndFlyPointSmartMap") as TMImage;
            TMButton_187 = mMainWindow.GetWidgetByName("TMButton_187") as TMButton;
            mtaskGetWay = mMainWindow.GetWidgetByName("taskGetWay") as TMImage;
            TMImage_1 = mMainWindow.GetWidgetByName("TMImage_1") as TMImage;
            CanvasPanel_JiYuan = mMainWindow.GetWidgetByName("CanvasPanel_JiYuan") as CanvasPanel;
            RegRedDotEvent(RedDotId.Era, (type, redDotItem) => { TMImage_1.SetVisibility(redDotItem.IsActive); }, true);
            m_JiYuanName = mMainWindow.GetWidgetByName("TMTextBlock_name") as TMTextBlock;
            m_JiYuanIcon = mMainWindow.GetWidgetByName("TMImage_149") as TMImage;
            // Called with null to fill in the current era name and icon straight away, rather than
            // waiting for the first change event.
            OnEraOnChangeUIEvent(null);
            m_JiYuanEffect = mMainWindow.GetWidgetByName("Common_JieSuo") as PrefabWidget;
            m_JiYuanEffect.SetVisibility(false);
            
            TMButton_250 = mMainWindow.GetWidgetByName("TMButton_250") as TMButton;
            TMImageRed = mMainWindow.GetWidgetByName("TMImageRed") as TMImage;


            TMButton_250.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_JiaoBiao2_png");
            AutoSwitch = UnifiedConfig.SpecialPara.GetIntData("AutoSwitch");
            // Page toggle button. It clears IsTopIconShrinking, flips the page, and cancels any
            // pending auto-return. If the flip landed on page 2, it schedules a one-shot QieYe
            // after AutoSwitch seconds that takes the row back to page 1.
            TMButton_250.OnClick = () =>
            {
                GameInstance.LocalData.IsTopIconShrinking = false;
                QieYe(null);
                // Disposing first means repeated clicks cannot stack several return timers that
                // would each flip the page again.
                if (mDelayCloseTicker != null)
                {
                    mDelayCloseTicker.Dispose();
                    mDelayCloseTicker = null;
                }
                if (currentPage == 2)
                {
                    mDelayCloseTicker = UIHelper.DelayInvokeOnlyOnce(AutoSwitch, (s, e) =>
                    {
                        QieYe(null);
                    });
                }

                // The cue is chosen after the flip: the "Open" cue when the row is now on page 1,
                // and the "Close" cue when it is on page 2.
                TMAudioManager.PlayCue2D(currentPage == 1 ? "UI_Button_Open" : "UI_Button_Close");
            };

            CanvasPanel_HuoDong = mMainWindow.GetWidgetByName("CanvasPanel_HuoDong") as CanvasPanel;
            // The icon wrapper must exist before the first OnUpdate, which calls mDingShiIcon
            // every frame.
            InitDingShiHuoDong();
            InitTickActivityVOList();

            RegisterUIEvent(EventType.ShowMainUIHuoDongIcon, ShowMainUIDingShiHuoDong);
            RegisterUIEvent(EventType.SCChangeTargetMark, UpdateBossFirstEnmityAI);
            RegisterUIEvent(EventType.SystemOpenMsg, SystemOpenMsg);
            RegisterUIEvent(EventType.EraMainIconShowEffect, OnEraMainIconShowEffectUIEvent);

            RegisterUIEvent(EventType.GongnengJiesuo, SetGongnengIconInfo);

            RegisterUIEvent(EventType.TopIconLeftTimeRefresh, TopIconLeftTimeRefresh);
            RegisterUIEvent(EventType.TopHuiLiuIconLeftTimeRefresh, TopIconLeftTimeRefresh);
            RegisterUIEvent(EventType.TopIconNameRefresh, TopIconNameRefresh);
            RegisterUIEvent(EventType.AddLeaveBtnRefreshRightIcon, OnAddLeaveBtnRefreshRightIcon);
            RegisterUIEvent(EventType.LegionCarryShowButton,LegionCarryShowButton);
            RegisterUIEvent(EventType.EscortShowButton,EscortShowButton);
            RegisterUIEvent(EventType.EscortHP,EscortRefresh);
            RegisterUIEvent(EventType.CumulativeLoginAwardViewRefresh, OnCumulativeLoginAwardViewRefresh);
            RegisterUIEvent(EventType.SetMainUIDingShiWidgetVisibility, SetMainUIDingShiWidgetVisibilityFunc);
            RegisterUIEvent(EventType.MoxiAllGotAndClose, UpdateMoxiIcon);
            RegisterUIEvent(EventType.RefreshMxEntryIcon, UpdateMoxiIcon);
            RegisterUIEvent(EventType.CompleteTask, OnCompleteTask);
            RegisterUIEvent(EventType.ChangeTopIconEffcet, SetTopIconIconSpritePrefabRefresh);
            // Both the Normal scene class and cross-server normal maps count as "show", matching
            // the era-panel test in OnEraSetOpenTimeUpdateUIEvent.
            ShowTopIcon(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal || Global.IsKuaFuNormalMap());
            InitTopIcons();
            SetSpecialMapJiYuanPanel();
            
            TMButton_187.OnClick = () =>
            {
                if (SystemOpen.IsGongNengOpend(SystemOpenID.Era))
                {
                    Global.ShowSystemUI(103, null, -1, 2);
                }
            };
            
            // This runs after InitTopIcons, which may have shown the page button. Hiding it here
            // keeps it off in ShiJieZhiZhu scenes.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShiJieZhiZhu)
            {
                TMButton_250.SetVisibility(false, false, true);
                TMImageRed.SetVisibility(false);
            }

            MoxiIcon = mMainWindow.GetWidgetByName("TMButton_MXXS") as TMButton;
            MoxiIcon.OnClick = () =>
            {
                MoXiMainUIView.Open(null);
            };
            mMoxiRedDot = mMainWindow.GetWidgetByName("TMImage_RedDot") as TMImage;
            mMoxiRedDot.SetVisibility(false);
            mMoxiText = mMainWindow.GetWidgetByName("TMTextBlock_1") as TMTextBlock;
            mMoxiText.text = "";
            RegRedDotEvent(RedDotId.Moxi, (s, e) =>
            {
                mMoxiRedDot.SetVisibility(e.IsActive);
            }, true);
            // Sets the Moxi icon's initial visibility and progress text. The red dot itself comes
            // from the Moxi red-dot registration above.
            UpdateMoxiIcon(null);
            MoXiMainModule.RefreshIconRedPoint();

            BtnEscort = mMainWindow.GetWidgetByName("TMButton_Yayun") as TMButton;
            ImgEscort = mMainWindow.GetWidgetByName("TMImage_5") as TMImage;
            ReddotEscort = mMainWindow.GetWidgetByName("Red_YaYun") as TMImage;
            BtnCarry = mMainWindow.GetWidgetByName("TMButton_ZYZD") as TMButton;
            // Escort and carry buttons start hidden. They appear only when EscortShowButton or
            // LegionCarryShowButton receives a true parameter.
            BtnEscort.SetVisibility(false,false,true);
            BtnCarry.SetVisibility(false,false,true);
            InitLegionCarry();

            Button_AwardRecord = mMainWindow.GetWidgetByName("DiXiaCheng_JiangLiBtn") as TMButton;
            Button_AwardRecord.SetVisibility(FunctionIconsModule.IsShowAwardRecordIcon(), false, true);
            Button_AwardRecord.OnClick = () =>
            {
                UnderCityModule.Request_UnderCityAwardInfo(FunctionIconsModule.AwardRecordActivityID);
            };
            mAwardRecordEffect = mMainWindow.GetWidgetByName("CommonAnNiuTiShi03_1") as PrefabWidget;
            mAwardRecordEffect.SetVisibility(false);

            // Works out when the new-server rank countdown ends. It finds the index of the
            // ServerOpenDay entry in FixedTriggerCondition and uses the FixedTimeParameters value
            // at that same index as a day offset.
            bIsNewServerRankOpen = SystemOpen.IsGongNengOpend(SystemOpenID.NewServerRank, false, false);
            mStartTime = Time.secondSinceStartup;
            int addDay = 0;
            if (bIsNewServerRankOpen)
            {
                // The same id, 124, is used as the system ID in RefreshNewServerRank's countdown
                // lookup and removal.
                var OpenVO = ConfigVO<SystemOpenVO>.Instance.GetData(124);
                if (OpenVO != null)
                {
                    if (OpenVO.FixedTriggerCondition(false) != null)
                    {
                        for (int i = 0; i < OpenVO.FixedTriggerCondition(false).Length; i++)
                        {
                            if (OpenVO.FixedTriggerCondition(false)[i] == (int)FixedTriggerCondition.ServerOpenDay)
                            {
                                if (OpenVO.FixedTimeParameters(false) != null && OpenVO.FixedTimeParameters(false).Length > i)
                                {
                                    addDay = OpenVO.FixedTimeParameters(false)[i];
                                }
                                // The loop stops at the first ServerOpenDay match even if no
                                // parameter exists at that index. In that case addDay stays 0.
                                break;
                            }
                        }
                    }
                }
                // Takes the server start date at midnight, adds addDay days, then adds 5 hours. A
                // start of 14:30 on day D with addDay 7 gives 05:00 on day D+7. DateTime.Parse
                // throws if KaiFuStartDay is not a parseable date.
                NewServerRankEndTime = DateTime.Parse(Global.Data.roleData.KaiFuStartDay).Date.AddDays(addDay).AddHours(5);
            }
            
        }

        /// <summary>
        /// Runs only when the view is opened into a scene. It resets nearly all state to its OnOpen
        /// defaults and then repeats OnOpen's setup calls, without reloading the layout or
        /// registering events again.
        /// </summary>
        protected override void OnSwitchScene(bool isOpen, params object[] parameters)
        {
            if (!isOpen) return;
            if (Button_AwardRecord)
            {
                Button_AwardRecord.SetVisibility(FunctionIconsModule.IsShowAwardRecordIcon(), false, true);
            }
            
            ButtonMove = false;
            nextFramUpdateTick = 0;
            m_bForceHideEra = false;

            // Pending reveal and rotation timers are disposed before the dictionaries are cleared,
            // so their callbacks cannot fire on icons from the previous scene.
            if (listTopIconTimer.Count > 0)
            {
                for (int i = 0; i < listTopIconTimer.Count; i++)
                {
                    listTopIconTimer[i].Dispose();
                }
                listTopIconTimer.Clear();
            }
            // topIconPrefabDic is static, so this clears it for every reader, including
            // SystemIDGetPrefabWidget.
            topIconPrefabDic.Clear();
            topIconParentNodesDic.Clear();
            topIconParentAnimDic.Clear();
            IconPos = -70f;

            mFirstPageList.Clear();
            mSecondPageList.Clear();

            topIconTimeIsUpdate = false;
            lastChangeTopIconTime = 0f;
            currentPage = 1;
            if (mDelayCloseTicker != null)
            {
                mDelayCloseTicker.Dispose();
                mDelayCloseTicker = null;
            }
            AutoSwitch = 5;
            // Restores the default layout: grid 0 at x 6 (grid 1 at -274), JiYuan panel at -4.27
            // and page button at -48. ShowTopIcon and SetSpecialMapJiYuanPanel below may move them
            // again for special maps.
            SetCpTopPanelPos(6);
            CanvasPanel_JiYuan.slotPosition = new ZalbeRia.Vector2(-4.27f, CanvasPanel_JiYuan.slotPosition.y);
            TMButton_250.slotPosition = new ZalbeRia.Vector2(-48, TMButton_250.slotPosition.y);
            Cp_TopPanelslotPosition = 6;
            IsDestroy = false;
            mUIInitTime = 0;
            mTickActivityVOList.Clear();
            mShowActivityVOList.Clear();
            mActivityVOCheckIndex = 0;
            mIsShowingHuoDongList = false;
            ShowActivty = 0;
            // Reassigns the bag button's click handler and clears its name text. SetBagRedDot then
            // schedules a recompute of its red dot.
            InitBeiBaoIcon(BeiBaoIcon);
            SetBagRedDot(null);
            m_EraTime_Panel.SetVisibility(false);
            PrefabWidget m_ShengJiAni = mMainWindow.GetWidgetByName("CommomShengJi_Effect") as PrefabWidget;
            if (m_ShengJiAni != null)
            {
                (m_ShengJiAni.GetWidgetByName("ShengJiEffect") as CanvasPanel).SetVisibility(true);
            }
            var isKuaFuNormalMap = Global.IsKuaFuNormalMap(-1);
            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.Normal && !isKuaFuNormalMap)
                GameInstance.LocalData.IsTopIconShrinking = false;
            
            OnEraSetOpenTimeUpdateUIEvent(null);
            OnEraOnChangeUIEvent(null);
            m_JiYuanEffect.SetVisibility(false);

            // Replaces the literal 5 set above with the configured value.
            AutoSwitch = UnifiedConfig.SpecialPara.GetIntData("AutoSwitch");

            InitDingShiHuoDong();
            InitTickActivityVOList();

            // Same order as in OnOpen: visibility and positions first, then the icon rebuild that
            // depends on them.
            ShowTopIcon(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal || Global.IsKuaFuNormalMap());
            InitTopIcons();
            SetSpecialMapJiYuanPanel();
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShiJieZhiZhu)
            {
                TMButton_250.SetVisibility(false, false, true);
                TMImageRed.SetVisibility(false);
            }
            BtnEscort.SetVisibility(false,false,true);
            BtnCarry.SetVisibility(false,false,true);
            InitLegionCarry();
            // Undoes any hide from NotifyTopPanel that was carried over from the previous scene.
            TopPanel.SetVisibility(true);
            AwardRecordChange(null);
        }

        public void EveryDayFiveRefresh(EventObject obj)
        {
        }

        /// <summary>
        /// Param[0] true hides the top panel and force-hides the era panel. False shows the top
        /// panel and lets the era panel recompute its own visibility.
        /// </summary>
        public void NotifyTopPanel(EventObject obj)
        {
            var evt = obj as DefaultEventObject;
            if (evt != null && evt.Param.Length > 0)
            {
                var type = (bool)evt.Param[0];
                TopPanel.SetVisibility(!type);
                ForceHideEraPanel(type);
            }
        }

        /// <summary>
        /// Switches icon page. With a bool parameter, true asks for page 2 and false for page 1,
        /// and nothing happens when the row is already on that page. Without a usable parameter it
        /// always flips. Each flip rebuilds the top row.
        /// </summary>
        public void QieYe(EventObject obj)
        {
            // The TecentPrivilegeTopIcon window is closed on every call, including calls that
            // return without flipping.
            UIViewManager.Instance.CloseWindow(UIViewID.TecentPrivilegeTopIcon);
            var data = obj as DefaultEventObject;
            if (data != null && data.Param != null && data.Param.Length > 0)
            {
                var type = (bool)data.Param[0];
                if ((type && currentPage == 2)
                    || (!type && currentPage == 1))
                    return;
            }
            currentPage = currentPage == 1 ? 2 : 1;
            InitTopIcons();
        }

        public void UpdateGoodsData(EventObject obj)
        {
        }

        public void SetMainUIDingShiWidgetVisibilityFunc(EventObject obj)
        {
            var data = obj as DefaultEventObject;
            if (data != null && data.Param != null && data.Param.Length > 0)
            {
                var IsVis = (bool)data.Param[0];
                SetMainUIDingShiWidgetVisibilityFunc(IsVis);
            }
        }

        /// <summary>
        /// Forces a full scan so the list is complete before use. The preview window is opened only
        /// for true. False still performs the refresh.
        /// </summary>
        public void SetMainUIDingShiWidgetVisibilityFunc(bool inIsVis)
        {
            RefreshShowList(true);
            if (inIsVis)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.EraActivityPreviewUI, true, mShowActivityVOList);
            }
        }

        public void OnClickRightSwitch()
        {
            if (TransferCareerModuleHotfixGameInterface.CurrentIsTransferScene(true))
                return;
            UIViewManager.Instance.OpenWindow(UIViewID.MenuBox, true);
        }

        /// <summary>
        /// Starts from the resource-award count for avo.TimesID and then applies overrides, with
        /// later checks winning. IDs 13 and 64 replace -1 with the FuBenVO's SystemTimes (for
        /// example -1 becomes 3). ID 2 takes CaiJi_Times. IDs 14, 16, 17 and 34 are fixed at 1.
        /// </summary>
        public int FuBenLefiTimes(ActivityVO avo)
        {
            int leftTimes = Global.GetFuBenResAwardNum(avo.TimesID);
            FuBenVO fuBenVO = FlatBufferVO<FuBenVO>.Instance.GetData(avo.TimesID);
            if (fuBenVO != null)
            {
                if ((avo.ID == 13 || avo.ID == 64) && leftTimes == -1)
                    leftTimes = fuBenVO.SystemTimes;
            }

            if (avo.ID == 2)
            {
                leftTimes = SJHJHotfixGameInterface.CaiJi_Times;
            }

            if (avo.ID == 16 || avo.ID == 17)
            {
                leftTimes = 1;
            }

            if (avo.ID == 14)
            {
                leftTimes = 1;
            }

            if (avo.ID == 34)
            {
                leftTimes = 1;
            }

            return leftTimes;
        }

        public void ShowMainUIDingShiHuoDong(EventObject obj)
        {
            // Only a false refresh is requested here, so this handler refreshes the list but never
            // opens the preview window.
            if (mIsShowingHuoDongList == true)
                SetMainUIDingShiWidgetVisibilityFunc(false);
        }

        public void InitDingShiHuoDong()
        {
            // A fresh wrapper is built on each call, both in OnOpen and in OnSwitchScene, over the
            // same "DingShiHuoDong" widget.
            mDingShiIcon = new ActivityDingShiIcon(mMainWindow.GetWidgetByName("DingShiHuoDong") as PrefabWidget);
            ShowActivty = UnifiedConfig.SpecialPara.GetIntData("ShowActivty");
        }

        public void InitTickActivityVOList()
        {
            // Cleared first so repeated calls do not duplicate entries. A null source list leaves
            // it empty, and RefreshShowList then returns at once.
            mTickActivityVOList.Clear();
            var allList = ActivityVO.GetAllActivityList();
            if (allList == null)
                return;
            for (int i = 0; i < allList.Count; i++)
            {
                if (!allList[i].ActivityCategoryList.Contains((int)ActivityCategory.Forecast))
                    continue;

                mTickActivityVOList.Add(allList[i]);
            }
        }

        public bool IsInBlackListScene()
        {
            // Uses the scene UI class of the current map, compared as an int against
            // ListBlackSceneUIClass.
            var sceneType = (int)MapGameModeUtil.GetMapSceneUIClass();
            return ListBlackSceneUIClass.Contains(sceneType);
        }

        /// <summary>
        /// 单个的更新，使主线程定时器一帧只处理一个活动vo的数据，不卡顿
        /// </summary>
        public void SubRefreshShowListOne()
        {
            // A pass clears the previous results on its first step, so mShowActivityVOList is only
            // partly filled until the pass ends. mDingShiIcon keeps the last sorted winner in the
            // meantime.
            if (mActivityVOCheckIndex == 0)
            {
                mShowActivityVOList.Clear();
            }
            // Past the end (including with an empty tick list), the cursor resets to 0 and the
            // call does no work. The next call then starts a new pass.
            if (mActivityVOCheckIndex < 0 || mActivityVOCheckIndex >= mTickActivityVOList.Count)
            {
                mActivityVOCheckIndex = 0;
                return;
            }
            ActivityVO avo = mTickActivityVOList[mActivityVOCheckIndex];
            // The cursor advances before any filtering, so each rejected entry is still consumed
            // by this call.
            mActivityVOCheckIndex++;
            if (avo == null || Global.Data.HaiWaiHiddenSystem.Contains(avo.systemOpenID))
            {
                return;
            }
            var correctDateTime = Global.GetCorrectDateTime();
            // Seconds since midnight. For example, 13:05:30 gives 13*3600 + 5*60 + 30 = 47130.
            int correctTime = correctDateTime.Hour * 3600 + correctDateTime.Minute * 60 + correctDateTime.Second;

            if (Global.Data.roleData.Level < avo.DisPlayLevel)
            {
                return;
            }

            //增加开启状态进行检测
            if (avo.GetState() == DailyActivityState.ConditionNotReached || avo.GetState() == DailyActivityState.NotOpenInSeasonState)
                return;

            // 判断关联ID这一天玩法能不能玩儿，不能玩就不显示
            if (!avo.IsThisDayCanPlay(correctDateTime))
            {
                return;
            }

            // Activity 2 is kept only while its double period is active, or while its showTime is
            // no greater than ShowActivty.
            if (avo.ID == 2) //水晶显示
            {
                bool isDouble;
                int showTime, doubleTimeLength;
                avo.GetShuiJingtDoubleTime(out isDouble, out showTime, out doubleTimeLength);
                if (isDouble == false && showTime > ShowActivty)
                {
                    return;
                }
            }
            else
            {
                // PreviewShowTimeAry is read as [start, end] pairs in seconds of the day, and it
                // needs a non-zero even count. Bounds are exclusive: with [36000, 39600] the entry
                // shows from just after 10:00:00 to just before 11:00:00.
                if (avo.PreviewShowTimeAry != null && avo.PreviewShowTimeAry.Count > 0 && avo.PreviewShowTimeAry.Count % 2 == 0)
                {
                    if (avo.GetState() == DailyActivityState.IsFinish)
                    {
                        return;
                    }

                    bool isShowUp = false;
                    for (int i = 0; i < avo.PreviewShowTimeAry.Count; i += 2)
                    {
                        if (avo.PreviewShowTimeAry[i] < correctTime &&
                            correctTime < avo.PreviewShowTimeAry[i + 1])
                        {
                            isShowUp = true;
                            break;
                        }
                    }

                    if (!isShowUp)
                    {
                        return;
                    }
                }
                else
                {
                    // Without preview windows, an entry is kept if it can be entered now, or if
                    // its next opening is at most ShowActivty seconds away.
                    if (avo.GetState() != DailyActivityState.CanGoTo && avo.GetToNextOpenSecond() > ShowActivty)
                    {
                        return;
                    }
                }

            }
            // Activity 3 also needs at least one remaining run, as counted by FuBenLefiTimes.
            if (avo.ID == 3 && FuBenLefiTimes(avo) <= 0)
            {
                return;
            }

            //战盟抢岛
            if (39 == avo.ID)
            {
                // Activity 39 is dropped only when both ZhanMengQiangDaoModule conditions hold.
                if (ZhanMengQiangDaoModule.Instance.IsBossRobberInvadeing())
                {
                    if (ZhanMengQiangDaoModule.ZhanMengskillBoss)
                    {
                        return;
                    }
                }
            }

            mShowActivityVOList.Add(avo);
        }
        /// <summary>
        /// Each call does one scan step, or finishes the current pass when inIsRefreshAll is true.
        /// The sort and icon update run only on the call whose step reaches the end. Right after a
        /// finished pass, a full refresh loops zero times and just re-sorts the completed list.
        /// </summary>
        public void RefreshShowList(bool inIsRefreshAll = false)
        {
            if(mTickActivityVOList == null || mTickActivityVOList.Count <= 0)
            {
                return;
            }
            if (inIsRefreshAll)
            {
                while (mActivityVOCheckIndex < mTickActivityVOList.Count)
                {
                    SubRefreshShowListOne();
                }
            }
            else
            {
                SubRefreshShowListOne();
            }
           
            if (mActivityVOCheckIndex >= mTickActivityVOList.Count)
            {
                // Order: FirstDisplay descending. Then, when states differ, CanGoTo first. Then
                // GetDingShiSortTime ascending, then Priority ascending, then ID ascending. Two
                // entries whose states differ but are neither CanGoTo fall through to the time
                // comparison.
                mShowActivityVOList.Sort((a, b) => 
                {
                    if (a.FirstDisplay != b.FirstDisplay) 
                    {
                        return b.FirstDisplay.CompareTo(a.FirstDisplay);
                    }
                    else
                    { 
                        if (a.GetState() != b.GetState())
                        {
                            if(a.GetState() == DailyActivityState.CanGoTo)
                            {
                                return -1;
                            }
                            if (b.GetState() == DailyActivityState.CanGoTo)
                            {
                                return 1;
                            }
                        }
                        int dingShiTime_a = a.GetDingShiSortTime();
                        int dingShiTime_b = b.GetDingShiSortTime();
                        if (dingShiTime_a != dingShiTime_b)
                        {
                            return dingShiTime_a.CompareTo(dingShiTime_b);
                        }
                        else if (a.Priority != b.Priority)
                        {
                            return a.Priority.CompareTo(b.Priority);
                        }
                        else
                            return a.ID.CompareTo(b.ID);
                    }
                });

                // The top entry becomes the icon's activity. An empty result passes null to the
                // icon.
                if (mShowActivityVOList.Count > 0)
                {
                    mDingShiIcon.SetNewVO(mShowActivityVOList[0]);
                }
                else
                {
                    mDingShiIcon.SetNewVO(null);
                }
            }
        }

        public void DestorySelectRedBlobAI()
        {
            // Both effects are destroyed together, and only when both exist. One existing alone is
            // kept.
            if (mSelectRedBlob != null && mSelectRedBlobXing != null)
            {
                mSelectRedBlob.Destroy();
                mSelectRedBlob = null;
                mSelectRedBlobXing.Destroy();
                mSelectRedBlobXing = null;
            }
        }

        /// <summary>
        /// Param[0] and Param[1] are read as long sprite IDs. Both marker effects are created on
        /// first use and reused afterwards. Arming the 2.5 s countdown makes OnUpdate destroy them
        /// once it expires.
        /// </summary>
        public void UpdateBossFirstEnmityAI(EventObject obj)
        {
            var propEvet = obj as DefaultEventObject;
            if (null != propEvet && propEvet.Param.Length > 0)
            {
                mUIInitTime = 2.5f;
                IsDestroy = false;
                long srcId = (long) propEvet.Param[0];
                long dstId = (long) propEvet.Param[1];

                if (mSelectRedBlob == null)
                    mSelectRedBlob = GameObject.InstantiatePrefab("/Game/Prefabs/Effects/AttackTargetBlob1.AttackTargetBlob1_C");
                if (mSelectRedBlobXing == null)
                    mSelectRedBlobXing = GameObject.InstantiatePrefab("/Game/Prefabs/Effects/AttackTargetBlob2.AttackTargetBlob2_C");

                if (mSelectRedBlob != null && mSelectRedBlobXing != null)
                {
                    var tarPlayer = ObjectsManager.FindSprite(srcId);
                    // If no sprite has srcId, the effects stay unattached. The countdown is
                    // already armed, so they are still destroyed later.
                    if (tarPlayer == null)
                        return;
                    mSelectRedBlob.cachedTransform.AttachTo(tarPlayer.RootTrans);
			        mSelectRedBlob.cachedTransform.localScale = new Vector3(1, 1, 1);
                    mSelectRedBlob.SetActive(true);

                    mSelectRedBlobXing.cachedTransform.AttachTo(tarPlayer.RootTrans);
			        // The second effect sits 100 units along local z from the sprite's root. The
			        // first keeps its position and only has its scale reset to 1.
			        mSelectRedBlobXing.cachedTransform.localPosition = new Vector3(0f, 0f, 100f);
                    mSelectRedBlobXing.SetActive(true);
                }
            }
        }

        /// <summary>
        /// The JiYuan panel is also shown in ZhanMengLingDi scenes even when the top icons are not.
        /// When the panel is hidden, the grid base moves to 12 so that InitTopIcons lays out from
        /// there.
        /// </summary>
        public void ShowTopIcon(bool show)
        {
            GameNoviceGuideHotfixGameInterface.CheckFunctionIconGuide(show);
            var b = show || (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ZhanMengLingDi);
            CanvasPanel_JiYuan.SetVisibility(b);

            if (!b)
            {
                SetCpTopPanelPos(12);
                Cp_TopPanelslotPosition = 12;
            }

            Cp_TopPanel[0].SetVisibility(show);
            Cp_TopPanel[1].SetVisibility(show);
            // Runs last so that its special-dungeon settings override the plain visibility just
            // applied.
            SetTopPanelVisibilityInSpecialDungeon();
        }

        /// <summary>
        /// 设置特殊副本内顶部图标显示与否
        /// </summary>
        public void SetTopPanelVisibilityInSpecialDungeon()
        {
            // On Normal scenes and cross-server normal maps it leaves everything as it is. With no
            // SettingMapVO for the current map code, the visibility from ShowTopIcon is kept.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal || Global.IsKuaFuNormalMap())
                return;
            if (Cp_TopPanel != null)
            {
                var data = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                if (data != null)
                {
                    Cp_TopPanel[0].SetVisibility(data.Button == 1);
                    Cp_TopPanel[1].SetVisibility(data.Button == 1);
                    if (data.Button == 1)
                    {
                        // ButtonMove later removes the +100 icon offset in InitTopIcons, just as a
                        // visible JiYuan panel does.
                        ButtonMove = data.ButtonMove > 0;

                        // Map types 21 and 41 get the same left shift as
                        // OnAddLeaveBtnRefreshRightIcon: grid base -132 and page button -188.
                        if (data.MapType == 21 || data.MapType == 41)
                        {
                            SetCpTopPanelPos(-132);
                            TMButton_250.slotPosition = new ZalbeRia.Vector2(-188, TMButton_250.slotPosition.y);
                            Cp_TopPanelslotPosition = -132;
                        }
                    }
                }
            }
        }

        public void SetCpTopPanelPos(int x)
        {
            // Only x changes and y is kept. For example, x = 6 puts grid 0 at 6 and grid 1 at
            // -274, while x = -132 puts grid 1 at -412.
            Cp_TopPanel[0].slotPosition = new ZalbeRia.Vector2(x, Cp_TopPanel[0].slotPosition.y);
            Cp_TopPanel[1].slotPosition = new ZalbeRia.Vector2(-280 + x, Cp_TopPanel[1].slotPosition.y);
        }

        public void InitBeiBaoIcon(PrefabWidget prefab)
        {
            TextBlock Text_Name = prefab.GetWidgetByName("Name") as TextBlock;
            TMButton TMButton_0 = prefab.GetWidgetByName("TMButton_0") as TMButton;
            TMImage Tip_0 = prefab.GetWidgetByName("TMImage_Tip") as TMImage;

            // The assignment replaces any earlier handler, so calling this again on the same
            // prefab does not add a second click action.
            TMButton_0.OnClick = () =>
            {
                if (TransferCareerModuleHotfixGameInterface.CurrentIsTransferScene(true))
                    return;
                Global.ShowUI(UIViewID.Bag);
            };

            Text_Name.text = "";
        }

        public void UpdateMoxiIcon(EventObject e)
        {
            var Module = ModuleManager.Instance.GetUILogic<MoXiMainModule>();
            // The map mode comes from GameScene.MapModeReadOnly, not from the scene UI class used
            // elsewhere in this view.
            var isIconVisible = Module.unLockNum > 0
                && GameInstance.Game.GameScene.MapModeReadOnly == (int) MapGameMode.Normal
                && !Module.IsGotAllAward();
            MoxiIcon.SetVisibility(isIconVisible, false, true);
            if (isIconVisible)
            {
                // The progress count is clamped to the number of steps. For example, 9 unlocked
                // with 7 steps shows "7/7".
                var isOk = Module.unLockNum;
                if (isOk > MoXiMainModule.StepConfigs.Length)
                    isOk = MoXiMainModule.StepConfigs.Length;
                Global.SetText(mMoxiText, string.Format("{0}/{1}", isOk, MoXiMainModule.StepConfigs.Length));
            }
        }

        public void OnCompleteTask(EventObject obj)
        {
            MoXiMainModule.RefreshIconRedPoint();
            UpdateMoxiIcon(obj);
        }

        /// <summary>
        /// Rebuilds the visible page of top icons. It disposes every pending timer, gets fresh page
        /// lists, hides or shows the page button, folds grouped entries into parents, and then
        /// places pooled widgets with staggered reveals.
        /// </summary>
        public void InitTopIcons(EventObject obj = null)
        {
            // System 425 is removed from HasOpenedSystemList on every rebuild.
            if (SystemOpen.HasOpenedSystemList.Contains(425))
            {
                SystemOpen.HasOpenedSystemList.Remove(425);
            }

            mFirstPageList.Clear();
            mSecondPageList.Clear();
            topIconPrefabDic.Clear();

            if (listTopIconTimer.Count > 0)
            {
                for (int i = 0; i < listTopIconTimer.Count; i++)
                {
                    listTopIconTimer[i].Dispose();
                }
                listTopIconTimer.Clear();
            }

            topIconParentAnimDic.Clear();
            lastChangeTopIconTime = 0f;
            // Turns on parent-icon rotation. lastChangeTopIconTime = 0 makes the first rotation
            // step happen on the next frame.
            topIconTimeIsUpdate = true;
            UIViewManager.Instance.CloseWindow(UIViewID.TopIconScrollTips);
            mFunctionModule.GetSystemEntries(mFirstPageList, mSecondPageList);
            
            // With nothing on page 1, both grids and both widget pools are emptied, and the page
            // button is hidden.
            if (mFirstPageList.Count == 0)
            {
                Cp_TopPanel[0].ClearChildren();
                Cp_TopPanel[1].ClearChildren();
                listCacheMainUIIconWidget.Clear();
                listActiveMainUIIconWidget.Clear();
                TMButton_250.SetVisibility(false, false, true);
                return;
            }

            // With a second page, the toggle button appears and turns red if any page-2 entry has
            // an active red dot. Without one, the grids shift 45 right; base 6 becomes 51 (grid 1
            // at -229).
            if (mSecondPageList.Count > 0)
            {
                TMButton_250.SetVisibility(true, false, true);
                TMImageRed.SetVisibility(GetIsPageRed(mSecondPageList));
                SetCpTopPanelPos(Cp_TopPanelslotPosition);
            }
            else
            {
                TMButton_250.SetVisibility(false, false, true);
                TMImageRed.SetVisibility(false);
                SetCpTopPanelPos(Cp_TopPanelslotPosition + 45);
            }
            // A hidden top grid overrides the decision above, hiding the page button and its dot.
            if (!Cp_TopPanel[0].isVisibility)
            {
                TMButton_250.SetVisibility(false, false, true);
                TMImageRed.SetVisibility(false);
            }

            if (currentPage == 1)
            {
                mMainWindow.PlayUMGAnimationByName("YiAnim");
            }
            else
            {
                mMainWindow.PlayUMGAnimationByName("ErAnim");
            }
            // ShrinkTime supplies one reveal delay per slot. Entries beyond its length are
            // skipped, so its length caps how many icons a page shows.
            var arrDelay = UnifiedConfig.SpecialPara.GetStringArrData("ShrinkTime");
            float delayTime = 0f;

            // Releasing first returns every active widget to the cache, and GetMainUIIconWidget
            // then reuses them in order.
            ReleaseAllMainUIIconWidget();

            var firstSystemUIVOs = currentPage == 1 ? mFirstPageList : mSecondPageList;

            // HandleParentIconNode removes entries from the page list in place, so the loop below
            // walks the already-folded list.
            topIconParentNodesDic = HandleParentIconNode(firstSystemUIVOs);

            for (int i = 0; i < firstSystemUIVOs.Count; i++)
            {
                if (i >= arrDelay.Length) continue;
                
                var dataIndex = i;
                int columnIndex = 0;
                // The out value is the slot inside the chosen grid, not the grid index. It sets x
                // as slot × IconPos.
                var singleWidget = GetMainUIIconWidget(i, out columnIndex);
                listActiveMainUIIconWidget.Add(singleWidget);
                // The system ID stored as a guide parameter is what GetBtnBySystemid and
                // GetGuideWidget match on later.
                Global.SetGuideParams<int>(singleWidget.MainWindow, firstSystemUIVOs[i].SystemID);
                singleWidget.SetVo(firstSystemUIVOs[i]);
                var widget = singleWidget.MainWindow;

                // Parsed as (JiYuan panel non-null and visible) or ButtonMove. When neither holds,
                // icons are shifted 100 units right.
                if (CanvasPanel_JiYuan != null && CanvasPanel_JiYuan.isVisibility == true || ButtonMove)
                {
                    widget.slotPosition = new ZalbeRia.Vector2(columnIndex * IconPos, 0f);
                }
                else
                {
                    widget.slotPosition = new ZalbeRia.Vector2(columnIndex * IconPos + 100, 0f);
                }
                widget.SetVisibility(false);
                // float.TryParse sets delayTime to 0 on a bad entry, so that icon is revealed with
                // no delay.
                float.TryParse(arrDelay[i], out delayTime);
                // Each reveal timer is recorded so that a rebuild, scene switch or close disposes
                // it before it fires on a stale widget.
                DispatcherTimer tmpTimer = UIHelper.DelayInvoke(delayTime, (s, e) =>
                {
                    widget.SetVisibility(true);
                    widget.PlayUMGAnimationByName("ZhanKaiAnim", 0f, 1, 0, 1.0f, false);

                });
                listTopIconTimer.Add(tmpTimer);
            }
        }

        /// <summary>
        /// Maps the list index to a grid and slot. Indices 0–7 go to grid 0, slots 0–7, and index
        /// 13 goes to grid 0, slot 8. Indices 8–12 go to grid 1, slots 0–4, and index 14 goes to
        /// grid 1, slot 6. Index 15 and above follow dataIndex - 8 in grid 1.
        /// </summary>
        public MainUIIconWidget GetMainUIIconWidget(int dataIndex, out int iconIndex)
        {
            int columnIndex = 1;
            if (dataIndex <= 7 || dataIndex == 13)
            {
                columnIndex = 0;
                iconIndex = dataIndex == 13 ? 8 : dataIndex;
            }
            else
            {
                iconIndex = dataIndex == 14 ? 6 : (dataIndex - 8);
            }

            MainUIIconWidget firstWidget = null;
            // Reuses the oldest cached widget first and re-parents it into the chosen grid. Only
            // reused widgets get SetIsActive(true). New ones are created with this view as owner.
            if (listCacheMainUIIconWidget.Count > 0)
            {
                firstWidget = listCacheMainUIIconWidget[0];
                listCacheMainUIIconWidget.RemoveAt(0);
                Cp_TopPanel[columnIndex].AddChild(firstWidget.MainWindow);
                firstWidget.SetIsActive(true);
                return firstWidget;
            }
            else
            {
                firstWidget = new MainUIIconWidget(this);
                Cp_TopPanel[columnIndex].AddChild(firstWidget.MainWindow);
                return firstWidget;
            }
        }

        /// <summary>
        /// Deactivates each active widget and moves it to the cache. It does not detach widgets
        /// from their grid.
        /// </summary>
        public void ReleaseAllMainUIIconWidget()
        {
            if (listActiveMainUIIconWidget.Count <= 0) return;

            for (int i = 0; i < listActiveMainUIIconWidget.Count; i++)
            {
                listActiveMainUIIconWidget[i].SetIsActive(false);
                listCacheMainUIIconWidget.Add(listActiveMainUIIconWidget[i]);
            }
            listActiveMainUIIconWidget.Clear();
        }

        public void SetSpecialMapJiYuanPanel()
        {
            // The JiYuan panel moves to -140 in ZhanMengLingDi and back to the default -4.27
            // everywhere else.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ZhanMengLingDi)
            {
                CanvasPanel_JiYuan.slotPosition = new ZalbeRia.Vector2(-140, CanvasPanel_JiYuan.slotPosition.y);
            }
            else
            {
                CanvasPanel_JiYuan.slotPosition = new ZalbeRia.Vector2(-4.27f, CanvasPanel_JiYuan.slotPosition.y);
            }
        }

        public void InitLegionCarry()
        {
            if(SystemOpen.IsGongNengOpend(SystemOpenID.LegionCarry, false, false))
                LegionCarryInterface.OnEnterMap();
        }

        public void LegionCarryShowButton(EventObject obj)
        {
            var eventData = obj as DefaultEventObject;
            // Param[0] is cast to bool. The click handler is assigned only when the button is
            // being shown.
            var show = (bool) eventData.Param[0];
            Debug.LogError("citan2 LegionCarryShowButton : " + show.ToString(), false, false);
            BtnCarry.SetVisibility(show,false, true);
            if(show)
            {
                BtnCarry.OnClick = () =>
                {
                    LegionCarryInterface.OpenView();
                };
            }
        }

        public void EscortShowButton(EventObject obj)
        {
            var eventData = obj as DefaultEventObject;
            var show = (bool) eventData.Param[0];
            BtnEscort.SetVisibility(show,false, true);
            if (show)
            {
                // Outside a cross-server normal map, a click only shows the Escort_39 hint and
                // leaves the button visible. Otherwise it hides the button and opens the escort
                // HUD.
                BtnEscort.OnClick = () =>
                {
                    if (!Global.IsKuaFuNormalMap())
                    {
                        Super.HintMainText(Global.GetLang("Escort_39"));
                        return;
                    }
                    BtnEscort.SetVisibility(false, false, true);
                    EscortInterface.ShowHUDView();
                };
                // Refreshes the state image as soon as the button appears, not only on the next
                // EscortHP event.
                EscortRefresh(null);
            }
        }

        public void OnCumulativeLoginAwardViewRefresh(EventObject obj)
        {
            InitTopIcons();
        }

        public void  EscortRefresh(EventObject obj)
        {
            ImgEscort.SetSprite(EscortInterface.GetStateImage(), true, false, 1f);
        }

        public void OnAddLeaveBtnRefreshRightIcon(EventObject obj = null)
        {
            // Applies the same left shift as map types 21/41. Storing -132 as the base keeps the
            // shift in place through later InitTopIcons rebuilds.
            SetCpTopPanelPos(-132);
            CanvasPanel_JiYuan.slotPosition = new ZalbeRia.Vector2(-140, CanvasPanel_JiYuan.slotPosition.y);
            TMButton_250.slotPosition = new ZalbeRia.Vector2(-188, TMButton_250.slotPosition.y);
            Cp_TopPanelslotPosition = -132;
        }

        public void OnClickIcon()
        {
            Super.HintMainText(Global.GetLang("STR_102038"));
        }

        /// <summary>
        /// Returns null when no prefab is registered for the system ID, or when it has no widget
        /// named "Name".
        /// </summary>
        public TextBlock GetTopIconNameWidget(int systemID)
        {
            if (topIconPrefabDic.ContainsKey(systemID))
            {
                PrefabWidget g = topIconPrefabDic[systemID];
                TextBlock Text_Name = g.GetWidgetByName("Name") as TextBlock;
                return Text_Name;
            }
            return null;
        }

        public void TopIconNameRefresh(EventObject obj)
        {
            var data = obj as DefaultEventObject;
            if (data != null && data.Param != null && data.Param.Length > 1)
            {
                var systemId = (int)data.Param[0];
                var contentStr = data.Param[1].ToString();
                // The text is stored in JoystickModule's dictionary even when no icon widget for
                // this system currently exists.
                JoystickModule.Instance.dictTopIconNameContent[systemId] = contentStr;
                var textBlock = GetTopIconNameWidget(systemId);
                if (textBlock != null)
                {
                    if (!textBlock.isVisibility)
                    {
                        textBlock.SetVisibility(true);
                    }
                    textBlock.text = contentStr;
                }
            }
        }

        public TextBlock GetTopIconLeftTimePrefab(int systemID)
        {
            if (topIconPrefabDic.ContainsKey(systemID))
            {
                PrefabWidget g = topIconPrefabDic[systemID];
                TextBlock LeftTime = g.GetWidgetByName("LeftTime") as TextBlock;
                return LeftTime;
            }
            return null;
        }

        /// <summary>
        /// An empty sprite path changes nothing. Otherwise the button is made transparent and the
        /// decoration panel's children are replaced with the loaded prefab. Color -1 skips the
        /// effect animation, 0 plays the first animation, and any other value plays the second.
        /// </summary>
        public void SetTopIconIconSpritePrefab(int systemID, string IconSprite, int Color)
        {
            if (string.IsNullOrEmpty(IconSprite))
            {
                return;
            }
            PrefabWidget g = null;
            if (topIconPrefabDic.TryGetValue(systemID, out g))
            {
                if(null != g)
                {
                    TMButton TMButton_0 = g.GetWidgetByName("TMButton_0") as TMButton;
                    CanvasPanel EffectDiPanelDianZhui = g.GetWidgetByName("EffectDiPanelDianZhui") as CanvasPanel;
                    CanvasPanel EffectPanelDianZhui = g.GetWidgetByName("EffectPanelDianZhui") as CanvasPanel;
                    if (null != TMButton_0)
                    {
                        TMButton_0.SetColorWitha("00000000");
                    }
                    CanvasPanel LianXuDianZhuiPanel = g.GetWidgetByName("DongTaiGuaDian") as CanvasPanel;
                    if (null != LianXuDianZhuiPanel)
                    {
                        LianXuDianZhuiPanel.ClearChildren();
                        PrefabWidget sprite = PrefabWidget.LoadUI(IconSprite, true, false);
                        LianXuDianZhuiPanel.AddChild(sprite);
						if (Color != -1)
						{
							g.PlayUMGAnimationByName(Color == 0 ? "EffectDianZhuiLanSe" : "EffectDianZhuiChengSe", 0.0f, 1, 0, 1.0f, false);
                            if (null != EffectDiPanelDianZhui)
                            {
                                EffectDiPanelDianZhui.SetVisibility(true);
                            }
                            if (null != EffectPanelDianZhui)
                            {
                                EffectPanelDianZhui.SetVisibility(true);
                            }
                        }    
                    }
                    
                }
                
            }
        }

        public void SetTopIconIconSpritePrefabRefresh(EventObject obj)
        {
            var data = obj as DefaultEventObject;
            // Needs at least three parameters: system ID, sprite path (via ToString) and a colour
            // selector cast to int.
            if (data != null && data.Param != null && data.Param.Length > 2)
            {
                var systemId = (int)data.Param[0];
                var spriteName = data.Param[1].ToString();
                var colorItem = (int)data.Param[2];
                SetTopIconIconSpritePrefab(systemId, spriteName, colorItem);
            }
        }


        /// <summary>
        /// Caches the countdown text, then writes it to the icon with that system ID. When there is
        /// no such icon, it looks for a parent whose currently shown child has that ID and writes
        /// to the parent's LeftTime. Text for a child that is not currently shown is only cached.
        /// </summary>
        public void TopIconLeftTimeRefresh(EventObject obj)
        {
            var data = obj as DefaultEventObject;
            if (data != null && data.Param != null && data.Param.Length > 1)
            {
                var systemId = (int)data.Param[0];
                var contentStr = data.Param[1].ToString();
                JoystickModule.Instance.dictTopIconTimeContent[systemId] = contentStr;
                var textBlock = GetTopIconLeftTimePrefab(systemId);
                if (textBlock != null)
                {
                    if (!textBlock.isVisibility)
                    {
                        textBlock.SetVisibility(true);
                    }
                    textBlock.text = contentStr;
                }
                else
                {
                    // For example, a parent whose children are [A, B] with rotation index 1 shows
                    // B's countdown, and an event for A is ignored until the rotation returns to
                    // A.
                    var nodeEnumerator = topIconParentNodesDic.GetEnumerator();
                    int parentNodeId = 0;
                    int parentNodeIndex = 0;
                    while (nodeEnumerator.MoveNext())
                    {
                        parentNodeId = nodeEnumerator.Current.Key;
                        var childNodeList = nodeEnumerator.Current.Value;

                        if (topIconParentAnimDic.TryGetValue(parentNodeId, out parentNodeIndex))
                        {
                            if (parentNodeIndex >= childNodeList.Count)
                            {
                                continue;
                            }
                            if (systemId != childNodeList[parentNodeIndex].SystemID)
                            {
                                continue;
                            }
                            textBlock = GetTopIconLeftTimePrefab(parentNodeId);
                            if (textBlock != null)
                            {
                                if (!textBlock.isVisibility)
                                {
                                    textBlock.SetVisibility(true);
                                }
                                textBlock.text = contentStr;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups entries by PrevSystemID, then edits topIconList in place. A parent (IsPrevID 1)
        /// is removed unless it has two or more children. Children are removed once their group has
        /// two or more members. For example, P with C1 and C2 leaves [P]; P with only C1 leaves
        /// [C1].
        /// </summary>
        public Dictionary<int, List<SystemUIVO>> HandleParentIconNode(List<SystemUIVO> topIconList)
        {
            List<SystemUIVO> parentList = new List<SystemUIVO>();
            Dictionary<int, List<SystemUIVO>> parentSystemIDDict = new Dictionary<int, List<SystemUIVO>>();
            SystemUIVO vo = null;
            for (int i = 0; i < topIconList.Count; i++)
            {
                vo = topIconList[i];
                if (vo.PrevSystemID > 0)
                {
                    if (parentSystemIDDict.ContainsKey(vo.PrevSystemID))
                    {
                        parentSystemIDDict[vo.PrevSystemID].Add(vo);
                    }
                    else
                    {
                        parentSystemIDDict[vo.PrevSystemID] = new List<SystemUIVO>() { vo };
                    }
                }
            }

            // The backward walk keeps each removal from shifting entries that have not been
            // visited yet.
            for (int i = topIconList.Count - 1; i >= 0; i--)
            {
                vo = topIconList[i];
                if (vo.IsPrevID == 1)
                {
                    if (!parentSystemIDDict.ContainsKey(vo.SystemID) || parentSystemIDDict[vo.SystemID].Count <= 1)
                    {
                        topIconList.Remove(vo);
                    }
                }
                else
                {
                    if (vo.PrevSystemID > 0)
                    {
                        if (parentSystemIDDict.ContainsKey(vo.PrevSystemID))
                        {
                            if (parentSystemIDDict[vo.PrevSystemID].Count > 1)
                            {
                                topIconList.Remove(vo);
                            }
                        }
                    }
                }
            }
            // Single-child groups stay in the returned map, and TopIconParentNodesUpdate skips
            // them.
            return parentSystemIDDict;
        }

        /// <summary>
        /// Rotates grouped parent icons through their children. It runs only after InitTopIcons has
        /// enabled it, and at most once per "SystemUIAnimation" milliseconds, with
        /// lastChangeTopIconTime holding the next due time.
        /// </summary>
        public void TopIconParentNodesUpdate()
        {
            if (topIconTimeIsUpdate == false)
                return;
            if (Time.milliseconds < lastChangeTopIconTime)
                return;
            lastChangeTopIconTime = Time.milliseconds + UnifiedConfig.SpecialPara.GetIntData("SystemUIAnimation");

            int parentNodeId = 0;
            int parentNodeIndex = 0;
            List<SystemUIVO> childNodeList;
            PrefabWidget parentWdiget;
            var enumerator = topIconPrefabDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                parentNodeId = enumerator.Current.Key;
                parentWdiget = enumerator.Current.Value;
                if (topIconParentNodesDic.ContainsKey(parentNodeId))
                {
                    childNodeList = topIconParentNodesDic[parentNodeId];
                    if (childNodeList.Count <= 1)
                    {
                        continue;
                    }

                    // A parent's first visit records index 0. Later visits advance and wrap, so
                    // three children cycle 0, 1, 2, 0.
                    if (!topIconParentAnimDic.ContainsKey(parentNodeId))
                    {
                        topIconParentAnimDic.Add(parentNodeId, 0);
                    }
                    else
                    {
                        parentNodeIndex = topIconParentAnimDic[parentNodeId];
                        if (childNodeList.Count - 1 <= parentNodeIndex)
                        {
                            parentNodeIndex = 0;
                        }
                        else
                        {
                            parentNodeIndex++;
                        }
                        topIconParentAnimDic[parentNodeId] = parentNodeIndex;
                    }
                    HandleTopIconChangeAnim(parentWdiget, childNodeList, topIconParentAnimDic[parentNodeId]);
                }
            }
        }

        /// <summary>
        /// Hides the countdown straight away. Then, after a 0.13 s delay, it shows the chosen
        /// child's name, sets the red dot from all children's TipIds, and flips the LiBao toggles.
        /// An out-of-range index does nothing.
        /// </summary>
        public void HandleTopIconChangeAnim(PrefabWidget topIconParentWidget, List<SystemUIVO> childSystemUIVOs, int animIndex)
        {
            if (topIconParentWidget == null) return;
            if (childSystemUIVOs.Count - 1 < animIndex)
                return;

            var systemUIVO = childSystemUIVOs[animIndex];
            TMButton TMButton_0 = topIconParentWidget.GetWidgetByName("TMButton_0") as TMButton;
            TextBlock Text_Name = topIconParentWidget.GetWidgetByName("Name") as TextBlock;
            TextBlock EffectTextName = topIconParentWidget.GetWidgetByName("TMText_ChongZhi") as TextBlock;
            TMImage redPointImage = topIconParentWidget.GetWidgetByName("TMImage_Tip") as TMImage;
            CanvasPanel toggleCanvasPanel = topIconParentWidget.GetWidgetByName("LiBao") as CanvasPanel;
            Toggle toggle1 = topIconParentWidget.GetWidgetByName("TMBtn_tehui") as Toggle;
            Toggle toggle2 = topIconParentWidget.GetWidgetByName("TMBtn_shouchong") as Toggle;
            TextBlock lefttimeTextBlock = topIconParentWidget.GetWidgetByName("LeftTime") as TextBlock;
            if(lefttimeTextBlock!=null) lefttimeTextBlock.SetVisibility(false);

            PrefabWidget effectPrefab = topIconParentWidget.GetWidgetByName("TSIcon_QieHuan") as PrefabWidget;

            DispatcherTimer delayTimer = null;

            delayTimer = UIHelper.DelayInvoke(0.13f, (sender, e) =>
            {
                // delayTimer is assigned before the delay elapses, so the callback can remove its
                // own timer. listTopIconTimer thus holds only timers still pending.
                if (delayTimer != null)
                {
                    listTopIconTimer.Remove(delayTimer);
                }
                // SpecialName 0 shows the plain "Name" text. Any other value shows the name in the
                // "TMText_ChongZhi" text instead.
                if (systemUIVO.SpecialName == 0)
                {
                    Text_Name.text = systemUIVO.Name;
                    Text_Name.SetVisibility(true);
                    EffectTextName.SetVisibility(false);
                }
                else
                {
                    EffectTextName.text = systemUIVO.Name;
                    Text_Name.SetVisibility(false);
                    EffectTextName.SetVisibility(true);
                }

                bool isShowRedPoint = false;
                bool isShowEffectRedPoint = false;
                RedDotItem normalRedDot = null;
                RedDotItem effectRedPointItem = null;
                for (int i = 0; i < childSystemUIVOs.Count; i++)
                {
                    normalRedDot = RedDotModule.Instance.GetRedDotItem(childSystemUIVOs[i].TipId);
                    if (normalRedDot != null && normalRedDot.IsActive)
                    {
                        isShowRedPoint = true;
                    }

                    effectRedPointItem = RedDotModule.Instance.GetRedDotItem(childSystemUIVOs[i].EffectId);
                    if (effectRedPointItem != null && effectRedPointItem.IsActive)
                    {
                        isShowEffectRedPoint = true;
                    }

                }
                    redPointImage.SetVisibility(isShowRedPoint);

                toggleCanvasPanel.SetVisibility(true);
                // With neither toggle checked, the first is checked. Otherwise both are inverted,
                // so a checked pair alternates on each rotation.
                if (!toggle1.isChecked && !toggle2.isChecked)
                {
                    toggle1.isChecked = true;
                    toggle2.isChecked = false;
                }
                else
                {
                    toggle1.isChecked = !toggle1.isChecked;
                    toggle2.isChecked = !toggle2.isChecked;
                }
            });

            listTopIconTimer.Add(delayTimer);

            TMButton_0.SetColorWitha("00000000");

            if (null != effectPrefab)
            {
                effectPrefab.SetVisibility(true);
                CanvasPanel shouchongPrefab = effectPrefab.GetWidgetByName("TMButtonShouChong") as CanvasPanel;
                CanvasPanel tuisongPrefab = effectPrefab.GetWidgetByName("TMButtonTuiSong") as CanvasPanel;
                shouchongPrefab.SetVisibility(true);
                tuisongPrefab.SetVisibility(true);
                // Index 0 and index 1 play "ChangeAnim" with different fourth arguments. Higher
                // indices play no change animation.
                if (animIndex == 0)
                {
				    effectPrefab.PlayUMGAnimationByName("ChangeAnim", 0.0f, 1, 1, 1.0f, false);
                    DispatcherTimer delayTimerMini = null;
                    delayTimerMini = UIHelper.DelayInvoke(0.13f, (sender, e) =>
                    {
                        if (delayTimerMini != null)
                        {
                            listTopIconTimer.Remove(delayTimerMini);
                        }
                    });
                    listTopIconTimer.Add(delayTimerMini);
                }
                else if (animIndex == 1)
                {
                    effectPrefab.PlayUMGAnimationByName("ChangeAnim", 0.0f, 1, 0, 1.0f, false);

                    DispatcherTimer delayTimerMini = null;

                    delayTimerMini = UIHelper.DelayInvoke(0.13f, (sender, e) =>
                    {
                        if (delayTimerMini != null)
                        {
                            listTopIconTimer.Remove(delayTimerMini);
                        }
                    });
                    listTopIconTimer.Add(delayTimerMini);
                }
                
            }
        }

        /// <summary>
        /// Returns true at the first entry with an active red dot. An entry listed in
        /// SystemIdToRedDotId is checked by its mapped red-dot ID. Any other entry is checked by
        /// its TipId, and only when TipId is positive. Null or empty input gives false.
        /// </summary>
        public bool GetIsPageRed(List<SystemUIVO> systemUIVOs)
        {
            if (UtilityFunctions.IsNullOrEmpty(systemUIVOs))
                return false;

            for (int i = 0; i < systemUIVOs.Count; i++)
            {
                SystemUIVO data = systemUIVOs[i];
                if (SystemIdToRedDotId.ContainsKey(data.SystemID))
                {
                    int index = SystemIdToRedDotId[data.SystemID];
                    if (RedDotModule.Instance.GetRedDotIsActive(index))
                    {
                        return true;
                    }
                }
                else
                {
                    int tipId = data.TipId;
                    if (tipId > 0 && RedDotModule.Instance.GetRedDotIsActive(tipId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override string RootPanelName()
        {
            return "CanvasPanel_0";
        }

        /// <summary>
        /// Per-frame work in a fixed order: tweens, the deferred bag red dot, one timed-activity
        /// scan step (unless system 10001 is closed or the scene is blacklisted), the era
        /// countdown, marker expiry, icon rotation and the rank countdown.
        /// </summary>
        protected override void OnUpdate()
        {
            OnUpdateTween();
            ToSetBagRedDot();
            if (SystemOpen.IsGongNengOpend(10001, false, false) == false || IsInBlackListScene())
            {
                mDingShiIcon.SetVisibility(false);
            }
            else
            {
                mDingShiIcon.SetVisibility(true);
                mDingShiIcon.OnUpdate();
                RefreshShowList();
            }
            

            if (Time.milliseconds >= nextFramUpdateTick)
            {
                // The next time is stepped from the previous target, not from now, so frames that
                // arrive late catch up. For example, with target 1000, a frame at 1320 sets the
                // target to 1300, and the next frame at 1330 refreshes again.
                nextFramUpdateTick = (nextFramUpdateTick == 0 ? Time.milliseconds : nextFramUpdateTick) + 300;
                OnEraSetOpenTimeUpdateUIEvent(null);
            }

            // Counts down the marker lifetime armed by UpdateBossFirstEnmityAI and destroys both
            // effects when it reaches 0.
            if (!IsDestroy)
            {
                mUIInitTime -= Time.deltaTime;
                if (mUIInitTime <= 0)
                {
                    IsDestroy = true;
                    mUIInitTime = 0;
                    if (IsDestroy)
                    {
                        DestorySelectRedBlobAI();
                    }
                }
            }


            TopIconParentNodesUpdate();
            RefreshNewServerRank();
        }

        /// <summary>
        /// Once a second, updates the countdown on icon 124. It appears only when the whole hours
        /// left are under RankDeadTime × 24; with RankDeadTime 3, that is under 72 hours. Nothing
        /// changes while that icon's LeftTime widget does not exist, including expiry.
        /// </summary>
        public void RefreshNewServerRank()
        {
            if (Time.secondSinceStartup - mStartTime >= 1)
            {
                mStartTime = Time.secondSinceStartup;
                if (bIsNewServerRankOpen)
                {
                    var leftTime = NewServerRankEndTime.Ticks - TimeManager.GetCorrectDateTime().Ticks;
                    // TotalHours is truncated toward zero. For example, 71.9 hours gives 71.
                    var dataTime = (int)(NewServerRankEndTime - TimeManager.GetCorrectDateTime()).TotalHours;
                    if (dataTime < UnifiedConfig.SpecialPara.GetIntData("RankDeadTime") * 24) //显示图标
                    {
                        TextBlock TimeText = GetTopIconLeftTimePrefab(124);
                        if (TimeText != null)
                        {
                            // On expiry the countdown stops, the text is reset and hidden, system
                            // 124 leaves HasOpenedSystemList, and the row is rebuilt.
                            if (leftTime <= 0)
                            {
                                bIsNewServerRankOpen = false;
                                TimeText.SetColor(Super.PURE_WHITE_COLOR);
                                TimeText.SetVisibility(false);
                                if (SystemOpen.HasOpenedSystemList.Contains(124))
                                {
                                    SystemOpen.HasOpenedSystemList.Remove(124);
                                }
                                InitTopIcons();
                                return;
                            }

                            if (!TimeText.isVisibility)
                            {
                                TimeText.SetVisibility(true);
                            }
                            TimeText.SetColor(Super.RED_COLOR);
                            // With a day or more left, it shows whole days; 50 hours gives 2.
                            // Below that, it formats the remaining seconds (ticks / 10,000,000) as
                            // hours and minutes.
                            if (dataTime >= 24)
                            {
                                TimeText.text = string.Format(Global.GetLang("RankActivity_Tips1"), dataTime / 24);
                            }
                            else
                            {
                                var t = (NewServerRankEndTime.Ticks - TimeManager.GetCorrectDateTime().Ticks) / 10000000;
                                TimeText.text = UIHelper.FormatHour_Minute(t);
                            }
                        }
                    }
                }
            }
        }

        public void CheckPetZhaoHuanRedDot()
        {

        }

        public void ToSetBagRedDot()
        {
            if (!isSetBagRedDotUpdate)
                return;

            // The flag is cleared before the null check, so a missing bag dot still consumes the
            // request.
            isSetBagRedDotUpdate = false;
            if (mBagRedDot != null)
            {
                // The checks are ORed with short-circuit evaluation, so later checks are skipped
                // once one returns true.
                mBagRedDot.SetVisibility(ShiLiHotfixGameInterface.DetectionJuanxianRedDot()
                || GoodsManager.IsJinMangShiBeyondLimit()
                || AdvanceModule.DetectionIdentifyRedDot()
                || TouXianModule.GetCanUp()
                || UtilityFunctions.ConditionGiftsRedDot()
                || ExcellentExchangeVO.CheckRedPoint()
                || YueLiEntryModule.IsShowMaterialRedDot()
                || EquipForgeHotfixGameInterface.ShowArchangelRedDot()
                );
            }
        }

        public void SetBagRedDot(EventObject obj)
        {
            isSetBagRedDotUpdate = true;
        }

        protected override void OnVisible()
        {
            base.OnVisible();
            OnEraSetOpenTimeUpdateUIEvent(null);
        }

        /// <summary>
        /// 设置时间显示面板的显示状态
        /// </summary>
        /// <param name="isVisible"></param>
        public void SetEraTime_PanelIsVisible(bool isVisible)
        {
            // SetVisibility is called only when the state actually changes, which matters because
            // this runs every 300 ms.
            if (m_EraTime_Panel != null && m_EraTime_Panel.isVisibility != isVisible)
            {
                m_EraTime_Panel.SetVisibility(isVisible);
            }
        }

        /// <summary>
        /// 强制隐藏显示时间的面板
        /// </summary>
        /// <param name="bHide"></param>
        public void ForceHideEraPanel(bool bHide)
        {
            if (bHide)
            {
                m_bForceHideEra = true;
                SetEraTime_PanelIsVisible(false);
            }
            else
            {
                // Releasing the force-hide recomputes visibility instead of simply showing the
                // panel, so a countdown of zero stays hidden.
                m_bForceHideEra = false;
                OnEraSetOpenTimeUpdateUIEvent(null);
            }
        }

        /// <summary>
        /// 设置时间的文本
        /// </summary>
        /// <param name="shengYuTime"></param>
        public void SetTMText_EraTime(int shengYuTime)
        {
            if (m_TMText_EraTime != null)
            {
                m_TMText_EraTime.text = UIHelper.FormatSecs4(shengYuTime, "-");
            }
        }

        public void OnEraSetOpenTimeUpdateUIEvent(EventObject obj)
        {
            var shengYuTime = EraHotfixGameInterface.GetEraOpenShengYuTime();
            // Shown only when time remains, the scene is Normal or a cross-server normal map, and
            // the panel is not force-hidden.
            var show = shengYuTime > 0 && (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal || Global.IsKuaFuNormalMap()) && !m_bForceHideEra;
            SetEraTime_PanelIsVisible(show);
            if (show)
            {
                SetTMText_EraTime(shengYuTime);
            }
        }

        public void OnEraOnChangeUIEvent(EventObject obj)
        {
            var data = EraHotfixGameInterface.GetCurrentRoleEraVo();
            // A null era leaves the previous name and icon in place.
            if (data != null)
            {
                if (m_JiYuanName != null)
                {
                    m_JiYuanName.text = data.EraName;
                }

                if (m_JiYuanIcon != null)
                {
                    m_JiYuanIcon.spriteName = data.EraButton;
                }
            }
        }


        /// <summary>
        /// Static lookup for fly-in animations. It returns false, with both outputs null, when the
        /// view is not open. Otherwise the start is always mStartFlyPoint and the end is chosen by
        /// FlyType, with unknown types falling back to TMButton_187.
        /// </summary>
        public static bool GetStartFlyPointWidget(out Widget startWidget, out Widget endWidget, int FlyType = 0, bool FirstUnlockMX = false)
        {
            startWidget = null;
            endWidget = null;
            var view = UIViewManager.Instance.GetView(UIViewID.FunctionIcon) as FunctionIconView;
            if (view != null)
            {
                startWidget = view.mStartFlyPoint;
                switch ((FlyAnType)FlyType)
                {
                    case FlyAnType.SystemMenu:
                        endWidget = view.Img_RightSwitch;
                        break;
                    case FlyAnType.Activity:
                        endWidget = view.TMButton_187;
                        break;
                    case FlyAnType.SmartMap:
                        endWidget = view.EndFlyPointSmartMap;
                        break;

                    case FlyAnType.KuaFu:
                        // The end widget can be null when no active icon for system 110 is on the
                        // current page, yet the method still returns true.
                        endWidget = view.GetBtnBySystemid(110);
                        break;
                    case FlyAnType.Moxi:
                        endWidget = view.MoxiIcon;
                        break;
                    default:
                        endWidget = view.TMButton_187;
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取目标的飞入位置
        /// </summary>
        /// <param name="startWidget"></param>
        /// <returns></returns>
        public static bool GetTaskShowGetWayWidget(out Widget startWidget)
        {
            startWidget = null;
            var view = UIViewManager.Instance.GetView(UIViewID.FunctionIcon) as FunctionIconView;
            if (view != null)
            {
                startWidget = view.mtaskGetWay;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches only the active pooled widgets, so only icons on the page currently shown can
        /// be found. It returns the first match's "TMButton_0", or null.
        /// </summary>
        public TMButton GetBtnBySystemid(int SystemId)
        {
            int count = listActiveMainUIIconWidget.Count;
            for (int i = 0; i < count; i++)
            {
                var widget = listActiveMainUIIconWidget[i].MainWindow;
                if (widget == null)
                {
                    continue;
                }
                int sysId = Global.GetGuideParams<int>(widget);
                if (sysId == SystemId)
                {
                    PrefabWidget prefab = widget;
                    if (prefab != null)
                    {
                        TMButton button = prefab.GetWidgetByName("TMButton_0") as TMButton;
                        return button;
                    }

                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 新手引导显示位置
        /// </summary>
        /// <param name="GuideWidgetName"></param>
        /// <returns></returns>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            // Resolves a guide target from a name holding a system ID. When conversion gives 0,
            // only the bag icon's name is accepted. Otherwise it checks the right-panel children
            // first and then the active top icons, returning the first match's button.
            if (string.IsNullOrEmpty(GuideWidgetName))
            {
                return null;
            }

            int sysId = Global.SafeConvertToInt32(GuideWidgetName);

            //背包比较特别
            if (sysId == 0)
            {
                if (GuideWidgetName == "FuctionIconItem_2")
                {
                    return BeiBaoIcon.GetWidgetByName("TMButton_0");
                }
                return null;
            }
            if (Cp_RightPanel != null)
            {
                var count = Cp_RightPanel.GetChildCount();
                for (int i = 0; i < count; i++)
                {
                    var widget = Cp_RightPanel.GetChildAt(i);
                    if (widget == null)
                    {
                        continue;
                    }
                    int systemId = Global.GetGuideParams<int>(widget);
                    if (systemId == sysId)
                    {
                        PrefabWidget prefab = widget as PrefabWidget;

                        if (prefab != null)
                        {
                            TMButton button = prefab.GetWidgetByName("TMButton_0") as TMButton;
                            return button;
                        }

                        return null;
                    }
                }
            }

            if (Cp_TopPanel != null)
            {
                int count = listActiveMainUIIconWidget.Count;
                for (int i = 0; i < count; i++)
                {
                    var widget = listActiveMainUIIconWidget[i].MainWindow;
                    if (widget == null)
                    {
                        continue;
                    }

                    int systemId = Global.GetGuideParams<int>(widget);
                    if (systemId == sysId)
                    {
                        PrefabWidget prefab = widget;
                        if (prefab != null)
                        {
                            TMButton button = prefab.GetWidgetByName("TMButton_0") as TMButton;
                            return button;
                        }
                        return null;
                    }
                }
            }

            return null;
        }

        public void SetGongnengIconInfo(EventObject objEvent)
        {
            var data = objEvent as DefaultEventObject;
            if (data != null)
            {
                // Any non-empty parameter list triggers a full rebuild. The parameter values
                // themselves are not read.
                if (data.Param != null && data.Param.Length > 0)
                {
                    InitTopIcons();
                }
            }
        }


        public void OnEraMainIconShowEffectUIEvent(EventObject obj)
        {
            var evt = obj as DefaultEventObject;
            if (null != evt && evt.Param != null && evt.Param.Length > 0)
            {
                // True makes the era unlock effect visible and plays its animation. False only
                // hides it.
                bool isShow = (bool)(evt.Param[0]);
                if (isShow)
                {
                    m_JiYuanEffect.SetVisibility(true);
                    m_JiYuanEffect.PlayUMGAnimationByName("JieSuoAnim");
                }
                else
                {
                    m_JiYuanEffect.SetVisibility(false);
                }
            }
        }

        public void SystemOpenMsg(EventObject obj)
        {
            var data = obj as DefaultEventObject;
            if (data != null)
            {
                // As with SetGongnengIconInfo, at least one parameter is needed to trigger a
                // rebuild, and its value is ignored.
                if (data.Param != null && data.Param.Length > 0)
                {
                    InitTopIcons();
                }
            }
        }

        /// <summary>
        /// Cleans up on close: the auto-return timer is disposed, cached widgets are only dropped
        /// from the list, active widgets are destroyed, and every pending reveal or rotation timer
        /// is disposed.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            if (mDelayCloseTicker != null)
            {
                mDelayCloseTicker.Dispose();
                mDelayCloseTicker = null;
            }

            if (listCacheMainUIIconWidget != null)
            {
                listCacheMainUIIconWidget.Clear();
                listCacheMainUIIconWidget = null;
            }

            if (listActiveMainUIIconWidget != null)
            {
                for (int i = 0; i < listActiveMainUIIconWidget.Count; i++)
                {
                    listActiveMainUIIconWidget[i].Destroy();
                }
                listActiveMainUIIconWidget.Clear();
                listActiveMainUIIconWidget = null;
            }

            if (listTopIconTimer.Count > 0)
            {
                for (int i = 0; i < listTopIconTimer.Count; i++)
                {
                    listTopIconTimer[i].Dispose();
                }
                listTopIconTimer.Clear();
            }
        }

        /// <summary>
        /// Re-evaluates the award button's visibility from FunctionIconsModule. OnSwitchScene also
        /// calls it.
        /// </summary>
        public void AwardRecordChange(EventObject obj = null)
        {
            if (Button_AwardRecord)
            {
                Button_AwardRecord.SetVisibility(FunctionIconsModule.IsShowAwardRecordIcon(), false, true);
            }
        }

        public void AwardRecordChangeEffect(EventObject obj = null)
        {
            if (mAwardRecordEffect)
            {
                mAwardRecordEffect.SetVisibility(FunctionIconsModule.AwardRecordIsCanReceive);
            }
        }

        /// <summary>
        /// Returns null when no top icon prefab is registered for the ID.
        /// </summary>
        public static PrefabWidget SystemIDGetPrefabWidget(int systenId)
        {
            PrefabWidget prefab = null;
            topIconPrefabDic.TryGetValue(systenId, out prefab);
            return prefab;
        }

        /// <summary>
        /// Widget pool. InitTopIcons moves every active widget here through
        /// ReleaseAllMainUIIconWidget, and GetMainUIIconWidget reuses the cached ones first.
        /// </summary>
        public List<MainUIIconWidget> listCacheMainUIIconWidget = new List<MainUIIconWidget>();
        public List<MainUIIconWidget> listActiveMainUIIconWidget = new List<MainUIIconWidget>();
        /// <summary>
        /// The millisecond time at which the next parent-icon rotation is due. 0 means the next
        /// frame.
        /// </summary>
        public float lastChangeTopIconTime = 0f;

        /// <summary>
        /// Every pending delayed callback started by this view. Rebuilds, scene switches and close
        /// dispose them all.
        /// </summary>
        public List<DispatcherTimer> listTopIconTimer = new List<DispatcherTimer>();

        /// <summary>
        /// Overrides the red-dot ID that GetIsPageRed checks for a system ID. Systems not listed
        /// here fall back to their own TipId.
        /// </summary>
        public static Dictionary<int, int> SystemIdToRedDotId = new Dictionary<int, int>()
        {
            { 103, 100040 },
            { 102, 6300 },
            { 106, 100038 },
            { 111, 7600 },
            { 110, 101210 },
            { 104, 100500 },
            { 33, 100502 },
            { 101, 3008 },
            { 220, 100504 },
            { 38, 1019 },
            { 199, 10800 },
            { 47, 100950 },
            { 50, 100952 },
            { 71, 7104 },
            { 230, 200140 },
            { 222, 101308 },
            { 55, 200171 },
            { 212, 200200 }
        };

    }
}
