/*
 * Sets up the main in-game HUD when the view opens. OnOpen loads the panel, looks up its widgets
 * by name, and wires button handlers. These cover attacking, interaction, flying, riding, jumping,
 * auto fight, chat, red packets, downloads, photo mode and meditation. It registers many UI and
 * red-dot event handlers that keep the HUD in step with the leader and game data. Several refresh
 * methods are then called once with null so the widgets start out matching the current state.
 * Click handlers read fields that are assigned further down, so they depend on OnOpen having
 * finished before any input arrives.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public partial class JoystickUIView : AldaRix.GameFramework.UIView
    {
        /// <summary>
        /// Runs top to bottom once per open, and the order matters. LoadUI and AddToViewport must
        /// come before any GetWidgetByName lookup. Lambdas created early, such as the HitButton
        /// handler, read fields like CanvasPanel_Photo, mCameraSwitchPanel and QieHuan_Btn that are
        /// assigned later in this method; they only work because they run on later clicks.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // mLogic is the JoystickModule that later receives callbacks such as
            // Action_UpdateSkillList, FlyStateChangeUIEvent and ShowChangeMapName, so it must be
            // fetched before those assignments.
            mLogic = ModuleManager.Instance.GetUILogic<JoystickModule>();
            mUpdateModule = ModuleManager.Instance.GetUILogic<UpdateGameModule>();
            // Publishes this view on the global module so other code can reach the HUD without
            // going through the view manager.
            Global.JoystickModule.mJoystickUIView = this;
            // Initial snapshot of the connection type; the cellular branch further down overwrites
            // it with Cell explicitly.
            mConnectionType = SystemInfo.NetworkConnectionType;
            // 加载UI面版
            mMainWindow = LoadUI(GetUIPath(), true, false);
            // The SmartMap is only built when none exists yet. On a later open the existing
            // instance is kept, together with the smartMapRes it was built from, even though
            // mMainWindow has just been reloaded.
            if (mSmartMap == null)
            {
                smartMapRes = mMainWindow.GetWidgetByName("smartmap") as PrefabWidget;
                mSmartMap = new SmartMap(smartMapRes);
            }
            // The panel is added to the viewport right after loading and before any widget is
            // looked up or configured.
            AddToViewport();
            TMButton mainAttackBtns = mMainWindow.GetWidgetByName("MainAttackBtn") as TMButton;
            // OnPressed delivers true when the button goes down and false when it is released, so
            // one delegate drives both the press and release attack paths.
            mainAttackBtns.OnPressed = delegate(bool s)
            {
                if (s)
                {
                    OnPressAttackIcon();
                }
                else
                {
                    OnReleaseAttackIcon();
                    
                }
            };

            // 当有技能使用时，会通知SkillManager，SkillManager通知UI这边更新
            SkillManager.OnUseSkill += OnUseSkill;


            // 技能面板
            try
            {
                // If any of these lookups or the SkillJoystick constructor throws, the exception
                // is only logged and opening continues with the rest of the HUD.
                mSkillPanel = mMainWindow.GetWidgetByName("SkillPanel") as CanvasPanel;
                mMovePanel = mMainWindow.GetWidgetByName("MovePanel") as CanvasPanel;
                Canvas_BianShen = mMainWindow.GetWidgetByName("BianSPanel") as CanvasPanel;
                this.SkillJoystick = new SkillJoystick(mMainWindow, mLogic, mSkillPanel, mMovePanel, Canvas_BianShen);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            // Binds the module's skill-list callback to this SkillJoystick instance, so the module
            // triggers InitSkillPanel on the panel built just above.
            mLogic.Action_UpdateSkillList = SkillJoystick.InitSkillPanel;
            mBtn_DongZuo = mMainWindow.GetWidgetByName("_Btn_DongZuo") as TMButton;
            mTMButton_Close = mMainWindow.GetWidgetByName("_TMButton_Close") as TMButton;
            mTMImage_HongDian = mMainWindow.GetWidgetByName("_TMImage_HongDian") as TMImage;
            // The close button starts hidden and the interaction button visible. The two swap when
            // the interaction wheel opens and swap back through CloseJiaoHuPanelOnClick.
            mTMButton_Close.SetVisibility(false, false, true);
            // Called with null to set the red dot's initial state; the same method is later
            // registered for JiaoHuDongZuoUpdateRedPoint.
            UpdateRedPoint(null);

            // The checks run in order: a dead leader (LifeV <= 0) is ignored silently, then the
            // level gate and the BianShen gate each show a hint and stop. Only when all three pass
            // are the buttons swapped and the window opened.
            mBtn_DongZuo.OnClick = () =>
            {
                if (Global.Data.roleData.LifeV <= 0)
                {
                    return;
                }
                
                // Example: with InteractActionLevel configured as 30 and a level 25 role, the hint
                // is InteractAction1 formatted with GetShowLevel(30), and nothing opens.
                if (Global.Data.roleData.Level < UnifiedConfig.SpecialPara.GetIntData("InteractActionLevel"))
                {
                    Super.HintMainText(string.Format(Global.GetLang("InteractAction1"), Global.GetShowLevel(UnifiedConfig.SpecialPara.GetIntData("InteractActionLevel"))), false);
                    return;
                }

                // 变身中不能交互
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                if (leader.IsBianShen)
                {
                    Super.HintMainText("BianShenNotJiaoHu", false);
                    return;
                }

                mBtn_DongZuo.SetVisibility(false, false, true);
                mTMButton_Close.SetVisibility(true, false, true);
                // SafeOpenWindow passes the opened view to the callback. The callback casts it to
                // JiaoHuDongZuoView, plays lunpanZhanKai and only then builds the circle panel.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.JiaoHuDongZuo, delegate(UIView viewT)
                {
                    JiaoHuDongZuoView jiaoHuDongZuoView = viewT as JiaoHuDongZuoView;
                    jiaoHuDongZuoView.MainWindow.PlayUMGAnimationByName("lunpanZhanKai", 0, 1, 0, 1, false);
                    jiaoHuDongZuoView.InitCirclePanel();
                });
            };

            mTMButton_Close.OnClick = () =>
            {
                CloseJiaoHuPanelOnClick();
            };

            ClickEffect = mMainWindow.GetWidgetByName("ClickEffect") as PrefabWidget;
            SprintEffect_Fly = mMainWindow.GetWidgetByName("ClickEffect_Fly") as PrefabWidget;
            mLeftBottomPanel = mMainWindow.GetWidgetByName("LeftBottomPanel") as CanvasPanel;
            mFindPathDistancePanel = mMainWindow.GetWidgetByName("CanvasPanel_CangBaoTu") as CanvasPanel;
            mTargetText = mMainWindow.GetWidgetByName("TMTextBlock_0") as TMTextBlock;
            mDistanceText = mMainWindow.GetWidgetByName("TMTextBlock_1") as TMTextBlock;
            mTargetImage = mMainWindow.GetWidgetByName("TMImage_129") as TMImage;

            CanvasPanel tipIconPanel = mMainWindow.GetWidgetByName("CanvasPanel_TiShiIcon") as CanvasPanel;
            HorizontalBox tipIconParent = mMainWindow.GetWidgetByName("HorizontalBox_315") as HorizontalBox;
            // The hotfix manager creates the widget from its type-name string, passing the tip
            // panel and its horizontal box.
            messageIconWidget = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.HintMessageIconWidget", tipIconPanel, tipIconParent);
            mCanvasPanel_GongNeng = mMainWindow.GetWidgetByName("CanvasPanel_GongNeng") as CanvasPanel;
            mCanvasPanel_GongNeng.SetVisibility(true, false);

            mNPCVoiceoverView = new NPCVoiceoverView(mMainWindow.GetWidgetByName("NPCYinDao") as PrefabWidget);
            mNPCVoiceoverView.SetVisible(false);

            mFunctionOpenView = new FunctionOpenView(mMainWindow);

            PrefabWidget serverFunctoinIcon = mMainWindow.GetWidgetByName("ChengZhanKaiQi") as PrefabWidget;
            // Same hotfix instantiation pattern; this widget gets the function canvas and the
            // ChengZhanKaiQi prefab.
            serverFunctoinIconWidget = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.ServerFunctionMainIconWidget", mCanvasPanel_GongNeng, serverFunctoinIcon);

            mLuoLanShengYanPanel = mMainWindow.GetWidgetByName("CanvasPanel_LuoLanShengYan") as CanvasPanel;

            // 飞天背水一战模式
            Canvas_BS_Arrow = mMainWindow.GetWidgetByName("Canvas_BS_Arrow") as CanvasPanel;
            TMButton_BSSwitch = mMainWindow.GetWidgetByName("TMButton_BSSwitch") as TMButton;
            TMButton_BS_QieHuan = mMainWindow.GetWidgetByName("TMButton_BS_QieHuan") as TMButton;
            // Passes false to SelectFlyMonster, whereas the non-fly QieHuan button further down
            // calls SelectMonsterSprite instead.
            TMButton_BS_QieHuan.OnClick = () =>
            {
                GameInstance.Game.GameScene.SelectFlyMonster(false);
            };
            DButton_NorAttack = mMainWindow.GetWidgetByName("BS_NorAttack") as TMButton;
            ClickDSNorEffect = mMainWindow.GetWidgetByName("ClickDSNorEffect") as PrefabWidget;
            DButton_Up = mMainWindow.GetWidgetByName("Button_BS_UP") as TMButton;
            DButton_Down = mMainWindow.GetWidgetByName("Button_BS_Down") as TMButton;
            TMImage_FlyUp = mMainWindow.GetWidgetByName("TMImage_FlyUp") as TMImage;
            TMImage_BSFlyUp = mMainWindow.GetWidgetByName("TMImage_BSFlyUp") as TMImage;
            TMImage_FlyDown = mMainWindow.GetWidgetByName("TMImage_FlyDown") as TMImage;
            TMImage_BSFlyDown = mMainWindow.GetWidgetByName("TMImage_BSFlyDown") as TMImage;
            mDownloadCanvas = mMainWindow.GetWidgetByName("DownloadCanvas") as PrefabWidget;
            // These children are found on mDownloadCanvas rather than on the main window, so their
            // names only need to be unique inside that prefab.
            mDonwloadingCanvasPanel = mDownloadCanvas.GetWidgetByName("Downloading") as CanvasPanel;
            mDonwloadedCanvasPanel = mDownloadCanvas.GetWidgetByName("Download_Complete") as CanvasPanel;
            mDownloadedCircleImage = mDownloadCanvas.GetWidgetByName("TMImage_XueTiaoWo") as TMImage;
            mDonwloadStopCanvasPanel = mDownloadCanvas.GetWidgetByName("Downloading_Stop") as CanvasPanel;
            mXieZhuTeXiaoCanvasPanel = mMainWindow.GetWidgetByName("T_HuZhu") as CanvasPanel;
            // mTMTextBlock_AssistEffect below looks up the same T_HuZhu widget and hides it, so
            // after this method the widget ends up hidden.
            mXieZhuTeXiaoCanvasPanel.SetVisibility(true, false);
            mDownloadProcess = mDownloadCanvas.GetWidgetByName("_process") as TMTextBlock;
            mDownloadUI = mDownloadCanvas.GetWidgetByName("_DownloadUI") as TMButton;
            // mRedPoint belongs to the download prefab. The DownloadPak red-dot handler registered
            // later toggles it.
            mRedPoint = mDownloadCanvas.GetWidgetByName("_RedPoint") as TMImage;
            mTMTextBlock_AssistTimer = mMainWindow.GetWidgetByName("TMTextBlock_228") as TMTextBlock;
            mTMTextBlock_AssistTimer.SetVisibility(false, false, false);
            mTMTextBlock_AssistEffect = mMainWindow.GetWidgetByName("T_HuZhu") as CanvasPanel;
            mTMTextBlock_AssistEffect.SetVisibility(false, false, false);
            mLLSY_Btn = mMainWindow.GetWidgetByName("TMButton_2") as TMButton;
            mLLSY_Name = mMainWindow.GetWidgetByName("TMText_Name") as TMTextBlock;
            mLLSY_Des = mMainWindow.GetWidgetByName("TMText_TiaoJian") as TMTextBlock;

            mLLSY_Btn.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.LuoLanShengYanTip);
            };
            mLLSY_Name.text = Global.GetLang("LLSY_Text4");

            // Null-checked here, but the DownloadPak red-dot callback further down calls
            // SetVisibility on mRedPoint directly.
            if (mRedPoint != null)
            {
                mRedPoint.SetVisibility(false, false, false);
            }
            // Opening the download view is blocked while the current map's UI class is
            // JingJiChang; in every other mode the click opens eDownloadUIView.
            mDownloadUI.OnClick = () =>
            {
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.JingJiChang)
                    return;
                UIViewManager.Instance.OpenWindow((int)UIViewID.eDownloadUIView);
                
            };
            // On a cellular connection the Is4gDownload preference decides whether remote
            // downloads continue. A stored 0, or no stored value because the default is 0, pauses
            // the task; any other value leaves it running.
            if (SystemInfo.NetworkConnectionType == ENetworkConnectionType.Cell)
            {
                int is4GDownload = PlayerPrefs.GetInt("Is4gDownload", 0);
                if(is4GDownload == 0)
                {
                    RemoteResourceManager.Instance.PauseTask();
                }
                mConnectionType = ENetworkConnectionType.Cell;
            }

            // 飞天界面按钮
            mFlyUpBtn = mMainWindow.GetWidgetByName("BtnFlyUp") as TMButton;
            mFlyDownBtn = mMainWindow.GetWidgetByName("BtnFlyDown") as TMButton;
            TMButton assistPanelButton = mMainWindow.GetWidgetByName("TMButton_1") as TMButton;
            // The assist button only forwards to the hotfix interface; no state is kept here.
            assistPanelButton.OnClick = () => ZhanMengHotfixGameInterface.OpenZhanMengAssistMain();

            FlyButton = mMainWindow.GetWidgetByName("FlyButton") as TMButton;
            FlyButton.OnClick = OnClickFlyButton;
            RideButton = mMainWindow.GetWidgetByName("HouseButton") as TMButton;
            // The implicit bool check leaves the handler unset when the HouseButton lookup
            // returned nothing.
            if (RideButton) RideButton.OnClick = OnClickRideStateButton;
            FlyRideButton = mMainWindow.GetWidgetByName("TMButton_QieHuanSmall") as TMButton;
            Canvas_FlyRide = mMainWindow.GetWidgetByName("QieHuanPanel") as CanvasPanel;
            // The small switch button adds one rule on top of the ride button. When the map allows
            // flying but not wing flying, it hints ZuoQi_CanNotUseWings; otherwise it runs the
            // same OnClickRideStateButton.
            if (FlyRideButton) FlyRideButton.OnClick = () => 
            {
                if (SettingMapVO.CanFly() && !SettingMapVO.CanWingFly())
                {
                    Super.HintMainText("ZuoQi_CanNotUseWings");
                    return;
                }
                
                OnClickRideStateButton();
            };
            FlyRideImage = mMainWindow.GetWidgetByName("_TMImage_icon") as TMImage;
            // FlySprintImage must hold at least four slots. Slot 0 is the Fly image and starts
            // visible; slots 1 to 3 are Fly_1 to Fly_3 and start hidden.
            FlySprintImage[0] = mMainWindow.GetWidgetByName("Fly") as Image;
            FlySprintImage[0].SetVisibility(true, false);
            for (int i = 1; i < 4; i++)
            {
                FlySprintImage[i] = mMainWindow.GetWidgetByName("Fly_" + i) as Image;
                FlySprintImage[i].SetVisibility(false, false);
            }
            mPower = mMainWindow.GetWidgetByName("_Power") as ProgressBar;

            mTMImage_Battery = mMainWindow.GetWidgetByName("TMImage_6") as TMImage;
            OnClickRideStateButtonState();

            mFlyBtnEffect = mMainWindow.GetWidgetByName("FlyBtnClickEffect") as PrefabWidget;
            // The fly click effect starts Hidden; it is set through the Visibility property rather
            // than SetVisibility.
            mFlyBtnEffect.Visibility = UIVisibility.Hidden;

            InitFlyButtonEvent();

            JumpButton = mMainWindow.GetWidgetByName("MoveButton") as TMButton;
            JumpButton.OnClick = OnClickJumpButton;

            TMButton_QieHuan = mMainWindow.GetWidgetByName("TMButton_QieHuan") as TMButton;
            TMButton_QieHuan.OnClick = () =>
            {
                GameInstance.Game.GameScene.SelectMonsterSprite();
            };

            Image_FlyCD = mMainWindow.GetWidgetByName("Image_FlyCD") as PELLAREX.Image;
            // The fly cooldown image starts with isCircle and Alpha both set to 0 and is hidden
            // until a cooldown shows it.
            Image_FlyCD.SetMaterialProperty("isCircle", 0);
            Image_FlyCD.SetMaterialProperty("Alpha", 0);
            Image_FlyCD.SetVisibility(false, false);

            CanvasPanel_MapTitle = mMainWindow.GetWidgetByName("CanvasPanel_MapTitle") as CanvasPanel;

            mGoodPanel = mMainWindow.GetWidgetByName("_GoodUse") as CanvasPanel;

            TMButton huanmeiDan = mMainWindow.GetWidgetByName("TMButton_JiaXue") as TMButton;

            // mYaojiClick is a delegate field assigned as the click handler. The button itself
            // starts hidden.
            huanmeiDan.OnClick = mYaojiClick;
            huanmeiDan.SetVisibility(false, false);

            mInterActionExit = mMainWindow.GetWidgetByName("_InterActionExit") as TMButton;
            mInterActionExitEffect = mMainWindow.GetWidgetByName("GuideEffect_Circle") as PrefabWidget;

            // The exit button is optional. When present it starts hidden, and a click ends the
            // interaction through InterActionModule and hides both the button and its guide
            // effect.
            if (mInterActionExit != null)
            {
                mInterActionExit.SetVisibility(false, false);
                mInterActionExit.OnClick = () =>
                {
                    ModuleManager.Instance.GetUILogic<InterActionModule>().FinishInterAction();
                    mInterActionExit.SetVisibility(false, false);
                    mInterActionExitEffect.SetVisibility(false, false);
                };
            }

            HitButton = mMainWindow.GetWidgetByName("HitButton") as TMButton;

            // Toggles between the skill panel and the move panel. It refuses in a safe region
            // where the map does not allow attack, and in water, with a hint each time. While the
            // leader is in MapTravel it returns silently.
            HitButton.OnClick = () =>
            {
                // 安全区 所以攻击按钮隐藏
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                bool isSafeRegion = (leader.IsInSafeRegion && !SettingMapVO.IsSafeRegionAttack());
                GActions activeChildState = leader.RoleAction.ActiveChildState;

                if (isSafeRegion)
                {
                    Super.HintMainText("CantSkillInSafe");
                    return;
                }

                if(leader.IsInWater)
                {
                    Super.HintMainText("Swim_SwitchTips");
                    return;
                }
                // 滑翔
                if (leader.RoleAction.ActiveState == GActions.MapTravel)
                {
                    return;
                }
                PELLAREX.UIVisibility visible = mSkillPanel.Visibility;
                // The skill panel shows if the fight panel is forced, or the leader is gliding, or
                // the leader is not airborne in fly mode. Example: fly panel shown, leader not on
                // ground and not jumping, ShowFightPanel false, not gliding, gives isVisible
                // false, so the skill panel hides and the move panel shows.
                bool isVisible = JoystickModule.ShowFightPanel || !(IsShowFlyPanel() && !leader.RoleAction.IsOnGround && !leader.RoleAction.IsJumpState) || leader.RoleAction.ActiveState == GActions.Glide;
                mSkillPanel.SetVisibility(isVisible);
                mSetGuideBtnState(isVisible);
                mMovePanel.SetVisibility(!isVisible);
                // The photo canvas and camera switch only appear when the move panel is showing.
                // The photo canvas also needs isShowPhotoCanvas, and both need mLogic.ShowPhoto.
                CanvasPanel_Photo.SetVisibility(!isVisible && isShowPhotoCanvas && mLogic.ShowPhoto);
                mCameraSwitchPanel.SetVisibility(!isVisible && mLogic.ShowPhoto);
                QieHuan_Btn.SetVisibility(!isVisible);
                // The popup animation only plays when the skill panel's visibility actually
                // changed. The collapsed and shown cases play PopupSkill with different arguments.
                if (visible != mSkillPanel.Visibility)
                {
                    if(mSkillPanel.Visibility == UIVisibility.Collapsed)
                    {
                        mMainWindow.PlayUMGAnimationByName("PopupSkill", 0, 1, 1, 1, false);
                    }
                    else
                    {
                        mMainWindow.PlayUMGAnimationByName("PopupSkill", 0, 1, 0, 1, false);
                    }
                }

                // Stamps a time 3000 ms from now in NextUpdatePanelTime.
                NextUpdatePanelTime = Time.milliseconds + 3000;
            };


			// The observer is registered and then invoked once with null, so the news button
			// starts matching current data without waiting for the event.
			UIEventCenter.Instance.RegisterObserver((int)EventType.NewsShowHaveData, new Action<EventObject>(OnNewsShowHaveDataStateChange));
			TMButton_GXYG = mMainWindow.GetWidgetByName("TMButton_GXYG") as TMButton;
            TMButton_GXYG.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow((int)UIViewID.NewsShow);
            };
			OnNewsShowHaveDataStateChange(null);

			UIEventCenter.Instance.RegisterObserver((int)EventType.NewsShowRewardRedDotUpdate, new Action<EventObject>(OnNewsShowRewardRedDotUpdate));
			// This _RedPoint is looked up on the main window, separate from mRedPoint, which was
			// found inside the download prefab.
			_RedPoint = mMainWindow.GetWidgetByName("_RedPoint") as TMImage;
			// Immediate call with null sets the initial news reward red dot.
			OnNewsShowRewardRedDotUpdate(null);
            widgetLieMoTiXing = mMainWindow.GetWidgetByName("LieMoTiXing") as PrefabWidget;

            // The LieMoTiXing hotfix widget and its three refresh events are only set up when the
            // prefab exists. A failure while instantiating or registering is logged and skipped.
            if (widgetLieMoTiXing != null)
            {
                try
                {
                    mLieMoTiXing = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.LieMoTiXing", widgetLieMoTiXing);
                    // ChangeMap, GetLieMoData and RefreshLieMoState all route to the same
                    // CheckLiemoIconShow.
                    this.RegisterUIEvent(EventType.ChangeMap, CheckLiemoIconShow);
                    this.RegisterUIEvent(EventType.GetLieMoData, CheckLiemoIconShow);
                    this.RegisterUIEvent(EventType.RefreshLieMoState, CheckLiemoIconShow);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }

            // 超度进度条(隐藏)
            PrefabWidget chuanDaoProgress = mMainWindow.GetWidgetByName("ChuanDaoProgress") as PrefabWidget;
            mChuanDaoProgress = new ZMChuanDaoProgress(chuanDaoProgress);

            mNodeLegionCarry = mMainWindow.GetWidgetByName("ShouJi_JinDu") as PrefabWidget;
            // The progress bar and text are children of the ShouJi_JinDu prefab. The whole node
            // starts hidden.
            mBarLegionCarry = mNodeLegionCarry.GetWidgetByName("_Countdown_ProgressBar_ChuanSong") as ProgressBar;
            mTxtLegionCarry = mNodeLegionCarry.GetWidgetByName("TMText_MiaoShu") as TMTextBlock;
            mNodeLegionCarry.SetVisibility(false);
            // The rob start and finish events are only registered when the progress bar is found.
            if (mBarLegionCarry != null)
            {
                this.RegisterUIEvent(EventType.LegionCarryStartRob, LegionCarryStartRob);
                this.RegisterUIEvent(EventType.LegionCarryFinishRob, LegionCarryFinishRob);
            }

            // Class-specific HUD pieces and the revive block are created through the hotfix
            // manager by type name, each given the main window to find its own widgets.
            mHotfixSpellSword = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.SpellSwordHud", mMainWindow);

            mHotfixRuneMagician = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.RuneMagicianHud", mMainWindow);

            mHotfixRevive = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.HotfixReviveBlock", mMainWindow);

            Cp_KaoHuoBoxPanel = mMainWindow.GetWidgetByName("CanvasPanel_KaoHuo") as CanvasPanel;
            Pw_KaohuoPurepleBox = mMainWindow.GetWidgetByName("TiShiItem") as PrefabWidget;
            // The purple and orange box prefabs contain children with the same names (TMText_Num,
            // TMButton_111, TMImage_Icon), so each lookup is scoped to its own prefab.
            Tb_KaoHuoPurepleBoxNum = Pw_KaohuoPurepleBox.GetWidgetByName("TMText_Num") as TMTextBlock;
            Btn_KaohuoPureple = Pw_KaohuoPurepleBox.GetWidgetByName("TMButton_111") as TMButton;
            Btn_KaohuoPureple.OnClick = OnClickPurepleBox;
            Im_PurepleBoxImage = Pw_KaohuoPurepleBox.GetWidgetByName("TMImage_Icon") as TMImage;
            Pw_KaohuoOrangeBox = mMainWindow.GetWidgetByName("TiShiItem_C_0") as PrefabWidget;
            Tb_KaoHuoOrangeBoxNum = Pw_KaohuoOrangeBox.GetWidgetByName("TMText_Num") as TMTextBlock;
            Btn_KaohuoOrange = Pw_KaohuoOrangeBox.GetWidgetByName("TMButton_111") as TMButton;
            Btn_KaohuoOrange.OnClick = OnClickOrangeBox;
            Im_OrangeBoxImage = Pw_KaohuoOrangeBox.GetWidgetByName("TMImage_Icon") as TMImage;

            mFlySprintBtn = mMainWindow.GetWidgetByName("BtnFlySprint") as TMButton;
            mFlySprintBtn.OnClick = OnClickFlySprintButton;

            mFlyPanel = mMainWindow.GetWidgetByName("FlyPanel") as CanvasPanel;
            // The fly panel starts collapsed. OnSyncFlyState is then registered on the module so
            // fly-state changes reach this view.
            mFlyPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
            mFlyPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
            mLogic.FlyStateChangeUIEvent = OnSyncFlyState;

            mCamFunctionPanel = mMainWindow.GetWidgetByName("SpreadPanel") as CanvasPanel;
            // The spread panel and its toggle both start Hidden. The open toggle and the close
            // button share OnClickCamPanelToggle.
            mCamFunctionPanel.Visibility = UIVisibility.Hidden;
            mCamPanelToggleBtn = mMainWindow.GetWidgetByName("BtnSpread") as TMButton;
            mCamPanelToggleBtn.Visibility = UIVisibility.Hidden;
            mCamPanelToggleBtn.OnClick = OnClickCamPanelToggle;
            TMImage_Spread = mMainWindow.GetWidgetByName("TMImage_Spread") as TMImage;
            mCamPanelToggleCloseBtn = mMainWindow.GetWidgetByName("BtnSpreadClose") as TMButton;
            mCamPanelToggleCloseBtn.OnClick = OnClickCamPanelToggle;

            //月回功能按钮
            mBtnAct = mMainWindow.GetWidgetByName("BtnAct") as TMButton;
            mBtnAct.OnClick = () => 
            {
                // The click only opens the GM window when the role's GMAuth is above 0; otherwise
                // it does nothing.
                if (Global.Data.roleData.GMAuth > 0) UIViewManager.Instance.OpenWindow(UIViewID.GM);
            };

            // 回城复活
            mBtnReturn = mMainWindow.GetWidgetByName("BtnReturn") as TMButton;
            mBtnReturn.OnClick = OnClickReturnButton;

            // 自动战斗
            AutoFightPanel = mMainWindow.GetWidgetByName("AutoPanel") as CanvasPanel;
            AutoFightPanel2 = mMainWindow.GetWidgetByName("AutoPanel2") as CanvasPanel;
            mCanvas_AutoFightEffect = mMainWindow.GetWidgetByName("AutoFightEffect") as PrefabWidget;
            mCanvas_AutoFightEffect2 = mMainWindow.GetWidgetByName("AutoFightEffect2") as PrefabWidget;
            mCanvas_AutoFollowEffect = mMainWindow.GetWidgetByName("AutoFollowEffect") as PrefabWidget;
            CanvasPanel_AssistPanel = mMainWindow.GetWidgetByName("CanvasPanel_XieZhu") as CanvasPanel;
            CanvasPanel_NewAssisPanel = mMainWindow.GetWidgetByName("CanvasPanel_110") as CanvasPanel;
            mTMButton_AutoFight = mMainWindow.GetWidgetByName("Btn_AutoFight") as TMButton;
            // Both auto-fight buttons are optional and share the same AutoFight handler.
            if (mTMButton_AutoFight)
            {
                // 开始自动战斗
                mTMButton_AutoFight.OnClick = AutoFight;
            }
            mTMButton_AutoFight2 = mMainWindow.GetWidgetByName("Btn_AutoFight2") as TMButton;
            if (mTMButton_AutoFight2)
            {
                // 开始自动战斗
                mTMButton_AutoFight2.OnClick = AutoFight;
            }
            mTxt_ZiDong = mMainWindow.GetWidgetByName("Txt_ZiDong") as TMTextBlock;
            mTxt_ZiDong.text = Global.GetLang("ZD1");
            mTxt_ZiDong2 = mMainWindow.GetWidgetByName("Txt_ZiDong2") as TMTextBlock;
            // The second label is optional and gets the same ZD1 text as the first.
            if(mTxt_ZiDong2) mTxt_ZiDong2.text = Global.GetLang("ZD1");
            // 一键拾取战利品
            if (mTMButton_PickUp)
                mTMButton_PickUp.OnClick = OnClickPickUp;

            //检测药剂是否上
            try //线上还是报了错，再加个try提高保险
            {
                // Wrapped so that a failure inside the goods refresh is logged and does not stop
                // the rest of the HUD from opening.
                UpdateGoodsData(null);
            }
            catch (Exception e)
            {
                Debug.LogError("主界面药剂初始化报错！原因是药剂用了GoodIcon的代码但没用GoodIcon的资源！所以只要好GoodIcon蓝图一改，主界面都要崩溃！！坑坑坑");
                Debug.LogException(e);
            }
            // InitCheckRedDot lives on the module instance, so the goods red-dot check runs on the
            // first open only and is skipped on later opens.
            if (!JoystickModule.Instance.InitCheckRedDot)
            {
                JoystickModule.Instance.InitCheckRedDot = true;
                OnCheckRedDotFromGoodsEvent(null);
            }

            Text_ProcTest = mMainWindow.GetWidgetByName("TMText_GM") as TMTextBlock;
            ChatPanel = mMainWindow.GetWidgetByName("Chat") as CanvasPanel;
            TMButton_Chat = mMainWindow.GetWidgetByName("TMButton_Chat") as TMButton;
            chatText = mMainWindow.GetWidgetByName("TMEditableTextBox_Chat") as TMEditableTextBox;
            // Committing the text box and pressing the chat button both call SendChatMessage.
            chatText.OnTextCommitted = SendChatMessage;
            TMButton_Chat.OnClick = SendChatMessage;
            VerticalBox_181 = mMainWindow.GetWidgetByName("VerticalBox_181") as VerticalBox;
            // Lets the module push map-name display into this view.
            mLogic.ShowChangeMapName = ShowChangeMapName;

            VerticalBox_BeiDong = mMainWindow.GetWidgetByName("VerticalBox_BeiDong") as VerticalBox;
            mGameChat = mMainWindow.GetWidgetByName("gameChat") as CanvasPanel;

            mBuffBox = mMainWindow.GetWidgetByName("HorizontalBox_Buff") as HorizontalBox;
            mDebuffBox = mMainWindow.GetWidgetByName("HorizontalBox_Debuff") as HorizontalBox;
            mSpecialBox = mMainWindow.GetWidgetByName("VerticalBox_BuffProgress") as VerticalBox;

            mCanvasPanel_HongBao = mMainWindow.GetWidgetByName("CanvasPanel_HongBao") as CanvasPanel;
            mRedPacketBtn = mMainWindow.GetWidgetByName("TMButton_94") as TMButton;
            mRedPacketBtn.OnClick = () => RedPacketHotfixGameInterface.GetOneRedPacket();

            mSignalCanvas = mMainWindow.GetWidgetByName("_Signal") as CanvasPanel;
            mSignalSign1 = mMainWindow.GetWidgetByName("_Signal1") as TMImage;
            mSignalSign2 = mMainWindow.GetWidgetByName("_Signal2") as TMImage;
            mSignalSign3 = mMainWindow.GetWidgetByName("_Signal3") as TMImage;
            mSignalSign4 = mMainWindow.GetWidgetByName("_Signal4") as TMImage;

            mWifiCanvas = mMainWindow.GetWidgetByName("_Wifi") as CanvasPanel;
            mWifiSign1 = mMainWindow.GetWidgetByName("_WifiSign1") as TMImage;
            mWifiSign2 = mMainWindow.GetWidgetByName("_WifiSign2") as TMImage;
            mWifiSign3 = mMainWindow.GetWidgetByName("_WifiSign3") as TMImage;
            mWifiSign4 = mMainWindow.GetWidgetByName("_WifiSign4") as TMImage;

            // The three buff containers are emptied here; UpdateBuff is called further down in
            // this method.
            mBuffBox.ClearChildren();
            mDebuffBox.ClearChildren();
            mSpecialBox.ClearChildren();

            mCanvasPanel_SuperHongBao = mMainWindow.GetWidgetByName("CanvasPanel_HongBao_1") as CanvasPanel;
            mSuperRedPacketBtn = mMainWindow.GetWidgetByName("TMButton_Super") as TMButton;
            mSuperRedPacketBtn.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.SuperRedPacket);
            };

            Pw_ExpBoostDetial = mMainWindow.GetWidgetByName("ExpJiaCheng") as PrefabWidget;
            // The exp boost detail starts hidden; its labels are looked up inside that prefab.
            Pw_ExpBoostDetial.SetVisibility(false, false);

            mLblLevle = Pw_ExpBoostDetial.GetWidgetByName("TMTextLevel") as TMTextBlock;
            mLblExpPercent = Pw_ExpBoostDetial.GetWidgetByName("TMTextExpBoost") as TMTextBlock;
            mLblLevelNeedDay = Pw_ExpBoostDetial.GetWidgetByName("TMTextDay") as TMTextBlock;
            RichText_ExtraExp = mMainWindow.GetWidgetByName("ChuCunJingYan") as TMRichTextBlock;
            RichText_ExpFull = mMainWindow.GetWidgetByName("LeiJiShangXian") as TMRichTextBlock;
            TMButton_ExtraExp = mMainWindow.GetWidgetByName("TMButton_ExtraExp") as TMButton;
            RichText_ExpFull.text = Global.GetLang("EXPAutoExchange_Text4");

            TMButton_ExtraExp.OnClick = OnClickExtraExp;

            TMButton chakan = mMainWindow.GetWidgetByName("TMButton_112") as TMButton;
            // OnPressed receives press and release, so the exp detail can follow how long the
            // button is held.
            chakan.OnPressed = OnPressExpBtn;

            UpdateBuff();
            
            weatherUIWidget = new WeatherUIWidget(mMainWindow.GetWidgetByName("Weather_Effect") as PrefabWidget);
            
            CanvasPanel_DownMiddle = mMainWindow.GetWidgetByName("CanvasPanel_DownMiddle") as PELLAREX.CanvasPanel;

            // 统一拍照功能菜单
            CanvasPanel_Photo = mMainWindow.GetWidgetByName("CanvasPanel_XiangJi") as CanvasPanel;
            TMButtonPhoto = mMainWindow.GetWidgetByName("TMButton") as TMButton;
            mHongDianOnPhoto = mMainWindow.GetWidgetByName("HongDian") as TMImage;

            // 网络延迟
            TMText_PingNetwork = mMainWindow.GetWidgetByName("TMText_PingNetwork") as TMTextBlock;
            
            //冥想
            mTMButton_MingXiang = mMainWindow.GetWidgetByName("TMButton_MingXiang") as TMButton;
            mImage_XingXiang_JingDu = mMainWindow.GetWidgetByName("TMImage_Water") as TMImage;
            mCanvasPanel_MingXiang = mMainWindow.GetWidgetByName("CanvasPanel_150") as CanvasPanel;
            // The meditation panel is only visible once the MingXiang function is open.
            mCanvasPanel_MingXiang.SetVisibility(SystemOpen.IsGongNengOpend(SystemOpenID.MingXiang));
            mTMButton_MingXiang.OnClick = () => 
            {
                MingXiangGameInterface.CMD_SPR_FINDMEDITATE_Request();
            };
            // Picks the open or closed animation from the current meditation state and sets the
            // water image's Volume from the meditation time.
            mMainWindow.PlayUMGAnimationByName(MingXiangGameInterface.GetMingXiangState() ? "MingXiangKaiQiAnim" : "MingXiangGuanBiAnim", 0, 1, 0, 1, false);
            mImage_XingXiang_JingDu.SetMaterialProperty("Volume", MingXiangGameInterface.GetMingXiangTime());
            // The timer refreshes Volume every 60 seconds. It is started only when meditation is
            // active; otherwise it is disposed straight away.
            refreshTimer = new DispatcherTimer("RefreshMingXiangUI");
            refreshTimer.Tick = (e, s) =>
            {
                mImage_XingXiang_JingDu.SetMaterialProperty("Volume", MingXiangGameInterface.GetMingXiangTime());
            };
            refreshTimer.IntervalSeconds = 60;
            if (MingXiangGameInterface.GetMingXiangState())
            {
                refreshTimer.Start();
            }
            else
            {
                refreshTimer.Dispose();
            }

            // Test
            var test = mMainWindow.GetWidgetByName("TestBtn") as TMButton;
            // Both test buttons are wired only if the layout contains them.
            if (test != null)
            {
                test.OnClick = () =>
                {
                    UIEventCenter.Instance.Execute(EventType.MoneyGetEffect, 58, 50, 200);
                };
            }

            var test1 = mMainWindow.GetWidgetByName("TestBtn1") as TMButton;
            if (test1 != null)
            {
                test1.OnClick = () =>
                {
                    TMAudioManager.Instance.PlayNPCTalkLine("Voice_Task_210");
                };
            }

            // isShowPhotoCanvas is later read by the HitButton and QieHuan handlers. When photos
            // are not allowed, the photo canvas is also hidden right away.
            if (GameModeBehaviour.CanShowPhotoButton())
            {
                isShowPhotoCanvas = true;
            }
            else
            {
                isShowPhotoCanvas = false;
                CanvasPanel_Photo.SetVisibility(false);
            }

            TMButtonPhoto.OnClick = () =>
            {
                UIEventCenter.Instance.Execute(EventType.OpenPaiZhaoWindow);
            };
            // Red-dot callbacks receive the item; its IsActive drives the photo and download dots.
            RegRedDotEvent(RedDotId.PaiZhaoMainMenu, (int type, RedDotItem reddotItem) =>
            {
                mHongDianOnPhoto.SetVisibility(reddotItem.IsActive, false);
            });

            RegRedDotEvent(RedDotId.DownloadPak, (int type, RedDotItem reddotItem) =>
            {
                mRedPoint.SetVisibility(reddotItem.IsActive, false);
            });

            bool hasAward = Global.Data.roleData.hasAward;
            
            // Without hasAward, the DownloadPak red dot is switched off. Because of the callback
            // above, this also hides mRedPoint.
            if(!hasAward)
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.DownloadPak, false);
            }
            
            m_FogSites_Canvas = mMainWindow.GetWidgetByName("MiWuPanel") as CanvasPanel;
            InitBottomInfo();
            RegisterUIEvent(EventType.ZM_JoinZhanMeng, ZM_ZhanMengEvent);
            RegisterUIEvent(EventType.LuoLanShengYanOpen, LuoLanShengYanOpenEvent);
            RegisterUIEvent(EventType.ZM_QuitZhanMeng, ZM_ZhanMengEvent);
            RegisterUIEvent(EventType.HasNewAssistMsg, HasNewAssistMsgEvent);
            // Buff events only raise mNeedUpdateBuff; this handler does not rebuild the buff
            // boxes.
            RegisterUIEvent(EventType.AddOrRemoveBuff, (e) => 
            {
                mNeedUpdateBuff = true;
            });
            RegisterUIEvent(EventType.LeaderUpdateBuff, (e) =>
            {
                mNeedUpdateBuff = true;
            });
            // Method groups on SkillJoystick bind to the instance that exists now, so this needs
            // the SkillJoystick created in the try block above.
            RegisterUIEvent(EventType.SkillAttack, SkillJoystick.RefreshSkillButton);
            RegisterUIEvent(EventType.AutoFight, RefreshAutoFightButton);         
            RegisterUIEvent(EventType.ShowMainUIPickUpBtn, RefreshPickUpButton);
            RegisterUIEvent(EventType.LeaderInSafeRegionChange, LeaderInSafeRegionChange);
            RegisterUIEvent(EventType.LeaderInWaterChange, LeaderInWaterChange);
            RegisterUIEvent(EventType.LeaderInDoorChange, LeaderInHouseChange);
            RegisterUIEvent(EventType.LeaderGrideChange, LeaderGrideChange);
            RegisterUIEvent(EventType.LeaderOnHorse, OnHorseChangeState);
            RegisterUIEvent(EventType.LeaderBianShen, UpdateJumpButtonState);
            RegisterUIEvent(EventType.LeaderOnGround, UpdateJumpButtonState);
            RegisterUIEvent(EventType.LeaderJump, LeaderJumpState);
            RegisterUIEvent(EventType.LeaderGlide, LeaderGlideState);
            RegisterUIEvent(EventType.BossRankChange, BossRankViewChange);
            RegisterUIEvent(EventType.BeiDongSkill, AddBeiDongSkill);
            RegisterUIEvent(EventType.BossCome, BossCome);
            RegisterUIEvent(EventType.BossRankChange2, BossRankChange2);
            RegisterUIEvent(EventType.SetFlyState, SetFlyStateButton);
            RegisterUIEvent(EventType.UpdateLeaderFlyState, UpdateLeaderFlyState);
            RegisterUIEvent(EventType.MapAreaChange, ShowChangeAreaName);
            // Adding, removing and updating goods and bag expansion all go through
            // UpdateGoodsData, the same method called inside the try block above.
            RegisterUIEvent(EventType.AddGoodsData, UpdateGoodsData);
            RegisterUIEvent(EventType.RemoveGoodsData, UpdateGoodsData);
            RegisterUIEvent(EventType.UpdateGoodsData, UpdateGoodsData);
            RegisterUIEvent(EventType.BagGridExpansion, UpdateGoodsData);

            RegisterUIEvent(EventType.CheckRedDotFromGoods, OnCheckRedDotFromGoodsEvent);
            RegisterUIEvent(EventType.CheckRedDotFromMoney, OnCheckRedDotFromMoneyEvent);
            RegisterUIEvent(EventType.LevelUp, OnLevelUp);

            RegisterUIEvent(EventType.AddSkillData, SkillJoystick.RefreshSkillSystemOpen);
            RegisterUIEvent(EventType.ATTRIBChange, AttributeChange);
            RegisterUIEvent(EventType.WeatherChange, RefreshEnvironmentIcom);
            RegisterUIEvent(EventType.MainUILeftButton, OnLeftBottomPanel);
            RegisterUIEvent(EventType.ResetJoyFlyPressState, ResetFlyPressState);
            RegisterUIEvent(EventType.RefreshYaoji, OnRefreshYaoJi);
            RegisterUIEvent(EventType.RefreshInterAction, OnRefreshInterAction);
            RegisterUIEvent(EventType.CloseInterAction, OnCloseInterAction);
            RegisterUIEvent(EventType.NotifyFlyFlagState, NotifyFlyFlagState);
            RegisterUIEvent(EventType.Camera3DSwitch, RefreshCameraIcon);
            RegisterUIEvent(EventType.JiaoHuDongZuoUpdateRedPoint, UpdateRedPoint);
            RegisterUIEvent(EventType.LeaderAlreadyAutoFindRoad, LeaderAlreadyAutoFindRoad);
            RegisterUIEvent(EventType.AutoFightVisible, AutoFightVisible);
            RegisterUIEvent(EventType.SmallMapVisible, HandleSmartMapVisibility);

            RegisterUIEvent(EventType.ChangeWeatherDayNight, HandleChangeWeatherDayNight);
            RegisterUIEvent(EventType.UpdateKaohuoBoxNum, HandleUpdateKaohuoBoxNum);
            RegisterUIEvent(EventType.SetKaoHuoBoxImg, HandleKaoHuoBoxImage);
            RegisterUIEvent(EventType.CameraPanelVisibility, HandleCameraPanelVisibility);
            RegisterUIEvent(EventType.SafeRegionCameraSettingShow, HandleSafeRegionCameraSettingShow);
            RegisterUIEvent(EventType.UpdateFlyGameSkillPanel, HandleUpdateFlyGameSkillPanel);
            // Poison data is handed directly to the SmartMap kept in mSmartMap.
            RegisterUIEvent(EventType.UnderCityPoisonData, mSmartMap.ServerPoisonInfo);
            RegisterUIEvent(EventType.PetSkillIconData, PetSkillUpdateSkill);
            RegisterUIEvent(EventType.RoadDistance, UpdateDistancePanelInfo);
            RegisterUIEvent(EventType.LuoLanChengZhanGSSwitch, OnLuoLanChengZhanGSSwitchEvent);
            RegisterUIEvent(EventType.NextSwitchSprint, NextSwitchSprintEvent);
            RegisterUIEvent(EventType.EnterSprint, EnterSprintEvent);
            RegisterUIEvent(EventType.BianShenSkillNum, SkillJoystick.UpdateBianShenSkillNum);
            RegisterUIEvent(EventType.UpdateNormalSkill, SkillJoystick.UpdateNormalSkill);
            RegisterUIEvent(EventType.CloseNPCVoiceOver, (e) => { mNPCVoiceoverView.CloseWindow(); });
            RegisterUIEvent(EventType.HotfixPCKeyCodeDown, PCKeyCodeDownEvent);
            RegisterUIEvent(EventType.UpdateBUFFJoystick, UpdateBUFFJoystick);

            RegisterUIEvent(EventType.MagicSoulUpStar, MagicSoulUpStarEvent);
            // Repeats the opening meditation setup whenever the state changes: animation, Volume,
            // and starting or disposing refreshTimer.
            RegisterUIEvent(EventType.ChangeMingXingState, (e) => 
            {
                mMainWindow.PlayUMGAnimationByName(MingXiangGameInterface.GetMingXiangState() ? "MingXiangKaiQiAnim" : "MingXiangGuanBiAnim", 0, 1, 0, 1, false);
                mImage_XingXiang_JingDu.SetMaterialProperty("Volume", MingXiangGameInterface.GetMingXiangTime());
                if (MingXiangGameInterface.GetMingXiangState())
                {
                    refreshTimer.Start();
                }
                else
                {
                    refreshTimer.Dispose();
                }
            });

            RegisterUIEvent(EventType.TeamStartFollowEvent, OnTeamStartFollowEvent);

            // The red packet panel needs both an active red dot and IOS_CHECK to be false; the
            // super red packet only needs the active dot.
            RegRedDotEvent(RedDotId.RedPacket, (s, e) => mCanvasPanel_HongBao.SetVisibility(e.IsActive && !SDKInterface.IOS_CHECK));
            RegRedDotEvent(RedDotId.SuperRedPacket, (s, e) => mCanvasPanel_SuperHongBao.SetVisibility(e.IsActive));
            
            // Initial refreshes with null bring the environment icon and leader fly state in line
            // before any event arrives.
            RefreshEnvironmentIcom(null);
            UpdateLeaderFlyState(null);
            InitCameraPart();
            // On iOS, CanvasPanel_DownMiddle is shifted down by a device-specific amount. The
            // later device-name check runs after the device-type branch, so a matching name sets
            // the offset to -11 even if a type branch chose -12 or -13 first.
            if (ZalbeRia.Application.platform == "iOS")
            {
                ZalbeRia.iOS.EIOSDevice enumDevice = ZalbeRia.iOS.Device.deviceType;

                if (enumDevice == ZalbeRia.iOS.EIOSDevice.IOS_IPhoneX || enumDevice == ZalbeRia.iOS.EIOSDevice.IOS_IPhoneXS)
                {
                    CanvasPanel_DownMiddle.slotPosition = new ZalbeRia.Vector2(0, -12);
                }
                else if (enumDevice == ZalbeRia.iOS.EIOSDevice.IOS_IPhoneXSMax)
                {
                    CanvasPanel_DownMiddle.slotPosition = new ZalbeRia.Vector2(0, -13);
                }
                else if (enumDevice == ZalbeRia.iOS.EIOSDevice.IOS_IPhoneXR)
                {
                    CanvasPanel_DownMiddle.slotPosition = new ZalbeRia.Vector2(0, -11);
                }

                // iphone12位置
                string devicenName = ZalbeRia.SystemInfo.DeviceName.ToLower();
                if(devicenName.Contains("iphone12") || devicenName.Contains("iphone13"))
                {
                    CanvasPanel_DownMiddle.slotPosition = new ZalbeRia.Vector2(0, -11);
                }
            }
            // InitGoodUse is deferred through UIHelper.DelayInvoke with a delay of 2 rather than
            // run during OnOpen.
            UIHelper.DelayInvoke(2, (object sender, EventArgs e) =>
            {
                InitGoodUse();
            });
            // Each of these re-applies current leader state (water, house, fly, jump, horse, ride)
            // to the buttons, since the matching events may have fired before this view existed.
            LeaderInWaterChange(null);
            LeaderInHouseChange(null);
            UpdateFlyButtonState();
            UpdateJumpButtonState(null);
            OnHorseChangeState(null);
            UpdateRideButtonState();
            ResetAutoFindRoadDistanceParms();

            mDispatcherTimer = UIHelper.DelayInvoke(5, (object e, EventArgs s) =>
            {

            }, true);

            // The new assist panel always starts hidden. The old one shows only when the role has
            // a BangHui and the map is either not a FuBen map or uses ShuiJingHuanJing mode.
            CanvasPanel_NewAssisPanel.SetVisibility(false);
            CanvasPanel_AssistPanel.SetVisibility(Global.IsHavingBangHui() && (!SettingMapVO.IsFuBenMap() || MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing));

            // 交互动作图标
            interActionIcon = mMainWindow.GetWidgetByName("interActionIcon") as PrefabWidget;
            // When present, the interaction icon is shown and handed to InterActionManager, which
            // then drives it.
            if (interActionIcon != null)
            {
                interActionIcon.SetVisibility(true, false);
                InterActionManager.SetMainUIInterActionIcon(interActionIcon);
            }

            // 割绳子的特效图标
            cuttingDownIcon = mMainWindow.GetWidgetByName("CuttingDown") as PrefabWidget;
            // The cutting icon is shown and handed to CuttingDownManager in the same way.
            if (cuttingDownIcon != null)
            {
                cuttingDownIcon.SetVisibility(true, false);
                CuttingDownManager.SetMainUICuttingIcon(cuttingDownIcon);
            }

            initTeQuan();

            // 金剑使命
            RegisterUIEvent(EventType.GoldenArmyReind, GoldenArmyRemind_Evt);
            // 连斩
            PrefabWidget lianzhanWidgt = mMainWindow.GetWidgetByName("LianZhan") as PrefabWidget;
            lianzhanUI = new LianzhanUIView(lianzhanWidgt);
            // LianZhan events go straight to the LianzhanUIView built from the LianZhan prefab.
            RegisterUIEvent(EventType.LianZhan, lianzhanUI.SetLianZhanInfo);

            // 报错后自动重下 放一个容错的
            if (SDKInterface.IOS_CHECK && !RemoteResourceManager.Instance.IsAllDownloaded && !RemoteResourceManager.Instance.IsDownloading)
            {
                RemoteResourceManager.Instance.ResumeTask();
            }

            QieHuan_Btn = mMainWindow.GetWidgetByName("QieHuan_Btn") as TMButton;

            QieHuan_Btn.SetVisibility(true, false);

            // Toggles ShowPhoto. Showing plays QieHuanChuXian and disposes any pending hide timer,
            // so a hide queued by a quick earlier toggle cannot hide the panels again. Hiding
            // plays QieHuanShouQi and only hides the panels after 0.5, letting the animation run
            // first.
            QieHuan_Btn.OnClick = () => 
            {
                mLogic.ShowPhoto = !mLogic.ShowPhoto;

                if (mLogic.ShowPhoto)
                {
                    // The photo canvas needs the move or fly panel visible, isShowPhotoCanvas, and
                    // the fight panel not forced.
                    CanvasPanel_Photo.SetVisibility((mMovePanel.isVisibility || mFlyPanel.isVisibility ) && isShowPhotoCanvas && !JoystickModule.ShowFightPanel);
                    mCameraSwitchPanel.SetVisibility((mMovePanel.isVisibility || mFlyPanel.isVisibility) && !JoystickModule.ShowFightPanel);
                    mMainWindow.PrefabStopUMGAnimationByName("QieHuanShouQi");
                    mMainWindow.PlayUMGAnimationByName("QieHuanChuXian", 0, 1, 0, 1, false);
                    timerQieHuan?.Dispose();
                }
                else
                {
                    mMainWindow.PrefabStopUMGAnimationByName("QieHuanChuXian");
                    mMainWindow.PlayUMGAnimationByName("QieHuanShouQi", 0, 1, 0, 1, false);

                    timerQieHuan = UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                    {
                        CanvasPanel_Photo.SetVisibility(false);
                        mCameraSwitchPanel.SetVisibility(false);
                    });
                }
            };

            // 显示所有头顶物体
            DamageInfoManager.SetActive(true);
            QueueInfoManager.SetActive(true);
            SpriteBubbleManager.ShowAllBubble(true);
			InterActionManager.SetCanShow(true);
            // NextCheckRefreshServerTime is set to 1 on every open.
            RedDotModule.NextCheckRefreshServerTime = 1;
            if (GameInstance.Game.GameScene.IsAllNameVisible)
            {
                GameInstance.Game.GameScene.IsAllNameVisible = true;
            }

            // 骑乘在物品里的红点处理
            YueLiEntryModule.SetMaterialBagRedDot();

            ZJMMangHe = mMainWindow.GetWidgetByName("ZJMMangHe") as PrefabWidget;
            ZJMMangHe.SetVisibility(false);

            // Each time the event fires, the box is shown and its button handler reassigned.
            // Clicking hides the box and calls OpenMangHe through the hotfix interface.
            RegisterUIEvent(EventType.TencentFirstDay, (e) =>
            {
                ZJMMangHe.SetVisibility(true);
                TMButton MangHeBtn = ZJMMangHe.GetWidgetByName("TMButton_MangHe") as TMButton;
                MangHeBtn.OnClick = () =>
                {
                    ZJMMangHe.SetVisibility(false);
                    HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TencentFirstDay", "OpenMangHe");
                };
            });

            // The VIP button and the recharge event are only set up when MultiLangModule.IsHaiwai
            // is true; the button starts hidden.
            if (MultiLangModule.IsHaiwai)
            {
                mVipBtn = mMainWindow.GetWidgetByName("TMButton_vip") as TMButton;
                mVipBtn.SetVisibility(false);
                mVipBtn.OnClick = () => 
                {
                    UIViewManager.Instance.OpenWindow((int)UIViewID.VIPPreserve);
                };
                RegisterUIEvent(EventType.RefreshRechargeNum, RefreshRechargeNumEvent);
            }
        }
        
    }
}
