/*
 * Shows the in-battle overlay for the trial scene: both sides' score progress, the local player's
 * rank, kills and personal score, a kill banner, a multi-kill counter with a draining bar, a
 * control-point contest bar and a countdown in the leave menu. OnOpen binds every widget by name,
 * starts a 5-second effect timer, creates two flag helpers and registers event handlers. It then
 * calls several handlers once so the overlay starts in step with current data. From then on,
 * events push data into the handlers, and OnUpdate drives the countdown, the multi-kill bar and
 * the flags. OnClose stops the timers and clears the shared module.
 */
using System;
using System.Collections.Generic;

using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// UIView for the trial scene; widget fields are null until OnOpen has loaded the layout.
    /// </summary>
    public class TaiLaShiLianSceneInfoUIView : UIView
    {
        private int flashMode = 0;//0表示正常。1表示闪烁红色，同时蓝色隐藏。2表示，闪烁蓝色，同时红色隐藏
        /// <summary>
        /// Absolute end time in milliseconds, compared against Global.GetCorrectLocalTime in Init;
        /// 0 or less means no countdown runs.
        /// </summary>
        public long timerEndTime = 0;
        /// <summary>
        /// True while the countdown is ticking; OnUpdate skips the countdown and the flag updates
        /// while it is false.
        /// </summary>
        public Boolean isUpdate;
        /// <summary>
        /// Seconds left on the countdown, decremented once per elapsed second in OnUpdate and
        /// clamped at 0 for display.
        /// </summary>
        public Int32 remainTime;
        /// <summary>
        /// Reference time for the one-second tick; it is advanced by exactly one per tick, not
        /// reset to the current time, so fractions of a second carry over between ticks.
        /// </summary>
        public Int64 startFrameTime;
        public ProgressBar mProgressBar_Blue;
        public ProgressBar mProgressBar_Red;
        public TMTextBlock mTMText_BlueProgress;
        public TMTextBlock mTMText_RedProgress;
        public TMTextBlock mTMText_LanName;
        public TMTextBlock mTMText_LanName2;
        public TMTextBlock mTMText_RedName;
        public TMTextBlock mTMText_RedName2;
        //double kill文字信息
        public CanvasPanel m_JiShaPanel;
        public TMImage m_TMImage_LeftThisZuoThis;
        public TMImage m_TMImage_RightOther;
        public PrefabWidget mLeftThisHead;
        public PrefabWidget mRightOtherHead;
        public TMImage m_TMImage_JiBai;//击败图标
        public DispatcherTimer showJiShaTimer;
        //连杀
        public CanvasPanel m_LianShaPanel;

        public TMImage m_TMImage_GeNum;
        public TMImage m_TMImage_ShiNum;

        /// <summary>
        /// Count from the previous multi-kill event; 0 selects the entry animation and a positive
        /// value selects the increase animation.
        /// </summary>
        public Int32 currentShowLianShaNum = 0;//当前显示的连杀数字
        public ProgressBar m_ProgressBar_104;
        /// <summary>
        /// Time.milliseconds value at which the multi-kill window ends; UpdateLianShaLogic turns
        /// the time left into the bar fill.
        /// </summary>
        public float ShowLianShaEndCDTime = 0;
        /// <summary>
        /// Set by the multi-kill event when the count is above zero; while true, the bar keeps
        /// being updated every frame, even after the time left reaches zero.
        /// </summary>
        public Boolean isShowLianShaUI = false;
        public CanvasPanel JinDuTou;
        /// <summary>
        /// Layout position of the bar head, read once in OnOpen; the head is always placed relative
        /// to it, so moves don't add up frame after frame.
        /// </summary>
        private Vector2 mBeginPosition;

        //战旗开关
        public PrefabWidget mVS_BLueEffect;
        public PrefabWidget mVS_RedEffect;
        /// <summary>
        /// Fires every 5 seconds to compare how much each side has scored since the previous tick.
        /// </summary>
        public DispatcherTimer checkStrongEffectTimer;

        /// <summary>
        /// Holds side 1's score as of the last effect tick.
        /// </summary>
        public int checkEffectRedSorce = 0; //缓存红色的分数
        /// <summary>
        /// Holds side 2's score as of the last effect tick.
        /// </summary>
        public int checkEffectBlueSorce = 0;//缓存蓝色的分数
        /// <summary>
        /// Filled with two flags (ids 1 and 2) in OnOpen; each is updated per frame and told to
        /// reset its relive time when the relive event fires.
        /// </summary>
        public List<TaiLaZhanQi> taiLaZhanQiList = new List<TaiLaZhanQi>();

        public TMImage mLanProgressEffect;
        public TMImage mBlueTouProgressEffect;
        public TMImage mRedProgressEffect;
        public TMImage mRedTouProgressEffect;

        public RichTextBlock m_RichTextBlockCurrentSorce;
        public TMTextBlock mTMText_MyPaiMing;
        public TMTextBlock mTMText_JiSha;
        public FuBenLeaveMenu mFuBenLeaveMenu;

        public TMButton m_TMButton_PaiHang;

        public CanvasPanel mPanel_JinDu;
        public TMImage mProgressBar_Hong;
        public TMImage mImage_HongDi;
        public TMImage mProgressBar_Lan;
        public TMImage mImage_LanDi;
        public TMTextBlock mText_State;
        public TMImage mImage_State;
        /// <summary>
        /// Last base colour side shown by SetBGColor; starts at 0, so a first call with 0 changes
        /// nothing.
        /// </summary>
        private Int32 currentBGColor = 0;
        /// <summary>
        /// Cached flag that chooses the state image's sprite; it starts false, so the layout's own
        /// sprite stays until a call passes true.
        /// </summary>
        private Boolean isInContention = false;
        /// <summary>
        /// Shared trial module that supplies the side scores; OnClose clears it and drops the
        /// reference.
        /// </summary>
        public TaiLaShiLianModule module;
        /// <summary>
        /// True while the bottom area is in its versus layout rather than the contest bar; it is
        /// compared so the switch animation only plays on an actual change.
        /// </summary>
        public bool currentIsVS = true;
        /// <summary>
        /// Loads and shows the layout, then looks up every widget by name, so a renamed widget
        /// leaves its field null and the first use of it fails. An optional first parameter is the
        /// countdown end time in milliseconds and must be boxed as Int64 for the cast to succeed.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = this.LoadUI("/Game/UI/TaiLa/TaiLaView", true);
            this.AddToViewport();

            module = TaiLaShiLianModule.Instance;
            mFuBenLeaveMenu = new FuBenLeaveMenu(this.mMainWindow.GetWidgetByName("TongYongLiKai") as PrefabWidget);
            mProgressBar_Blue = this.mMainWindow.GetWidgetByName("ProgressBar_Lan") as ProgressBar;
            mProgressBar_Red = this.mMainWindow.GetWidgetByName("ProgressBar_Hong") as ProgressBar;
            mTMText_BlueProgress = this.mMainWindow.GetWidgetByName("TMText_Lan") as TMTextBlock;
            mTMText_RedProgress = this.mMainWindow.GetWidgetByName("TMText_Red") as TMTextBlock;
            mTMText_LanName = this.mMainWindow.GetWidgetByName("TMText_Lan_1") as TMTextBlock;
            mTMText_LanName.text = Global.GetLang("BlueCampName");
            mTMText_RedName = this.mMainWindow.GetWidgetByName("TMText_Lan_4") as TMTextBlock;
            mTMText_RedName.text = Global.GetLang("RedCampName");
            mTMText_LanName2 = this.mMainWindow.GetWidgetByName("TMText_Lan_2") as TMTextBlock;
            mTMText_RedName2 = this.mMainWindow.GetWidgetByName("TMText_Lan_3") as TMTextBlock;

            // Without a parameter, timerEndTime keeps its value, and Init (run from OnVisible)
            // leaves the countdown stopped if that value is not above zero.
            if (null != parameters && parameters.Length > 0)
            {
                this.timerEndTime = (Int64)parameters[0];
            }

            mFuBenLeaveMenu.TMButton_Leave.OnClick = OnClickLeaveBtn;

            m_JiShaPanel = mMainWindow.GetWidgetByName("CanvasPanel_JiSha") as CanvasPanel;
            m_JiShaPanel.SetVisibility(false, false, false);
            m_TMImage_LeftThisZuoThis = this.mMainWindow.GetWidgetByName("_TMImage_Zuo") as TMImage;
            m_TMImage_RightOther = this.mMainWindow.GetWidgetByName("_TMImage_You") as TMImage;
            this.mLeftThisHead = this.mMainWindow.GetWidgetByName("TaiLaTouXiang") as PrefabWidget;
            this.mRightOtherHead = this.mMainWindow.GetWidgetByName("TaiLaTouXiang_C_0") as PrefabWidget;
            m_TMImage_JiBai = this.mMainWindow.GetWidgetByName("_TMImage_JiBai") as TMImage;
            //连杀
            m_LianShaPanel = this.mMainWindow.GetWidgetByName("CanvasPanel_LianSha") as CanvasPanel;
            m_LianShaPanel.SetVisibility(false, false, false);
            
            m_TMImage_GeNum = this.mMainWindow.GetWidgetByName("_TMImage_Ge") as TMImage;
            m_TMImage_GeNum.SetVisibility(false, false, false);
            m_TMImage_ShiNum = this.mMainWindow.GetWidgetByName("_TMImage_Shi") as TMImage;
            m_TMImage_ShiNum.SetVisibility(false, false, false);

            m_ProgressBar_104 = this.mMainWindow.GetWidgetByName("ProgressBar_104") as ProgressBar;
            // The multi-kill bar starts full; UpdateLianShaLogic drains it once a multi-kill is
            // shown.
            m_ProgressBar_104.value = 1.0f;
            
            JinDuTou = this.mMainWindow.GetWidgetByName("JinDuTou") as CanvasPanel;
            // The bar head is shown but cannot be hit, so it does not take clicks meant for
            // widgets under it.
            JinDuTou.Visibility = UIVisibility.HitTestInvisible;
            mBeginPosition = JinDuTou.slotPosition;

            m_TMButton_PaiHang = this.mMainWindow.GetWidgetByName("TMButton_PaiHang") as TMButton;
            m_TMButton_PaiHang.OnClick = this.OnClickPaiHangBtn;

            m_RichTextBlockCurrentSorce = this.mMainWindow.GetWidgetByName("RichTextBlock_218") as RichTextBlock;
            mTMText_MyPaiMing = this.mMainWindow.GetWidgetByName("TMText_PaiMing1") as TMTextBlock;
            mTMText_JiSha = this.mMainWindow.GetWidgetByName("TMText_JiSha") as TMTextBlock;

            //开关
            mVS_BLueEffect = this.mMainWindow.GetWidgetByName("VS_BLueEffect") as PrefabWidget;
            mVS_BLueEffect.SetVisibility(false, false, false);
            mVS_RedEffect = this.mMainWindow.GetWidgetByName("VS_RedEffect") as PrefabWidget;
            mVS_RedEffect.SetVisibility(false, false, false);
            // Both cached scores start at 0, so the first effect tick compares each side's total
            // score.
            checkEffectRedSorce = 0;
            checkEffectBlueSorce = 0;
            checkStrongEffectTimer = new DispatcherTimer("tlslVSEffect");
            checkStrongEffectTimer.IntervalSeconds = 5f;
            checkStrongEffectTimer.Tick = new DispatcherTimerEventHandler(checkShowStoreEffctTick);
            checkStrongEffectTimer.Start();

            mLanProgressEffect = this.mMainWindow.GetWidgetByName("Lan") as TMImage;
            mLanProgressEffect.SetVisibility(true, false, false);
            // The "PR" material value mirrors the progress fraction; it starts at 0 until the side
            // score handler sets it.
            mLanProgressEffect.SetMaterialProperty("PR", 0.0f);
            mBlueTouProgressEffect = this.mMainWindow.GetWidgetByName("LanTou") as TMImage;
            mBlueTouProgressEffect.SetVisibility(false, false, false);
            mRedProgressEffect = this.mMainWindow.GetWidgetByName("Hong") as TMImage;
            mRedProgressEffect.SetVisibility(true, false, false);
            mRedProgressEffect.SetMaterialProperty("PR", 0.0f);
            mRedTouProgressEffect = this.mMainWindow.GetWidgetByName("HongTou") as TMImage;
            mRedTouProgressEffect.SetVisibility(false, false, false);

            mPanel_JinDu = this.mMainWindow.GetWidgetByName("CanvasPanel_Middle") as CanvasPanel;
            mProgressBar_Hong = this.mMainWindow.GetWidgetByName("Progress_Red") as TMImage;
            // The contest bars start fully transparent; SetDiProgressBar later sets their alpha
            // from the capture percent.
            mProgressBar_Hong.SetMaterialProperty("Alpha", 0f);
            mProgressBar_Lan = this.mMainWindow.GetWidgetByName("Progress_Blue") as TMImage;
            mProgressBar_Lan.SetMaterialProperty("Alpha", 0f);
            mImage_HongDi = this.mMainWindow.GetWidgetByName("TMImage_RedDi") as TMImage;
            mImage_LanDi = this.mMainWindow.GetWidgetByName("TMImage_BlueDi") as TMImage;
            mText_State = this.mMainWindow.GetWidgetByName("TMTextBlock_87") as TMTextBlock;
            mImage_State = this.mMainWindow.GetWidgetByName("TMImage_ZhanLing") as TMImage;

            //塔拉试炼的旗帜
            currentIsVS = true;
            PrefabWidget teamOrangeFlag = this.mMainWindow.GetWidgetByName("TaiLa_ZQYD") as PrefabWidget;
            // Flag ids 1 and 2 go with the two flag widgets; the ids are passed on to TaiLaZhanQi.
            this.taiLaZhanQiList.Add(new TaiLaZhanQi(teamOrangeFlag, 1));
            PrefabWidget teamBlueFlag = this.mMainWindow.GetWidgetByName("TaiLa_ZQYD_1") as PrefabWidget;
            this.taiLaZhanQiList.Add(new TaiLaZhanQi(teamBlueFlag, 2));

            //事件
            RegisterUIEvent(EventType.TaiLaShiLianSceneInforTimerUpdateUI, OnTaiLaShiLianSceneInforTimerUpdateUIEvent);
            RegisterUIEvent(EventType.TaiLaShiLianSceneInforUpdateSorceUI, OnTaiLaShiLianSceneInforUpdateSorceUIEvent);
            RegisterUIEvent(EventType.TaiLaShiLianSceneInforSideRankSkillChangeUI, OnTaiLaShiLianSceneInforSideRankSkillChangeUIEvent);
            RegisterUIEvent(EventType.SceneInforJiShaUI, OnTaiLaShiLianSceneInforJiShaUIEvent);
            RegisterUIEvent(EventType.SceneInforLianXuJiShaUI, OnTaiLaShiLianSceneInforLianXuJiShaUIEvent);
            RegisterUIEvent(EventType.TaiLaShiLianSceneInforSorceChangeUI, OnTaiLaShiLianSceneInforSorceChangeUIEvent);
            RegisterUIEvent(EventType.NotifyBattlesideOnChangeEvent, OnNotifyBattlesideOnChangeUIEvent);
            RegisterUIEvent(EventType.TaiLaShiLianSceneInforSideSorceChangeUI, OnTaiLaShiLianSceneInforSideSorceChangeUIEvent);
            RegisterUIEvent(EventType.TaiLaShiLianSceneInforSideSorceChangeUI, OnTaiLaShiLianSceneInforSideSorceChangeUIEvent);

            // 荒野PK控制点的信息更新
            RegisterUIEvent(EventType.TaiLaShiLianSceneUpdatePointAreaPKInfo, UpdatePointAreaPKInfo);

            // On a relive notice, each flag resets its relive timer; the lambda works on the list
            // as it is when the event fires.
            RegisterUIEvent(EventType.TaiLaShiLianQiZhiRelive, (EventObject e) => {

                for (int index = 0; index < taiLaZhanQiList.Count; index++)
                {
                    taiLaZhanQiList[index].SetRelifeTime();
                }
            });

            // Fakes a battleside change for the leader so the "me/opponent" labels are set at
            // once, without waiting for a real event.
            DefaultEventObject evt = new DefaultEventObject();
            evt.Param = new object[1];
            evt.Param[0] = GameInstance.Game.GameScene.Leader;
            OnNotifyBattlesideOnChangeUIEvent(evt);
            // A null event still works here, since the side score handler reads the scores from
            // the module and not from the event.
            OnTaiLaShiLianSceneInforSideSorceChangeUIEvent(null);
            // With a null event the rank handler shows 0 for both rank and kills until real data
            // comes in.
            OnTaiLaShiLianSceneInforSideRankSkillChangeUIEvent(null);
            // Dispatches a score of 0 through the event centre so the personal score text is reset
            // by its registered handler.
            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneInforUpdateSorceUI, new object[] { 0 });

            // Puts the quality manager in battle mode; OnClose passes false to leave it again.
            QualityManager.ToBattleScene(true);
        }

        /// <summary>
        /// Asks for confirmation before leaving; the first button only closes the box, while the
        /// second runs the NPC script call with the fixed arguments and then closes it.
        /// </summary>
        public void OnClickLeaveBtn()
        {
            MessageBoxView.ShowMessageBox(Global.GetLang("TLSL_LEAVE_FUBEN_TEXT"), Global.GetLang("STR_101243"), (messageBoxView) => {
                messageBoxView.CloseWindow();
            }, Global.GetLang("STR_101244"), (messageBoxView) => {
                GameInstance.Game.SpriteRunNPCScript(1000000, 14);
                messageBoxView.CloseWindow();
            });
        }

        /// <summary>
        /// Opens the trial ranking window on top of this overlay.
        /// </summary>
        public void OnClickPaiHangBtn()
        {
            UIViewManager.Instance.OpenWindow(UIViewID.TaiLaShiLianRankUI, true);
        }

        //事件
        public void OnTaiLaShiLianSceneInforTimerUpdateUIEvent(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (null != eventObj && null != eventObj.Param && eventObj.Param.Length > 0)
            {
                this.timerEndTime = (Int64)eventObj.Param[0];
                this.Init();
            }
        }

        /// <summary>
        /// Shows the local player's score, formatted by Global.ToString_Region; the payload must be
        /// a boxed Int32.
        /// </summary>
        public void OnTaiLaShiLianSceneInforUpdateSorceUIEvent(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (null != eventObj && null != eventObj.Param && eventObj.Param.Length > 0)
            {
                Int32 score = (Int32)eventObj.Param[0];
                this.m_RichTextBlockCurrentSorce.text = String.Format("{0}",Global.ToString_Region(score));
            }
        }

        /// <summary>
        /// Shows rank and kills from an SCTLSLRoleRankKill payload; a null event, missing payload
        /// or wrong type resets both to 0.
        /// </summary>
        public void OnTaiLaShiLianSceneInforSideRankSkillChangeUIEvent(EventObject obj)
        {
            SCTLSLRoleRankKill data = null;
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (null != eventObj && null != eventObj.Param && eventObj.Param.Length > 0)
            {
                data = eventObj.Param[0] as SCTLSLRoleRankKill;
            }
            if (null != data)
            {
                this.SetMyRank(data.rank);
                this.SetMyJiSha(data.kill);
            }
            else
            {
                this.SetMyRank(0);
                this.SetMyJiSha(0);
            }
        }

        /// <summary>
        /// Sets the rank text only once the widget has been found, so it does nothing before OnOpen
        /// has bound it.
        /// </summary>
        public void SetMyRank(Int32 rank)
        {
            if (null != mTMText_MyPaiMing)
            {
                mTMText_MyPaiMing.text = Global.ToString_Region(rank);
            }
        }

        public void SetMyJiSha(Int32 jisha)
        {
            if (null != mTMText_JiSha)
            {
                mTMText_JiSha.text = Global.ToString_Region(jisha);
            }
        }

        /// <summary>
        /// Passes a kill record on to the banner; a payload of another type becomes null and is
        /// ignored in UpdateJiShaUI.
        /// </summary>
        public void OnTaiLaShiLianSceneInforJiShaUIEvent(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (null != eventObj && null != eventObj.Param && eventObj.Param.Length > 0)
            {
                SCTLSLKillItem killItem = eventObj.Param[0] as SCTLSLKillItem;
                this.UpdateJiShaUI(killItem);
            }
        }

        /// <summary>
        /// Shows the kill banner for 2.5 seconds in the local side's colours, with the local role
        /// on the left and the defeated target on the right. Stopping and then starting the hide
        /// timer means a second kill within the window restarts the 2.5 seconds instead of hiding
        /// the new banner early.
        /// </summary>
        public void UpdateJiShaUI(SCTLSLKillItem killItem)
        {
            if (null == killItem)
            {
                return ;
            }
            stopJiShaTimer();
            startJiShaTimer();
            m_JiShaPanel.SetVisibility(true, false, false);

            String pic_score_Red_Left = "/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/TLSL_jisha_3_1_png";
            String pic_score_Blue_Left = "/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/TLSL_jisha_3_png";
            String pic_score_Blue_Right = "/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/TLSL_jisha_2_png";
            String pic_score_Red_Right = "/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/TLSL_jisha_2_1_png";

            // Global.MeIsRed chooses both the sprite set and the animation name, so the two colour
            // branches must be kept in step.
            Boolean bRed = Global.MeIsRed();
            if (true == bRed)
            {
                m_TMImage_LeftThisZuoThis.SetSprite(pic_score_Red_Left, true);
                m_TMImage_RightOther.SetSprite(pic_score_Red_Right, true);
                m_TMImage_JiBai.SetSprite("/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/TLSL_jisha_4_1_png", true);
                this.mMainWindow.PlayUMGAnimationByName("HongJiShaAnim", 0, 1, 0);
            }
            else
            {
                m_TMImage_LeftThisZuoThis.SetSprite(pic_score_Blue_Left, true);
                m_TMImage_RightOther.SetSprite(pic_score_Blue_Right, true);
                m_TMImage_JiBai.SetSprite("/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/TLSL_jisha_4_png", true);
                this.mMainWindow.PlayUMGAnimationByName("LanJiShaAnim", 0, 1, 0);
            }

            this.UpdateJiShaHead(mLeftThisHead, Global.Data.roleData.Occupation, Global.Data.roleData.RoleName, Global.Data.roleData.RoleSex);
            this.UpdateJiShaHead(mRightOtherHead, killItem.targetOcc, killItem.targetName, killItem.targetSex);
        }

        /// <summary>
        /// Disposes the pending hide timer and drops its Tick handler, so a cancelled timer can no
        /// longer hide the banner.
        /// </summary>
        public void stopJiShaTimer()
        {
            if (null != showJiShaTimer)
            {
                showJiShaTimer.Dispose();
                showJiShaTimer.Tick = null;
                showJiShaTimer = null;
            }
        }

        /// <summary>
        /// Schedules a one-shot hide of the kill banner after 2.5 seconds and keeps the timer so it
        /// can be cancelled.
        /// </summary>
        public void startJiShaTimer()
        {
            showJiShaTimer = UIHelper.DelayInvoke(2.5f, (sender, args) =>
            {
                m_JiShaPanel.SetVisibility(false, false, false);
            });
        }


        /// <summary>
        /// Fills a head widget with the job and sex icon from OccupationVO.GetHeadIcon and the role
        /// name; a null widget is skipped, but a head whose child widgets are missing would fail.
        /// </summary>
        public void UpdateJiShaHead(PrefabWidget headWidget, int occ, string roleName, int sex)
        {
            if (null == headWidget) 
            {
                return;
            }
            TMImage iconSprite = headWidget.GetWidgetByName("_TMImage_TouXiang") as TMImage;
            iconSprite.SetSprite(OccupationVO.GetHeadIcon(occ, sex), true);
            TMTextBlock roleNameText = headWidget.GetWidgetByName("TMTextBlock_52") as TMTextBlock;
            roleNameText.text = roleName;
        }

        /// <summary>
        /// Handles the multi-kill count: 0 or less hides the panel, and a positive count shows the
        /// digits and sets a new deadline of MultiKillTime seconds from now. The count is stored
        /// after the animation choice, so the check sees the previous value; for example, going
        /// from 0 to 2 plays the entry animation, and going from 2 to 3 plays the increase
        /// animation.
        /// </summary>
        public void OnTaiLaShiLianSceneInforLianXuJiShaUIEvent(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (null != eventObj && null != eventObj.Param && eventObj.Param.Length > 0)
            {
                Int32 lianxusha = (Int32)eventObj.Param[0];
                this.isShowLianShaUI = lianxusha > 0;
                this.m_LianShaPanel.SetVisibility(this.isShowLianShaUI, false, false);
                if (isShowLianShaUI)
                {
                    if (currentShowLianShaNum == 0)
                    {
                        this.mMainWindow.PlayUMGAnimationByName("LianShaAnim", 0, 1, 0);
                    }
                    else if (currentShowLianShaNum > 0)
                    {
                        this.mMainWindow.PlayUMGAnimationByName("LianShaZengJia", 0, 1, 0);
                    }
                    SetSecondImage(lianxusha);
                    // MultiKillTime is in seconds and Time.milliseconds in milliseconds; with
                    // MultiKillTime 10 the window ends 10000 ms from now.
                    ShowLianShaEndCDTime = Time.milliseconds + GameData.TaraTrialVOData.Data.MultiKillTime * 1000;
                }

                // Stored even when the count is 0, so the next positive count plays the entry
                // animation again.
                currentShowLianShaNum = lianxusha;

                
            }
        }

        /// <summary>
        /// Draws a count from 0 to 99 with digit sprites, clamping values outside that range first.
        /// A single digit goes only into the ShiNum image with GeNum hidden; two digits put the
        /// ones into GeNum and the tens into ShiNum. For example, 7 shows sprite 7 in ShiNum, and
        /// 27 shows 7 in GeNum and 2 in ShiNum.
        /// </summary>
        public void SetSecondImage(Int32 second)
        {
            Int32 maxSenond = 99;
            Int32 minSecond = 0;
            if (second > maxSenond)
            {
                second = maxSenond;
            }
            else if (second < minSecond)
            {
                second = minSecond;
            }
            Int32 geWei = second % 10;
            Int32 shiWei = second / 10;
            String pic = "/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/TLSL_liansha_shuzi{0}_png";
            if (shiWei == 0)
            {
                m_TMImage_GeNum.SetVisibility(false, false, false);
                m_TMImage_ShiNum.SetVisibility(true, false, false);
                m_TMImage_ShiNum.SetSprite(String.Format(pic, geWei), true);
            }
            else
            {
                m_TMImage_GeNum.SetVisibility(true,false, false);
                m_TMImage_GeNum.SetSprite(String.Format(pic, geWei), true);
                m_TMImage_ShiNum.SetVisibility(true, false, false);
                m_TMImage_ShiNum.SetSprite(String.Format(pic, shiWei), true);
            }
        }

        /// <summary>
        /// Sends score gains to the queue info manager together with the team share and the reason;
        /// zero or negative changes and payloads of another type are dropped.
        /// </summary>
        public void OnTaiLaShiLianSceneInforSorceChangeUIEvent(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (null != eventObj && null != eventObj.Param && eventObj.Param.Length > 0)
            {
                SCTLSLScoreChange score = eventObj.Param[0] as SCTLSLScoreChange;
                if (null != score)
                {
                    if (score.score > 0)
                    {
                        QueueInfoManager.AddTaiLaShiLianJiFenChange(score.score, score.teamAddP, score.reason);
                    }
                }
            }
        }

        /// <summary>
        /// Only the leader's side change updates the labels. BattleWhichSide 1 counts as red, so
        /// the red column reads "me" and the blue column "opponent"; any other value gives the
        /// reverse.
        /// </summary>
        public void OnNotifyBattlesideOnChangeUIEvent(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (null != eventObj && null != eventObj.Param && eventObj.Param.Length > 0)
            {
                RoleSpriteBase roleSprite = eventObj.Param[0] as RoleSpriteBase;
                if (null != roleSprite && roleSprite == GameInstance.Game.GameScene.Leader)
                {
                    Boolean bRed = Global.Data.roleData.BattleWhichSide == 1;
                    if (bRed)
                    {
                        mTMText_LanName2.text = Global.GetLang("OpponetCampName");
                        mTMText_RedName2.text = Global.GetLang("MeCampName");
                    }
                    else
                    {
                        mTMText_LanName2.text = Global.GetLang("MeCampName");
                        mTMText_RedName2.text = Global.GetLang("OpponetCampName");
                    }
                }
            }
        }

        /// <summary>
        /// Draws both side progress bars as each side's score over the victory score: side 1 is red
        /// and side 2 is blue. A victory score of 0 sets everything to 0 instead of dividing. For
        /// example, with 1000 to win and a blue score of 430, blue reads "43%", the bar and "PR"
        /// get CalcuateDouble(0.43, 2, false), and the head sits 130 units to the left.
        /// </summary>
        public void OnTaiLaShiLianSceneInforSideSorceChangeUIEvent(EventObject obj)
        {
            float allScore = GameData.TaraTrialVOData.Data.VictoryScore;
            Int32 redScore = module.GetSideSorce(1);
            Int32 bulueScore = module.GetSideSorce(2);

            if (0 == allScore)
            {
                //蓝
                mTMText_BlueProgress.text = String.Format("{0}%", 0);
                mProgressBar_Blue.value = (float)0f;
                mLanProgressEffect.SetMaterialProperty("PR", 0f);
                mBlueTouProgressEffect.SetVisibility(false, false, false);
                //红
                mTMText_RedProgress.text = String.Format("{0}%", 0);
                mProgressBar_Red.value = (float)0f;
                mRedProgressEffect.SetMaterialProperty("PR", 0f);
                mRedTouProgressEffect.SetVisibility(false, false, false);
            }
            else
            {
                //蓝

                float blueProgress = bulueScore/allScore;
                // The percent text truncates toward zero, so 0.437 shows "43%".
                mTMText_BlueProgress.text = String.Format("{0}%", Global.ToString_Region((Int32)(blueProgress * 100)));
                mProgressBar_Blue.value = (float)Global.CalcuateDouble(blueProgress, 2,false);
                mLanProgressEffect.SetMaterialProperty("PR", (float)Global.CalcuateDouble(blueProgress, 2,false));
                Vector2 pos = new Vector2();
                // Blue passes false, so its head offset is negative (to the left); red passes true
                // and moves right.
                Boolean bVisible = this.progressTouIsVisible(false,(Int32)(blueProgress* 100),out pos);
                mBlueTouProgressEffect.SetVisibility(bVisible, false, false);
                mBlueTouProgressEffect.transformPosition = pos;

                
                //红
                float redProgress = redScore/allScore;
                // Same steps as blue; the red head is placed to the right.
                mTMText_RedProgress.text = String.Format("{0}%", Global.ToString_Region((Int32)(redProgress * 100)));
                mProgressBar_Red.value = (float)Global.CalcuateDouble(redProgress, 2,false);
                mRedProgressEffect.SetMaterialProperty("PR", (float)Global.CalcuateDouble(redProgress, 2, false));
                Vector2 redPos = new Vector2();
                Boolean redBVisible = this.progressTouIsVisible(true, (Int32)(redProgress * 100), out redPos);
                mRedTouProgressEffect.SetVisibility(redBVisible, false, false);
                mRedTouProgressEffect.transformPosition = redPos;
            }
        }

        /// <summary>
        /// Maps a whole percent to the offset of a bar's head effect: it is hidden at 3 or below
        /// and above 89. In between, x = (progress - 4) * 236 / 78 + 12, so 4 gives 12, 43 gives
        /// 130 and 82 gives 248, then the sign is set by isRed. The subtraction and the multiply by
        /// 236 are done in integers before the float divide.
        /// </summary>
        public Boolean progressTouIsVisible(Boolean isRed,Int32 progress,out Vector2 vtPos)
        {
            vtPos = Vector2.zero;
            Int32 step = isRed ? 1 : -1;
            if (progress <= 3)
            {
                return false;
            }
            else if (progress <= 89)
            {
                float dx = (progress - 4) * 236 / 78.0f + 12;
                vtPos = new Vector2(dx*step, 0);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 荒野PK控制点的信息更新
        /// </summary>
        /// <param name="e"></param>
        public void UpdatePointAreaPKInfo(EventObject e)
        {
            // A valid payload is passed on even if it is not an SCPointAreaPKInfo; the cast then
            // gives null, which SetDiProgressBar handles like having no point data.
            DefaultEventObject eobj = e as DefaultEventObject;
            if (eobj != null && eobj.Param != null && eobj.Param.Length > 0)
            {
                SCPointAreaPKInfo data = eobj.Param[0] as SCPointAreaPKInfo;
                this.SetDiProgressBar(data);
                return;
            }

            // With no usable payload, the bar goes back to the versus layout.
            this.SetDiProgressBar();
        }
        /// <summary>
        /// 底部的PK进度条
        /// </summary>
        /// <param name="currentdata">null为没有控制点信息</param>
        public void SetDiProgressBar(SCPointAreaPKInfo currentdata = null)
        {
            // Null data, nobody currently capturing (inOccupySide 0), or the capturer already
            // owning the point all show the versus layout. The same QieHuanAnimation is played
            // with a last argument of 1 here and 0 when the contest bar is shown.
            if (null == currentdata || currentdata.inOccupySide == 0 || currentdata.occupySide == currentdata.inOccupySide)
            {
                if (currentIsVS == false)
                {
                    currentIsVS = true;
                    mMainWindow.PlayUMGAnimationByName("QieHuanAnimation", 0, 1, 1);
                }
                // Passes the cached flag back, so hiding the state image leaves the cached sprite
                // choice as it is.
                SetImageState(false, isInContention);
                return;
            }

            // 当点不为空,但占领方没有时（谁也没有占满）
            if (currentIsVS == true)
            {
                currentIsVS = false;
                mMainWindow.PlayUMGAnimationByName("QieHuanAnimation", 0, 1, 0);
            }
            // 当有阵营占领时（一定的百分比）
            TMImage pair = currentdata.inOccupySide == 2 ? mProgressBar_Hong : mProgressBar_Lan;
            TMImage self = currentdata.inOccupySide == 1 ? mProgressBar_Hong : mProgressBar_Lan;
            self.SetVisibility(true, false, false);
            pair.SetVisibility(false, false, false);

            // The pale base shows the current owner's colour (occupySide), not the capturer's.
            SetBGColor(currentdata.occupySide);//设置浅色进度条

            // Percent 0 to 100 becomes the bar's alpha; for example, 65 gives 0.65.
            self.SetMaterialProperty("Alpha", currentdata.percent*1.0f / 100);
            mText_State.text = String.Format(Global.GetLang("{0}%"), Global.ToString_Region(currentdata.percent));
            // With no owner the state image gets the flag value false, and with an owner it gets
            // true; the flag picks one of the two sprites in SetImageState.
            if (currentdata.occupySide == 0) //控制方未占领
            {
                SetImageState(true, false);
            }
            else
            {
                SetImageState(true, true);
            }
        }

        //设置浅色进度条
        public void SetBGColor(Int32 color)
        {
            // Returns early if the colour is unchanged, so visibility is only touched on a change;
            // 1 shows the red base, 2 the blue base, and any other value hides both.
            if (currentBGColor == color)
                return;
            currentBGColor = color;
            mImage_HongDi.SetVisibility(currentBGColor == 1, false, false);
            mImage_LanDi.SetVisibility(currentBGColor == 2, false, false);
        }

        /// <summary>
        /// Hides or shows the state image. The sprite is only swapped when the requested flag
        /// differs from the cached one, which avoids reloading the same sprite on each point
        /// update.
        /// </summary>
        public void SetImageState(bool visibile, bool isInContention)
        {
            if (!visibile)
                this.mImage_State.SetVisibility(false, false, false);
            else
            {
                this.mImage_State.SetVisibility(true, false, false);
                if (!(this.isInContention == isInContention))
                {
                    this.isInContention = isInContention;
                    this.mImage_State.SetSprite(isInContention ? "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen2/Frames/ShenGuangDuiJue_ZhengDuoZhong_png" :
                        "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen2/Frames/ShenGuangDuiJue_ZhanLingZhong_png", true);
                }
            }
        }
        //----------------------------------------------------
        //事件相关
        public void Init()
        {
            // Restarts the countdown from the current corrected time; the millisecond difference
            // divided by 1000 truncates to whole seconds, and an end time already past gives a
            // negative value that OnOneSecond clamps to 0.
            this.isUpdate = (this.timerEndTime > 0);
            this.startFrameTime = Time.secondSinceStartup;
            this.remainTime = (Int32)((this.timerEndTime - Global.GetCorrectLocalTime()) / 1000);

            // Updates the text at once so the leave menu is correct before the first one-second
            // tick.
            this.OnOneSecond();
        }

        /// <summary>
        /// Runs Init each time the view becomes visible, so the countdown is recomputed from the
        /// end time rather than carried on from a stale value.
        /// </summary>
        protected override void OnVisible()
        {
            base.OnVisible();

            this.Init();
        }

        /// <summary>
        /// Writes the remaining seconds into the leave menu through UIHelper.FormatSecs2, never
        /// showing a negative value.
        /// </summary>
        public void OnOneSecond()
        {
            if (this.remainTime < 0)
            {
                this.remainTime = 0;
            }
            mFuBenLeaveMenu.SetTimeText(UIHelper.FormatSecs2(remainTime, "-"));
        }

        /// <summary>
        /// The multi-kill bar updates every frame. The countdown and the flag updates only run
        /// while isUpdate is true, so once the countdown ends the flags stop being updated.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();
            this.UpdateLianShaLogic();

            if (this.isUpdate == false)
            {
                return;
            }

            // After a long frame, only one second is counted per frame, and the rest is caught up
            // over the following frames because startFrameTime moves by exactly one each time.
            if (Time.secondSinceStartup - this.startFrameTime >= 1)
            {
                this.startFrameTime++;
                this.remainTime--;

                this.OnOneSecond();

                if (this.remainTime <= 0)
                {
                    this.isUpdate = false;
                }
            }

            for (int index = 0; index < taiLaZhanQiList.Count; index++)
            {
                this.taiLaZhanQiList[index].OnUpdate();
            }
        }

        /// <summary>
        /// Every 5 seconds, compares how much side 1 and side 2 have gained since the last tick.
        /// The side with the larger gain gets its looping effect shown and the other hidden. A tie
        /// leaves the current effect as it is, and flashMode stops the same animation being
        /// restarted. For example, gains of 120 and 80 select the red effect.
        /// </summary>
        public void checkShowStoreEffctTick(object sender, System.EventArgs args)
        {
            Int32 bulueScore = module.GetSideSorce(1);
            Int32 redScore = module.GetSideSorce(2);
            Int32 redStep = bulueScore - checkEffectRedSorce;
            Int32 blueStep = redScore - checkEffectBlueSorce;
            if (redStep > blueStep)
            {
                if (flashMode != 1)
                {
                    mVS_BLueEffect.SetVisibility(false, false, false);
                    mVS_RedEffect.SetVisibility(true, false, false);
                    String animationName = "RedloopAnimation";
                    mVS_RedEffect.PlayUMGAnimationByName(animationName, 0, -1);
                    flashMode = 1;
                }

            }else if (redStep < blueStep)
            {
                if (flashMode != 2)
                {
                    mVS_BLueEffect.SetVisibility(true, false, false);
                    mVS_RedEffect.SetVisibility(false, false, false);
                    String animationName = "BlueloopAnimation";
                    mVS_BLueEffect.PlayUMGAnimationByName(animationName, 0, -1);
                    flashMode = 2;
                }
            }
            // The cache is refreshed on every tick, so each comparison covers only the last
            // 5-second interval.
            checkEffectRedSorce = bulueScore;
            checkEffectBlueSorce = redScore;
        }

        /// <summary>
        /// Turns the time left in the multi-kill window into the bar fill and moves the head along
        /// the bar. For example, with MultiKillTime 10 and 4000 ms left, the fill is 0.4 and the
        /// head sits at 40 percent of the bar's width from its start.
        /// </summary>
        public void UpdateLianShaLogic()
        {
            if (!this.isShowLianShaUI)
            {
                return;
            }
            float cdTime = (this.ShowLianShaEndCDTime - Time.milliseconds) / 1000;
            if (cdTime < 0)
            {
                cdTime = 0;
            }
            m_ProgressBar_104.value = cdTime / GameData.TaraTrialVOData.Data.MultiKillTime;
            JinDuTou.slotPosition = new Vector2(mBeginPosition.x + m_ProgressBar_104.slotSize.x * m_ProgressBar_104.value, JinDuTou.slotPosition.y);
        }

        /// <summary>
        /// Leaves battle mode, disposes the effect timer and drops its handler, clears the shared
        /// module, stops the countdown and cancels any pending banner hide before the base class
        /// closes the view.
        /// </summary>
        protected override void OnClose()
        {
            QualityManager.ToBattleScene(false);
            if (checkStrongEffectTimer != null)
            {
                checkStrongEffectTimer.Dispose();
                checkStrongEffectTimer.Tick = null;
                checkStrongEffectTimer = null;
            }
            if (this.module != null)
            {
                this.module.Clear();
                this.module = null;
            }
            this.isUpdate = false;
            stopJiShaTimer();
            base.OnClose();
        }
    }
}
