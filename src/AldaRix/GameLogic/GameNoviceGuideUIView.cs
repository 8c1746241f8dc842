/*
 * Drives a guide overlay that points the player at one widget of another open view. OnOpen takes a
 * guide record and an int trigger state, wires the layout's handlers and builds one of three
 * layouts (the normal guide, a begin dialog or an end dialog), then starts hidden. For the normal
 * state, OnUpdate finds the target widget each frame and fits the overlay to it: the clone button,
 * the mask hole, the hand, the text panel and the effects. It shows or hides the window to match
 * the target's view, and closes after about five seconds if no target appears. A click on the
 * overlay is passed on to the target widget's own handler, and then the group is reported as
 * finished or the next guide step is started. The module reads currentVo and destWidget through
 * callbacks that are set in OnOpen and cleared in OnClose, and voice playback is scheduled with a
 * delay and paused while hidden.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Audio;
using AldaRix.GameCore;
using System.IO;

namespace AldaRix.GameLogic
{
	/// <summary>
    /// 引导对话框的UI界面
    /// </summary>
    
	public class GameNoviceGuideUIView : UIView
	{
        public const bool IS_OPEN_UI_OFF = true;
        /// <summary>
        /// Pixel nudge used by SetHandPosition. Depending on the anchor case it pulls the hand 12
        /// units back over the box edge (for example y -= handSize.y - 12) or pushes it 12 units
        /// further out (for example x += boxSize.x + 12).
        /// </summary>
        public const int SMALL_OFF = 12;
        public const float NOT_FOCUS_WIDGET_TOTAL_TIME = 5f;

		/// <summary>
		/// Layout asset that OnOpen loads into mMainWindow.
		/// </summary>
		public override string GetUIPath ()
		{
			return "/Game/UI/NoviceGuide/Main_Guide";
		}
        /// <summary>
        /// Reads the file system on every access. Placing a file named testGuide.txt in the
        /// persistent data folder turns on the extra show and hide logging in OnVisible and
        /// OnInvisible.
        /// </summary>
        public bool mTestGuideLog
        {
            get
            {
                return File.Exists(Application.persistentDataPath + "/testGuide.txt");
            }
        }
        /// <summary>
        /// Fetched in OnOpen. Handed the two getter callbacks, and used by the click handlers to
        /// report, remove or advance guide groups.
        /// </summary>
        private GameNoviceGuideModule module = null;

        /// <summary>
        /// Guide record from parameters[0]. Almost every method reads it, and several dereference
        /// it without a null check, so the normal, begin and end flows assume it is set.
        /// </summary>
        public GameNoviceGuideVO currentVo;
        /// <summary>
        /// Target widget found by _getDestWidget inside OnUpdate. It stays null until found.
        /// InvokeDestWidgetEvent, IsCanDisplay and CheckIsHaveExceptionNoCloseGuide all branch on
        /// it.
        /// </summary>
        public Widget destWidget;
        public TriggerState triggerState;
        /// <summary>
        /// Overlay button that OnUpdate sizes to cover the target, so a tap on it can be passed on
        /// to the target's handler.
        /// </summary>
        public TMButton cloneFuctionBtn;
        public PrefabWidget effect1Circle;
        public PrefabWidget effect2Square;
        public CanvasPanel LianDianP;
        public float startTick;
        /// <summary>
        /// Gate for all positioning work in OnUpdate. Set true in OnOpen and false in OnClose, so
        /// no frame updates run after closing.
        /// </summary>
        public bool isNeedUpdatePosition;
        /// <summary>
        /// Timer started by InitEndUI. Cleared by its own callback, or disposed by OnClose if it is
        /// still pending.
        /// </summary>
        public DispatcherTimer delayShowUI;
        /// <summary>
        /// Owner view of the target. Looked up once by UIViewID and then cached; it is not looked
        /// up again while it stays non-null.
        /// </summary>
        public UIView destUIView;
        /// <summary>
        /// Tick of the first frame in which the target was missing. It is set only when it is zero
        /// and is the start point of the five-second close timeout in OnUpdate.
        /// </summary>
        public float notFocusWidgetStartTick;
        /// <summary>
        /// OnInvisible stores the hide tick here. OnVisible turns it into hideTimeTick, the length
        /// of the latest hidden span, which is taken off the elapsed search time so that time spent
        /// hidden does not use up the timeout.
        /// </summary>
        public long hideStartTick;
        public long hideTimeTick;
        public CanvasPanel CanvasPanel_Huo;
        public CanvasPanel MoveLPanel;
        public CanvasPanel RightPanel;

        /// <summary>
        /// Requires a loaded layout before any widget lookups. The order matters: the window is
        /// loaded and added, the callbacks are registered, the parameters are read, the widgets are
        /// initialised, the layout for the trigger state is built, the views listed in PingUIs are
        /// closed, and the window is hidden until OnUpdate finds a target.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // A SpecialPara value above zero passes the cache flag to LoadUI. A missing value, or
            // 0, does not.
            bool isCache = UnifiedConfig.SpecialPara.GetIntData("GuideIsCache") > 0;
            mMainWindow = LoadUI(GetUIPath(), true, isCache);
            AddToViewport();
            module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            // Lets the module ask for the shown record and target without holding a reference to
            // this view. OnClose sets both callbacks back to null.
            module.getCurrentShowGuideVoFunction = GetCurrentShowGuideVo;
            module.getCurrentShowDestWidgetFunction = GetCurrentShowDestWidget;

            // Both parameters are read only when there are at least two. parameters[1] is unboxed
            // with (int), so it must be a boxed int or the cast throws. With fewer parameters,
            // currentVo and triggerState keep their current values.
            if (parameters != null && parameters.Length > 1)
            {
                currentVo = parameters[0] as GameNoviceGuideVO;
                if (currentVo == null)
                {
                    GameNoviceGuideModule.DebugLog("打开引导UI时，外面传过来的GameNoviceGuideVO是空的（不能是空的，必须有值才可以正常打开），所以就关掉此界面了");
                    CloseWindow();
                    return;
                }
                GameNoviceGuideModule.GetSomeoneGroup(currentVo.GroupID);
                triggerState = (TriggerState)(int)parameters[1];
            }

            startTick = Time.ticksSinceStartup;
            isNeedUpdatePosition = true;

            // Clears any voice time left from before. Playback is rescheduled only by
            // TryPlayGuideVoice or OnVisible.
            mDoPlayVoiceTime = 0;

            //初始化组件
            initComopent();
            //根据Vo数据  
            if (triggerState == TriggerState.Noraml)
            {
                InitNoramlUI(currentVo);
            }
            else if (triggerState == TriggerState.Begin)
            {
                InitBeginUI(currentVo);
            }
            else if (triggerState == TriggerState.End)
            {
                InitEndUI(currentVo);
            }

            //关闭vo配置ping 掉的界面 （暂时只支持打开自身界面时close其它界面，后面要是有需求在扩充）

            if (currentVo != null && currentVo.PingUIs != null)
            {
                // Closes each listed view that is currently open. Views in the list that are not
                // open are skipped, and no close request is sent for them.
                for (int i = 0; i < currentVo.PingUIs.Count; ++i)
                {
                    if (UIViewManager.Instance.GetView(currentVo.PingUIs[i], true) != null)
                    {
                        GameNoviceGuideModule.DebugLog("【引导日志】因打开引导 " + currentVo.ID + ", 关闭了ID为 " + currentVo.PingUIs[i] + " 的UI");
                        UIViewManager.Instance.CloseWindow(currentVo.PingUIs[i]);
                    }
                }
            }
            //这里暂时隐藏 等OnUpdate的时候再显示 
            mMainWindow.Visibility = UIVisibility.Hidden;
        }

        /// <summary>
        /// Runs each time the view becomes visible. It resumes a pending voice, may hide itself
        /// again under a main task guide, re-shows the special guide view, and measures how long
        /// the view was hidden.
        /// </summary>
        protected override void OnVisible()
        {
            GameNoviceGuideModule.DebugLog("[dev]TestLog 引导界面OnVisible " + Time.milliseconds);
            base.OnVisible();
            if (mTestGuideLog)
            {
                GameNoviceGuideModule.DebugLog(String.Format("【引导逻辑相关日志】{0}", "引导界面UI  显示"), true);
            }
            // OnInvisible cleared the scheduled time to 0. Here the delay is counted again from
            // now, so the voice starts mGuideVoiceDelayTime ms after the view reappears.
            if (mIsWaitingPlayVoice)
            {
                mDoPlayVoiceTime = Time.milliseconds + mGuideVoiceDelayTime;
            }

            // While a main task guide exists, any view in the Dialog layer keeps the guide hidden,
            // because SetVisible(false) turns it straight back to Hidden.
            if (GameNoviceGuideModule.IsHaveMainTaskGuide())
            {
                //隐藏 其它可操作性UI
                if (!UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty)
                {
                    SetVisible(false);
                    if (currentVo != null)
                    { 
                        GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 5 , ID = " + currentVo.ID);
                    }
                    else
                    { 
                        GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 5"); 
                    }
                }
               
                // Also asks the task mini box to show its main task item, unless its
                // SwitchSceneIsCloseUI flag is set.
                UIView taskUIView = UIViewManager.Instance.GetView(UIViewID.TaskMiniBox);
                if (taskUIView != null)
                {
                    TaskUIView tskView = taskUIView as TaskUIView;
                    if (tskView != null && !tskView.SwitchSceneIsCloseUI)
                    {
                        tskView.ShowMainTaskItem();
                    }
                }
            }

            UIView specialGuideView = UIViewManager.Instance.GetView(UIViewID.SpecialGuide);
            if (specialGuideView != null)
            {
                specialGuideView.Visibility = UIVisibility.SelfHitTestInvisible;
            }

            // Ticks are logged as milliseconds by dividing by 10000. Example: hidden at tick
            // 10,000,000 and shown at 30,000,000 gives hideTimeTick 20,000,000, logged as 2000 ms.
            // If no hide has been recorded, the value is 0.
            if (hideStartTick > 0)
            {
                hideTimeTick = Time.ticksSinceStartup - hideStartTick;
                GameNoviceGuideModule.DebugLog("引导显示了  计算一下引导界面隐藏的时间 hideTimeTick:" + hideTimeTick / 10000f + " 毫秒", true);
            }
            else
            {
                hideTimeTick = 0;
            }
        }


        protected override void OnInvisible()
        {
            GameNoviceGuideModule.DebugLog("[dev]TestLog 引导界面OnInvisible " + Time.milliseconds);
            base.OnInvisible();
            if (mTestGuideLog)
            {
                GameNoviceGuideModule.DebugLog(String.Format("【引导逻辑相关日志】{0}", "引导界面UI  隐藏"), true);
            }
            // Start of the hidden span that OnVisible measures.
            hideStartTick = Time.ticksSinceStartup;
            UIView specialGuideView = UIViewManager.Instance.GetView(UIViewID.SpecialGuide);
            if (specialGuideView != null)
            {
                specialGuideView.Visibility = UIVisibility.Hidden;
            }

            // Stops OnUpdate from playing the voice while hidden. mIsWaitingPlayVoice stays true,
            // so OnVisible can reschedule it.
            if (mIsWaitingPlayVoice)
            {
                mDoPlayVoiceTime = 0;
            }
        }

        //当前需要引导提示的widget
        public Widget _getDestWidget()
        {
            // Resolves the target in three steps. First it finds the owner view, which must have a
            // MainWindow before it is cached. Then a GuideWidget containing '/' is walked as a
            // nested path. Otherwise the goods id, or else GuideWidget itself, is asked of the
            // view's GetGuideWidget, with a plain lookup by name as the last fallback. Returns
            // null if there is no record or no owner view.
            Widget retWidget = null;
            if (currentVo == null)
            {
                return retWidget;
            }

            string occupationGoodId = null;
            // Goods guides look the target up by the id that GetCurrentOccGoodId returns instead
            // of by GuideWidget, unless that id is null or empty.
            if (currentVo.IsGoodsGuide)
            {
                occupationGoodId = currentVo.GetCurrentOccGoodId();
            }

            if (destUIView == null)
            {
                UIView view = UIViewManager.Instance.GetView((UIViewID)currentVo.UIViewID);
                if (view != null && view.MainWindow!=null)
                {
                    destUIView = view;
                }

                if (destUIView == null)
                {
                    return retWidget;
                }
            }

            // Example: a GuideWidget of "Panel/List/Btn" goes through GetWidgetByNestPath,
            // starting from the owner view's main window.
            if (currentVo.GuideWidget.Contains("/"))
            {
                retWidget = GetWidgetByNestPath(destUIView.MainWindow, currentVo.GuideWidget);
            }
            else
            {
                if (!string.IsNullOrEmpty(occupationGoodId))
                {
                    retWidget = destUIView.GetGuideWidget(occupationGoodId);
                }
                else
                { 
                    retWidget = destUIView.GetGuideWidget(currentVo.GuideWidget);

                    // The condition on destUIView.MainWindow relies on an implicit bool conversion
                    // of the window type. The lookup by name is used only when the view's own
                    // GetGuideWidget returns nothing.
                    if (retWidget == null && destUIView.MainWindow)
                    {
                        retWidget = destUIView.MainWindow.GetWidgetByName(currentVo.GuideWidget);
                    }
                }

            }

            GameNoviceGuideModule.DebugLog("引导ID:" + currentVo.ID + " _getDestWidget 策划配置的组件名字:" + currentVo.GuideWidget + "  是否找到聚焦控件:" + (retWidget != null));
            return retWidget;
        }

        /// <summary>
        /// Recursive path walk. Example: for "A/B/C", A is found under prefabWidget, then the call
        /// repeats with "B/C" on A cast to PrefabWidget, and finally "C" is looked up by name. If
        /// any step is missing, or is not a PrefabWidget, the `as` cast makes the next call log an
        /// error and return null.
        /// </summary>
        public Widget GetWidgetByNestPath(PrefabWidget prefabWidget, string path)
        {
            if (prefabWidget == null)
            {
                Debug.LogError("异常,寻找子节点时父节点传入为空");
                return null;
            }
            if (path.Contains("/"))
            {
                string[] patharr = path.Split('/');
                Widget widget = prefabWidget.GetWidgetByName(patharr[0]);
                if (widget == null)
                {
                    return null;
                }

                return GetWidgetByNestPath(widget as PrefabWidget, path.Substring(path.IndexOf('/') + 1));
            }

            Widget resultWidget = prefabWidget.GetWidgetByName(path);
            if (prefabWidget == null)
            {
                return null;
            }

            return resultWidget;
        }

        /// <summary>
        /// Registered as module.getCurrentShowGuideVoFunction in OnOpen.
        /// </summary>
        public GameNoviceGuideVO GetCurrentShowGuideVo()
        {
            return currentVo;
        }

        /// <summary>
        /// Registered as module.getCurrentShowDestWidgetFunction in OnOpen.
        /// </summary>
        public Widget GetCurrentShowDestWidget()
        {
            return destWidget;
        }
        //初始化组件
        public void initComopent()
        {
            // Every lookup below uses `as` and is followed at once by a member access. So the
            // layout must contain each named child with the expected type, or initialisation
            // throws.
            if (mMainWindow == null)
            {
                return;
            }

            m_NormalBG = mMainWindow.GetWidgetByName("NormalBG") as TMImage;
            m_NormalBG.SetVisibility(false);
            // A press on the dark background goes to onClickNormalBgEvent. InitBeginUI and
            // InitEndUI instead wire BeginBG, the other background.
            m_NormalBG.OnPressDown = onClickNormalBgEvent;
            m_BeginBG = mMainWindow.GetWidgetByName("BeginBG") as TMImage;
            m_BeginBG.SetVisibility(false);

            this.m_SkipDialog = mMainWindow.GetWidgetByName("SkipDialog") as CanvasPanel;
            this.m_SkipDialog.SetVisibility(false);

            this.m_DialogGuideName = mMainWindow.GetWidgetByName("DialogGuideName") as TMRichTextBlock;
            this.m_DialogGuideName.text = string.Empty;

            this.m_dialogTitle = mMainWindow.GetWidgetByName("dialogTitle") as TextBlock;
            this.m_dialogTitle.text = string.Empty;

            this.m_ContentForceText = mMainWindow.GetWidgetByName("ContentForceText") as TMRichTextBlock;
            this.m_ContentForceText.text = string.Empty;

            this.m_ContentWeakText = mMainWindow.GetWidgetByName("ContentWeakText") as TMRichTextBlock;
            this.m_ContentWeakText.text = string.Empty;

            this.m_beginPanel = mMainWindow.GetWidgetByName("beginPanel") as CanvasPanel;
            this.m_beginPanel.SetVisibility(false);

            this.m_TMButton_Cancel = mMainWindow.GetWidgetByName("TMButton_Cancel") as TMButton;
            this.m_TMButton_Cancel.OnClick = onClickDialogCancelBtn;

            this.m_TMButton_OK = mMainWindow.GetWidgetByName("TMButton_OK") as TMButton;
            this.m_TMButton_OK.OnClick = onClickDialogOkBtn;

            m_CanvasPanel_Skip = mMainWindow.GetWidgetByName("CanvasPanel_Skip") as CanvasPanel;
            m_CanvasPanel_Skip.SetVisibility(false);
            m_RightSkipTMButton = mMainWindow.GetWidgetByName("SkipTMButton") as TMButton;
            m_RightSkipTMButton.OnClick = onClickRightTopSkipBtn;

            m_ContentForceUI = mMainWindow.GetWidgetByName("ContentForceUI") as CanvasPanel;
            m_ContentForceUI.SetVisibility(false);
            m_ContentWeakUI = mMainWindow.GetWidgetByName("ContentWeakUI") as Overlay;
            m_ContentWeakUI.SetVisibility(false);

            m_Hand = mMainWindow.GetWidgetByName("Hand") as TMImage;
            m_Hand.SetVisibility(true);
            m_HandPanel = mMainWindow.GetWidgetByName("HandPanel") as CanvasPanel;
            m_HandPanel.SetVisibility(false);

            cloneFuctionBtn = mMainWindow.GetWidgetByName("cloneFuctionBtn") as TMButton;
            cloneFuctionBtn.SetVisibility(false, false, true);
            cloneFuctionBtn.OnClick = onClickCloneBtn;

            effect1Circle = mMainWindow.GetWidgetByName("GuideEffect_Circle") as PrefabWidget;
            effect1Circle.SetVisibility(false);
            // Parks the circle effect at (-200,-200) until SetEffectPosition moves it onto a
            // target.
            effect1Circle.slotPosition = new Vector2(-200, -200);
            LianDianP = effect1Circle.GetWidgetByName("LianDianP") as CanvasPanel;
            LianDianP.SetVisibility(false);
            effect2Square = mMainWindow.GetWidgetByName("GuideEffect_Square") as PrefabWidget;
            effect2Square.SetVisibility(false);

            CanvasPanel_Huo = mMainWindow.GetWidgetByName("CanvasPanel_Huo") as CanvasPanel; //火焰
            MoveLPanel = mMainWindow.GetWidgetByName("MoveLPanel") as CanvasPanel;   //移动虚拟机面板
            RightPanel = mMainWindow.GetWidgetByName("RightPanel") as CanvasPanel;   //攻击，技能面板
            // Only the CanvasPanel_Huo panel is hidden here. MoveLPanel and RightPanel keep
            // whatever visibility the layout loads with.
            CanvasPanel_Huo.SetVisibility(false);
        }

        public TMImage m_NormalBG;
        public TMImage m_BeginBG;
        public CanvasPanel m_SkipDialog;
        public TextBlock m_dialogTitle;
        public CanvasPanel m_beginPanel;
        public TMRichTextBlock m_DialogGuideName;
        public TMButton m_TMButton_Cancel;
        public TMButton m_TMButton_OK;
        public CanvasPanel m_CanvasPanel_Skip;
        public TMButton m_RightSkipTMButton;
        public Overlay m_ContentWeakUI;
        public TMRichTextBlock m_ContentWeakText;
        public CanvasPanel m_ContentForceUI;
        public TMRichTextBlock m_ContentForceText;
        public CanvasPanel m_HandPanel;
        public TMImage m_Hand;
        /// <summary>
        /// Text panel chosen by InitNoramlUI (the weak or the force content panel) and placed by
        /// SetTextDialogPosition. It is null for begin and end dialogs and for unknown guide types,
        /// so text placement is skipped for them.
        /// </summary>
        public Widget needTransPositionPanel = null;

        /// <summary>
        /// The first positioning frame in OnUpdate moves the widgets but skips the show and hide
        /// decision. Hiding or showing starts on the next frame.
        /// </summary>
        public bool isDealyShowGuideUI = true;

        /// <summary>
        /// Time in milliseconds of the last ForceContent press that restarted the mask reveal.
        /// </summary>
        public int mCloneMaskStartTime = 0;

        /// <summary>
        /// Each special hand animation opens the SpecialGuide view at most once per view instance.
        /// These flags are not reset in OnClose.
        /// </summary>
        private bool isPlayAnimation1 = true;
        private bool isPlayAnimation2 = true;
        private bool isPlayAnimation3 = true;

        /// <summary>
        /// Counts ForceContent presses on a mask that is not black, and is compared with
        /// currentVo.ClickCount. Reset in OnClose.
        /// </summary>
        private int ClickCount = 0;

        /// <summary>
        /// Last render rectangle written to the mask material. SetBgRect writes RevealRect only
        /// when the rectangle changes, and InitNoramlUI zeroes both values to force a rewrite.
        /// </summary>
        private Vector2 lastWidgetLT = default(Vector2);
        private Vector2 lastWidgetRB = default(Vector2);

        /// <summary>
        /// Builds the normal guide layout for the record's guide type. The weak guide shows only
        /// the weak text panel and hides the mask and clone button. Both force types show the mask,
        /// the force text and the clone button. Unknown types leave the defaults from initComopent.
        /// </summary>
        public void InitNoramlUI(GameNoviceGuideVO currentVo)
        {
            if (currentVo == null)
            {
                return;
            }

            needTransPositionPanel = null;

            switch ((NoviceGuideType)currentVo.GuideType)
            {
                //弱引导
                case NoviceGuideType.WeakGuide:
                    m_NormalBG.SetVisibility(false);
                    m_ContentForceUI.SetVisibility(false);
                    m_beginPanel.SetVisibility(false);

                    this.m_ContentWeakText.text = currentVo.Content;
                    needTransPositionPanel = m_ContentWeakUI;
                    cloneFuctionBtn.SetVisibility(false, false, true);
                    m_SkipDialog.SetVisibility(false);
                    m_ContentWeakUI.SetVisibility(true);
                    break;
                //强引导(带操作)
                case NoviceGuideType.ForceOperat:
                    m_NormalBG.Visibility = UIVisibility.Visible;
                    m_ContentWeakUI.SetVisibility(false);
                    this.m_SkipDialog.SetVisibility(false);
                    this.m_beginPanel.SetVisibility(false);

                    this.m_ContentForceText.text = currentVo.Content;
                    this.needTransPositionPanel = m_ContentForceUI;
                    this.cloneFuctionBtn.SetVisibility(true, false, true);
                    LianDianP.Visibility = UIVisibility.SelfHitTestInvisible;
                    this.m_ContentForceUI.SetVisibility(true);
                    break;
                //强引导(带内容，不带操作)
                case NoviceGuideType.ForceContent:
                    m_NormalBG.Visibility = UIVisibility.Visible;
                    m_ContentWeakUI.SetVisibility(false);
                    this.m_SkipDialog.SetVisibility(false);
                    this.m_beginPanel.SetVisibility(false);

                    this.m_ContentForceText.text = currentVo.Content;
                    this.needTransPositionPanel = m_ContentForceUI;
                    this.m_ContentForceUI.SetVisibility(true);
                    this.cloneFuctionBtn.SetVisibility(true, false, true);
                    LianDianP.Visibility = UIVisibility.SelfHitTestInvisible;
                    break;
                default:
                    break;
            }

            // A black mask gets fixed RevealParams. Otherwise the four values come from the
            // GuideMaskParams config, with {1, 0.9, 0.3, 5} used when the config is missing or has
            // fewer than 4 entries. TimeFromStartReveal is also reset, so the reveal animation
            // starts again.
            if (currentVo.IsBlack)
            {
                m_NormalBG.SetMaterialVectorProperty("RevealParams", new Color(1f, 1f, 1f, 0f));
            }
            else
            {
                float[] arr = UnifiedConfig.SpecialPara.GetFloatArrData("GuideMaskParams");
                if (arr == null || arr.Length < 4) arr = new float[] { 1f, 0.9f, 0.3f, 5 };
                m_NormalBG.SetMaterialVectorProperty("RevealParams",new Color(arr[0], arr[1], arr[2], arr[3]));
                m_NormalBG.SetMaterialProperty("TimeFromStartReveal", 0f);
                lastWidgetLT = Vector2.zero;
                lastWidgetRB = Vector2.zero;
            }

            // The top-right skip button shows only for records that have IsHaveSkip set.
            m_CanvasPanel_Skip.SetVisibility(currentVo.IsHaveSkip);
        }

        //localPos为点击框相对与UI父容器的偏移坐标
        public bool UpdatgeUIPostion(GameNoviceGuideVO currentVo, Widget destWidget)
        {
            // Needs a non-null destWidget, because GetLocalGuideArea reads it at once; OnUpdate
            // calls this only after finding one. Force guides move and size the clone button over
            // the target, which in turn drives the mask hole. The hand, text and effects are then
            // placed for every type.
            if (currentVo == null) return false;
            Vector2 localPos;
            Vector2 localPos1;
            GetLocalGuideArea(cloneFuctionBtn, destWidget, currentVo.AddRectSize, out localPos, out localPos1);
            // The second output is the far corner, so the size is a subtraction. Example: corners
            // (100,50) and (260,130) give a size of (160,80).
            Vector2 localSize = (localPos1 - localPos);
            var guideType = (NoviceGuideType)currentVo.GuideType;
            switch (guideType)
            {
                case NoviceGuideType.ForceOperat:
                case NoviceGuideType.ForceContent:
                    if (destWidget != null)
                    {
                        cloneFuctionBtn.slotPosition = localPos;
                        cloneFuctionBtn.slotSize = localSize;
                        SetBgRect(cloneFuctionBtn);
                    }
                    break;
            }

            SetHandPosition(currentVo, localPos, localSize);
            SetTextDialogPosition(currentVo, needTransPositionPanel, localPos, localSize);
            SetEffectPosition(currentVo, localPos, localSize);
            //计算的全局坐标为负数则在编辑器下出现引导框在屏幕外，拖动遮罩时图片不连贯出现Bug，如果该面板打开状态为全局坐标为负数则不进行引导高亮
            if (localPos.x < 0 && localPos.y < 0)
            {
                return false;
            }

            return true;
        }
        //设置手指动态箭头

        public void SetHandPosition(GameNoviceGuideVO currentVo, Vector2 localPos, Vector2 localSize)
        {
            // Shows and rotates the hand around the target box, or, for anchor values outside that
            // range, triggers the special guide animations instead.
            if (currentVo == null)
            {
                GameNoviceGuideModule.DebugLog("SetHandPositionSetHandPositionSetHandPosition===null");
                return;
            }

            // Only ArrowPosition values from 1 to 199 show the hand. Any other value hides it and
            // goes to the special cases below.
            bool visible = currentVo.ArrowPosition > 0 && currentVo.ArrowPosition < 200;
            this.m_HandPanel.SetVisibility(visible);
            if (visible)
            {
                Vector2 handSize = this.m_Hand.slotSize;
                Vector2 boxSize = localSize;
                Vector2 boxPos = localPos;
                // Example: hand slotSize (80,80) and a box at (400,300) sized (160,60). The RT
                // case sets angle 45 and x = 400 + 160 = 560, y = 300 - (80 - 12) = 232.
                switch ((NoviceGuidePositionAnchor)currentVo.ArrowPosition)
                {
                    case NoviceGuidePositionAnchor.LT:
                        m_HandPanel.angle = 315;
                        boxPos.x -= handSize.x;
                        boxPos.y -= handSize.y - SMALL_OFF;
                        break;
                    case NoviceGuidePositionAnchor.LB:
                        m_HandPanel.angle = 225;
                        boxPos.x -= handSize.x;
                        boxPos.y += boxSize.y - SMALL_OFF;
                        break;
                    case NoviceGuidePositionAnchor.RT:
                        m_HandPanel.angle = 45;
                        boxPos.x += boxSize.x;
                        boxPos.y -= handSize.y - SMALL_OFF;
                        break;
                    case NoviceGuidePositionAnchor.RB:
                        m_HandPanel.angle = 135;
                        boxPos.x += boxSize.x;
                        boxPos.y += boxSize.y - SMALL_OFF;
                        break;
                    case NoviceGuidePositionAnchor.UC:
                        m_HandPanel.angle = 0;
                        boxPos.x += (boxSize.x - handSize.x) / 2;
                        boxPos.y -= handSize.y;
                        break;
                    case NoviceGuidePositionAnchor.DC:
                        m_HandPanel.angle = 180;
                        boxPos.x += (boxSize.x - handSize.x) / 2;
                        boxPos.y += boxSize.y;
                        break;
                    case NoviceGuidePositionAnchor.LC:
                        m_HandPanel.angle = 270;
                        boxPos.x -= handSize.x + SMALL_OFF;
                        boxPos.y += (boxSize.y - handSize.y) / 2;
                        break;
                    case NoviceGuidePositionAnchor.RC:
                        m_HandPanel.angle = 90;
                        boxPos.x += boxSize.x + SMALL_OFF;
                        boxPos.y += (boxSize.y - handSize.y) / 2;
                        break;
                    // Any other value inside 1 to 199 shows the hand unrotated at the box's own
                    // top-left position.
                    default:
                        m_HandPanel.angle = 0;
                        break;
                }
                this.m_HandPanel.slotPosition = boxPos;
            }
            else
            {
                //这里目前只有一个需求 等弹跳键播放动画
                NoviceGuidePositionAnchor guidPostionEnum = (NoviceGuidePositionAnchor)currentVo.ArrowPosition;
                // Each case opens the SpecialGuide view, passing the anchor value as an int, at
                // most once per instance. Anchor values with no case here do nothing.
                switch (guidPostionEnum)
                {
                    case NoviceGuidePositionAnchor.LEFT_HAND:
                        if (isPlayAnimation1)
                        {
                            // The joystick view gets SetViewRender(-1) before the left-hand
                            // animation opens. This happens only if the joystick view is currently
                            // open.
                            RealJoystickView joystickView = UIViewManager.Instance.GetView((int)UIViewID.RealJoystick, true) as RealJoystickView;
                            if (joystickView != null)
                            {
                                joystickView.SetViewRender(-1);
                            }
                            UIViewManager.Instance.OpenWindow(UIViewID.SpecialGuide, true, (int)guidPostionEnum);
                            
                            isPlayAnimation1 = false;
                        }
                        break;
                    case NoviceGuidePositionAnchor.RIGHT_HAND_Attack:
                     
                        // These cases wait until the module reports InDistance. The flag is set
                        // back to false each time it is read, so the module has to raise it again
                        // for any later check.
                        if (module.InDistance)
                        { 
                            //攻击条件
                            if (isPlayAnimation2)
                            {
                                UIViewManager.Instance.OpenWindow(UIViewID.SpecialGuide, true, (int)guidPostionEnum);
                                isPlayAnimation2 = false;
                            }
                            module.InDistance = false;  //重置目标是否在攻击距离   
                        }

                        break;
                    case NoviceGuidePositionAnchor.RIGHT_HAND_Skill:
                       
                        if (module.InDistance)
                        {
                            //准备使用技能 
                            if (isPlayAnimation3)
                            {
                                UIViewManager.Instance.OpenWindow(UIViewID.SpecialGuide, true, (int)guidPostionEnum);
                                isPlayAnimation3 = false;
                            }
                            module.InDistance = false; //重置目标是否在攻击距离
                        }
                       
                        break;
                }

            }
           
        }
        //设置文本对话框 （只有强弱引导才有文字框的位置设置）
        public void SetTextDialogPosition(GameNoviceGuideVO currentVo, Widget dialogWidget, Vector2 localPos, Vector2 localSize)
        {
            // Needs both a record and a text panel. With no panel, which is the case for begin and
            // end dialogs, nothing is moved.
            if (currentVo == null || dialogWidget == null) return;
            Vector2 winSize = GetWidgetSize(dialogWidget);
            Vector2 boxPos = localPos;
            Vector2 localsize1 = localSize;
            // A TextPosition of 0 or less hides the panel, but the panel is still positioned
            // below.
            dialogWidget.SetVisibility(currentVo.TextPosition>0);
            // Example: panel size (300,120) and a box at (400,300) sized (160,60). The LT case
            // gives x = 400 - 360 = 40 and y = 300 - 140 = 160. An unmatched value leaves the
            // panel at the box's top-left corner.
            switch ((NoviceGuidePositionAnchor)currentVo.TextPosition)
            {
                case NoviceGuidePositionAnchor.LT:
                    boxPos.x -= winSize.x + 60f;
                    boxPos.y -= winSize.y + 20f;
                    break;
                case NoviceGuidePositionAnchor.LB:
                    boxPos.x -= winSize.x + 60f;
                    boxPos.y += localsize1.y + 20f;
                    break;
                case NoviceGuidePositionAnchor.RT:
                    boxPos.x += localsize1.x + 60f;
                    boxPos.y -= winSize.y + 20f;
                    break;
                case NoviceGuidePositionAnchor.RB:
                    boxPos.x += localsize1.x + 60f;
                    boxPos.y += localsize1.y + 20f;
                    break;
                case NoviceGuidePositionAnchor.UC:
                    boxPos.x -= (winSize.x - localsize1.x) / 2;
                    boxPos.y -= winSize.y + 80f;
                    break;
                case NoviceGuidePositionAnchor.DC:
                    boxPos.x -= (winSize.x - localsize1.x) / 2;
                    boxPos.y += localsize1.y + 80f;
                    break;
                case NoviceGuidePositionAnchor.LC:
                    // Main line task guides drop the extra 80-unit gap, so the panel sits right
                    // against the box edge.
                    if (currentVo.IsMainLineTask())
                    {
                        boxPos.x -= winSize.x;
                    }
                    else
                    {
                        boxPos.x -= winSize.x + 80f;
                    }
                    boxPos.y -= (winSize.y - localsize1.y) / 2;
                    break;
                case NoviceGuidePositionAnchor.RC:
                    boxPos.x += localsize1.x + 80f;
                    boxPos.y -= (winSize.y - localsize1.y) / 2;
                    break;
                case NoviceGuidePositionAnchor.UP:
                    // These two cases ignore the target box. They centre on the screen using a
                    // fixed width of 580, so a screen width of 1920 gives x = 670.
                    boxPos.x = (Screen.width - 580) / 2;
                    boxPos.y = 50;
                    break;
                case NoviceGuidePositionAnchor.DOWN:
                    boxPos.x = (Screen.width - 580) / 2;
                    boxPos.y = Screen.height - 50 - winSize.y;
                    break;
            }

            // TextRevise is added last, so the configured offset applies to every case, including
            // the two screen-based ones.
            dialogWidget.slotPosition = boxPos + currentVo.TextRevise;
        }
        //设置聚焦区域（SKIP_AREA 2的特效区域（暂时没用到），EFFECT 3的特效区域（暂时没有用到））
        public void SetEffectPosition(GameNoviceGuideVO currentVo, Vector2 localPos, Vector2 localSize)
        {
            // EffectID 1 centres the circle on the box, 2 stretches the square over it, and 3 does
            // both. Example for the square: a box of 232.5 by 142.5 gives a scale of (0.5,0.5). No
            // branch here hides an effect, so other IDs leave them as they were.
            if (currentVo == null) return;
            var visible = currentVo.EffectID > 0;
            if (visible)
            {
                if (currentVo.EffectID == 1)//引导锁定控件光效（显示一个横向带箭头的光线）
                {
                    effect1Circle.slotPosition = new Vector2(localPos.x + localSize.x / 2, localPos.y + localSize.y / 2);
                    effect1Circle.SetVisibility(true);
                }
                else if (currentVo.EffectID == 2)//引导锁定控件光效（显示一个边框光线）
                {
                    effect2Square.scale = new Vector2(localSize.x / 465f, localSize.y / 285f);
                    effect2Square.slotPosition = localPos;
                    effect2Square.SetVisibility(true);
                }
                else if (currentVo.EffectID == 3)//别EffectID == 1,2一起配置  （都显示） 
                {
                    effect1Circle.slotPosition = new Vector2(localPos.x + localSize.x / 2, localPos.y + localSize.y / 2);
                    effect1Circle.SetVisibility(true);
                    effect2Square.scale = new Vector2(localSize.x / 465f, localSize.y / 285f);
                    effect2Square.slotPosition = localPos;
                    effect2Square.SetVisibility(true);
                }
            }
        }

        //弱引导的触发点击
        public void onClickNormalBgEvent(Vector2 localPosition, Vector2 cursorDelta, Vector2 screenPositon)
        {
            // Handles a press on the mask. Once the configured click count is reached the window
            // closes. Otherwise ForceOperat passes the press on to the target, and ForceContent on
            // a mask that is not black restarts the reveal animation and counts the press.
            if (currentVo == null)
            {
                return;
            }

            // A ClickCount of -1 never closes here. Example: with ClickCount 2, the first two
            // ForceContent presses raise the counter to 2 and the third press closes. With
            // ClickCount 0, the first press closes at once, whatever the guide type.
            if (currentVo.ClickCount != -1 && ClickCount >= currentVo.ClickCount)
            {
                if (module != null)
                {
                    module.ReGetGuideByGroupId(currentVo.ID);//带次数的引导点击次数达到，还可以再次触发引导
                }
               
                CloseWindow();
                return;
            }

            switch (currentVo.GuideType)
            {
                //带点击操作的引导关闭界面，执行相关点击事件
                case (int)NoviceGuideType.ForceOperat:
                    InvokeDestWidgetEvent();
                    break;
                //纯内容引导点击将背景Mask缩小
                case (int)NoviceGuideType.ForceContent:
                    if (!currentVo.IsBlack)
                    {
                        // Restarting the reveal clock on the material replays the mask animation
                        // from this moment.
                        m_NormalBG.SetMaterialProperty("TimeFromStartReveal", Time.materialUITime);
                        mCloneMaskStartTime = Time.milliseconds;
                        ClickCount++;
                    }
                    break;
            }
        }
        //设置管理强弱引导的mask中的矩形区域
        public void SetBgRect(Widget widget)
        {
            // Writes RevealRect as the centre x and y followed by the half width and half height.
            // Example: lt (100,200) and rb (300,260) give half extents (100,30) and centre
            // (200,230). On Android the y value is flipped against the screen height, so with a
            // height of 1080 it becomes 850.
            if (m_NormalBG != null)
            {
                Vector2 lt, rb;
                widget.WidgetGetRenderRect(out lt, out rb);
                if ((lastWidgetLT != lt) || (lastWidgetRB != rb))
                {
                    lastWidgetLT = lt;
                    lastWidgetRB = rb;

                    Vector2 half = (rb - lt) * 0.5f;
                    if (Application.platform == "Android")
                    {
                        m_NormalBG.SetMaterialVectorProperty("RevealRect", new Color(lt.x + half.x, Screen.height - (lt.y + half.y), half.x, half.y));
                    }
                    else
                    {
                        m_NormalBG.SetMaterialVectorProperty("RevealRect", new Color(lt.x + half.x, lt.y + half.y, half.x, half.y));
                    }
                }
            }
        }

        // 获取控件相对UI根节点的坐标  及 最后的宽高
        public void GetLocalGuideArea(Widget localWidget, Widget targetWidget, Vector2 extend, out Vector2 localLT, out Vector2 localRB)
        {
            //扩展的范围往中间缩小1/4的长度做偏移，居中显示
            Vector2 scaleDelta = extend * 0.5f;
            // The corners come from the target's normalised corners (0,0) and (1,1) in absolute
            // space. Each side is grown by half of extend, and the result is converted into
            // localWidget's slot space. Example: extend (20,10) turns an absolute box of (500,300)
            // to (600,340) into (490,295) to (610,345) before conversion.
            Vector2 worldLT = targetWidget.WidgetLocalSlotAbsolute(Vector2.zero);
            Vector2 worldRB = targetWidget.WidgetLocalSlotAbsolute(Vector2.one);
            localLT = localWidget.WidgetAbsoluteToLocalSlot(worldLT - scaleDelta);
            localRB = localWidget.WidgetAbsoluteToLocalSlot(worldRB + scaleDelta);
        }

        /// <summary>
        /// Measures the widget in its own slot space by mapping its two normalised corners out to
        /// absolute space and back again. A null widget measures as zero.
        /// </summary>
        private Vector2 GetWidgetSize(Widget widget)
        {
            if (widget == null)
            {
                return Vector2.zero;
            }

            Vector2 local_lt = widget.WidgetLocalSlotAbsolute(Vector2.zero);
            Vector2 local_rb = widget.WidgetLocalSlotAbsolute(Vector2.one);
            local_lt = widget.WidgetAbsoluteToLocalSlot(local_lt);
            local_rb = widget.WidgetAbsoluteToLocalSlot(local_rb);

            Vector2 size = local_rb - local_lt;
            return size;
        }

        /// <summary>
        /// 覆盖层按钮点击
        /// </summary>
        public void onClickCloneBtn()
        {
            // Taps on the clone button follow the same path as a ForceOperat press on the mask.
            InvokeDestWidgetEvent();
        }
        //引导点击后回调+发送协议给server
        public void InvokeDestWidgetEvent()
        {
            // Does nothing until a target has been found. The steps below work on locals read
            // before CloseWindow runs.
            if (destWidget == null)
            {
                return;
            }

            var widget = destWidget;

            var module = this.module;
            var vo = this.currentVo;
            if (vo != null)
            {
                // Last step of a group: report it to the server, remove it from the module and
                // from rms, close, and show the finish UI if the group's first record allows
                // skipping. Non-weak guides also set ForceGuideIsRunFinish. The click is then
                // passed on to the target.
                if (vo.NextGuideVO == null)
                {
                    module.SendGroupIdToServer(vo.GroupID, vo.IsHaveSkip);
                    module.RemoveGroupFromVO(vo.GroupID);
                    module.RemoveGuideIdToRms(vo.GroupID);

                    CloseWindow();
                    // 强引导结束 
                    // 跳过引导,将自己引导保存到rms中
                    if (vo.FirstVOInGroup != null && vo.FirstVOInGroup.IsHaveSkip)
                    {
                        module.ShowFinishUI(vo);
                    }

                    if (vo.GuideType != (int)NoviceGuideType.WeakGuide)
                    {
                        GameInstance.LocalData.ForceGuideIsRunFinish = true;
                    }

                    // Passes the press on according to the target's type. TMButton and Button get
                    // OnClick, TMImage gets OnPressDown with zero vectors, and Toggle gets a
                    // simulated flip. Any other widget type gets nothing.
                    var cloneButton = widget as TMButton;
                    if (cloneButton != null)
                    {
                        Global.SafeRunAction(cloneButton.OnClick);
                    }
                    else
                    {
                        var button = widget as Button;
                        if (button != null)
                        {
                            if (button.OnClick != null)
                            {
                                button.OnClick();
                            }
                        }
                        else
                        {
                            var cloneImageButton = widget as TMImage;
                            if (cloneImageButton != null)
                            {
                                Global.SafeRunAction(cloneImageButton.OnPressDown, Vector2.zero, Vector2.zero, Vector2.zero);
                            }
                            else
                            {
                                var cloneToggle = widget as Toggle;
                                if (cloneToggle != null)
                                {
                                    if (cloneToggle.OnCheckStateChanged != null)
                                    {
                                        // The handler gets the new state before isChecked is
                                        // updated. During the callback, isChecked still holds the
                                        // old value.
                                        bool state = !cloneToggle.isChecked;
                                        cloneToggle.OnCheckStateChanged(cloneToggle, state);
                                        cloneToggle.isChecked = state;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Not the last step: close, pass the click on, then ask the module to run the
                    // next record. The module is told only after the target's handler has run.
                    CloseWindow();
                    var cloneButton = widget as TMButton;
                    if (cloneButton != null)
                    {
                        Global.SafeRunAction(cloneButton.OnClick);
                    }
                    else
                    {
                        var button = widget as Button;
                        if (button != null)
                        {
                            if (button.OnClick != null)
                            {
                                button.OnClick();
                            }
                        }
                        else
                        {
                            var cloneImageButton = widget as TMImage;
                            if (cloneImageButton != null)
                            {
                                // This branch, unlike the last-step branch, also raises the
                                // image's OnClick after OnPressDown.
                                Global.SafeRunAction(cloneImageButton.OnPressDown, Vector2.zero, Vector2.zero, Vector3.zero);
                                Global.SafeRunAction(cloneImageButton.OnClick, cloneImageButton);
                            }
                            else
                            {
                                var cloneToggle = widget as Toggle;
                                if (cloneToggle != null)
                                {
                                    if (cloneToggle.OnCheckStateChanged != null)
                                    {
                                        bool state = !cloneToggle.isChecked;
                                        cloneToggle.OnCheckStateChanged(cloneToggle, state);
                                        cloneToggle.isChecked = state;
                                    }
                                }
                            }
                        }
                    }

                    module.RunNextGuideVo(vo); 
                }
            }
        }
        //引导右上角跳过按钮
        public void onClickRightTopSkipBtn()
        {
            // The confirm callback only closes the message box, so the guide goes on. The cancel
            // callback also runs onClickDialogCancelBtn, which ends and reports the whole group.
            Action<MessageBoxView> confirmClickCallBack = delegate(MessageBoxView messageBoxView)
            {
                messageBoxView.CloseWindow();
            };
            Action<MessageBoxView> cancelClickCallBack = delegate(MessageBoxView messageBoxView)
            {
                messageBoxView.CloseWindow();
                onClickDialogCancelBtn();
            };
         
            // The guide name is formatted into the question text, so currentVo must be set when
            // skip is pressed.
            MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("STR_GUIDE_QUESTION"), currentVo.Name), Global.GetLang("STR_101243"), confirmClickCallBack, Global.GetLang("STR_101244"), cancelClickCallBack, false, -1, null);
        }

        /// <summary>
        /// Begin dialog layout. It shows the title and the formatted guide name, and wires BeginBG
        /// to onClickBeginBgEvent. OK and Cancel come from initComopent.
        /// </summary>
        public void InitBeginUI(GameNoviceGuideVO currentVo)
        {
            m_ContentWeakUI.SetVisibility(false);
            m_ContentForceUI.SetVisibility(false);
            this.m_beginPanel.SetVisibility(true);
            this.m_dialogTitle.text = Global.GetLang("STR_102087");
            this.m_DialogGuideName.text = string.Format(Global.GetLang("STR_GUIDE_BEGIN"), currentVo.Name);
            m_BeginBG.Visibility = UIVisibility.Visible;
            m_BeginBG.OnPressDown = onClickBeginBgEvent;
            this.m_SkipDialog.SetVisibility(true);
        }

        /// <summary>
        /// Saves the record to rms and then reopens this view with the same record and a trigger
        /// value of 1, which OnOpen casts to TriggerState. The record and module are copied to
        /// locals before closing, because they are used after CloseWindow.
        /// </summary>
        public void onClickDialogOkBtn()
        {
            var vo = currentVo;
            var module = this.module;
            CloseWindow();
            // 跳过引导,将自己引导保存到rms中
            module.SaveGuideIdToRms(vo);
            UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true, vo, 1);
        }

        /// <summary>
        /// Ends the group the same way as the last step of InvokeDestWidgetEvent, reporting,
        /// removing and clearing rms, but without passing any click on.
        /// </summary>
        public void onClickDialogCancelBtn()
        {
            var vo = currentVo;
            var module = this.module;
            CloseWindow();
            // 引导结束 (对话框引导不能跳过)
            if (module != null && vo != null)
            {
                module.SendGroupIdToServer(vo.GroupID, vo.IsHaveSkip);
                module.RemoveGroupFromVO(vo.GroupID);
                module.RemoveGuideIdToRms(vo.GroupID);
            }
        }
       
        /// <summary>
        /// A press on the begin background does not close or advance anything. It only logs when
        /// the record is set up without skip.
        /// </summary>
        public void onClickBeginBgEvent(Vector2 localPosition, Vector2 cursorDelta, Vector2 screenPositon)
        {
            GameNoviceGuideVO vo = currentVo;
            if (currentVo != null && !currentVo.IsHaveSkip)
            {
                GameNoviceGuideModule.DebugLog("【策划同学】配置的数据有问题.【Skip应该配置成1】 id:" + currentVo.ID);
            }
        }

        /// <summary>
        /// End dialog layout. Any press on BeginBG closes it, and the delayed call closes it after
        /// 5 units even without a press.
        /// </summary>
        public void InitEndUI(GameNoviceGuideVO currentVo)
        {
            m_ContentWeakUI.SetVisibility(false);
            m_ContentForceUI.SetVisibility(false);
            this.m_beginPanel.SetVisibility(false);
            this.m_dialogTitle.text = Global.GetLang("STR_102088");
            this.m_DialogGuideName.text = string.Format(Global.GetLang("STR_GUIDE_FINISH"), currentVo.Name);

            m_BeginBG.Visibility = UIVisibility.Visible;
            m_BeginBG.OnPressDown = onClickEndBgEvent;
            this.m_SkipDialog.SetVisibility(true);
          
            delayShowUI = UIHelper.DelayInvoke(5, (sender, e) =>
                    {
                        delayShowUI = null;
                        CloseWindow();
                    });
        }

        /// <summary>
        /// Closes on any press on the background. It logs a configuration warning when the record
        /// has no skip flag.
        /// </summary>
        public void onClickEndBgEvent(Vector2 localPosition, Vector2 cursorDelta, Vector2 screenPositon)
        {
            GameNoviceGuideVO vo = currentVo;
            GameNoviceGuideModule.DebugLog("引导结束对话框界面 玩家点击背景区域 currentVo:" + vo.ID);
            CloseWindow();
            if (vo != null && !vo.IsHaveSkip)
            {
                GameNoviceGuideModule.DebugLog("【策划同学】配置的数据有问题.【Skip应该配置成1】 id:" + vo.ID);
            }
        }

        /// <summary>
        /// 是否满足显示条件
        /// </summary>
        /// <returns></returns>
        public bool IsCanDisplay()
        {
            // Requires the owner view's window. Records with IsContinueLook, when not in the task
            // mini box, check visibility through the whole parent chain. Otherwise the target's
            // TrueVisiblity is used, which needs destWidget to be set.
            if (destUIView == null || destUIView.MainWindow == null)
            {
                return false;
            }

            if (currentVo.IsContinueLook && currentVo.UIViewID != (int)UIViewID.TaskMiniBox)
            {
                return destUIView.MainWindow.GetWidgetIsVibileRecursive(destWidget);
            }
            else
            {
                return destWidget.TrueVisiblity;
            }
        }

        //每帧更新时显示界面位置 + 箭头
        protected override void OnUpdate()
        {
            // The voice timer is checked before the positioning gate, so a pending voice can still
            // fire after positioning has stopped.
            base.OnUpdate();

            if (mIsWaitingPlayVoice)
            {
                // Fires once the scheduled millisecond time has passed. A value of 0 means nothing
                // is scheduled.
                if (mDoPlayVoiceTime > 0 && Time.milliseconds > mDoPlayVoiceTime)
                {
                    DoPlayGuideVoice();

                    mIsWaitingPlayVoice = false;
                    mDoPlayVoiceTime = 0;
                }
            }

            if (!isNeedUpdatePosition)
                return;

            // Only the normal state tracks a target. Begin and end dialogs do no per-frame
            // positioning.
            if (triggerState == TriggerState.Noraml)
            {
                // Re-resolved every frame, so the guide follows a target that is rebuilt or
                // replaced. It may drop back to null and re-enter the search branch.
                if (currentVo.IsContinueLook)
                {
                    destWidget = _getDestWidget();
                }

                if (destWidget == null)
                {
                    // The search waits while the view is hidden, so no lookups and no timeout
                    // start.
                    if (IsVisible == false)
                    {
                        return;
                    }

                    destWidget = _getDestWidget();

                    //最后找到了聚焦控件
                    if (destWidget != null && IsCanDisplay())
                    {
                        mMainWindow.Visibility = UIVisibility.SelfHitTestInvisible;
                        GameNoviceGuideModule.DebugLog("!!!!终于找到了聚焦的控件 引导UI ID:" + currentVo.ID + " guideGroup:" + currentVo.GroupID + "  currentVo.IsGoodsGuide:" + currentVo.IsGoodsGuide + " 用时:" + ((Time.ticksSinceStartup - notFocusWidgetStartTick - hideTimeTick) / 10000f) + "毫秒");

                        TryPlayGuideVoice();
                    }
                    else
                    {
                        //没有找到聚焦控件先隐藏UI
                        if (mMainWindow.Visibility != UIVisibility.Hidden)
                        {
                            mMainWindow.Visibility = UIVisibility.Hidden;
                            if (currentVo != null)
                            {
                                GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 1 , ID = " + currentVo.ID);
                            }
                            else
                            { 
                                GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 1");
                            }
                        }
                        //打开引导UI的时候必须能找到目标 不然要关掉界面
                        if (notFocusWidgetStartTick == 0) notFocusWidgetStartTick = Time.ticksSinceStartup;
                        // Records with IsContinueLook, and main line tasks, are exempt from the
                        // timeout and keep searching for as long as the view is open.
                        if (!currentVo.IsContinueLook)
                        {
                            if (!currentVo.IsMainLineTask())
                            {
                                if ((Time.ticksSinceStartup - notFocusWidgetStartTick - hideTimeTick) >= (5f * 10000000))
                                {
                                    GameNoviceGuideModule.DebugLog("!!!!打开引导UI时，找了很久一直没有找到焦点控件，所以关掉 引导UI ID:" + currentVo.ID + " guideGroup:" + currentVo.GroupID + "  currentVo.IsGoodsGuide:" + currentVo.IsGoodsGuide);
                                    currentVo.IsTrigged = false;
                                    module.currentTriggeredTriggerVO = null;
                                    CloseWindow();
                                }
                            }
                            
                        }

                    }

                }
                else
                {
                    // Positioning runs only for records with a positive UIViewID and only while
                    // that view is open. The overlay is hidden while the view is open but not
                    // visible.
                    if (currentVo.UIViewID > 0)
                    {
                        UIView currentView = UIViewManager.Instance.GetView((UIViewID)currentVo.UIViewID);
                        if (currentView != null && currentView.IsVisible)
                        {
                            // Positions are updated before the show or hide decision, so the
                            // window never reappears at a stale position.
                            bool canUpdateBgandText = UpdatgeUIPostion(currentVo, destWidget);
                            if (isDealyShowGuideUI)
                            {
                                isDealyShowGuideUI = false;
                            }
                            else
                            {
                                if (!canUpdateBgandText)
                                {
                                    mMainWindow.Visibility = UIVisibility.Hidden;
                                    if (currentVo != null)
                                    {
                                        GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 3 , ID = " + currentVo.ID);
                                    }
                                    else
                                    { 
                                        GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 3");
                                    }
                                }
                                else
                                {
                                    // Showing happens only on the change from Hidden. The voice is
                                    // scheduled at that point, not on every frame.
                                    if (IsCanDisplay())
                                    {
                                        if (mMainWindow.Visibility == UIVisibility.Hidden)
                                        {
                                            TryPlayGuideVoice();
                                            mMainWindow.Visibility = UIVisibility.SelfHitTestInvisible;
                                            if (currentVo != null)
                                            {
                                                GameNoviceGuideModule.DebugLog("UI 设置显示 位置 1 , ID = " + currentVo.ID);
                                            }
                                            else
                                            { 
                                                GameNoviceGuideModule.DebugLog("UI 设置显示 位置 1");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (mMainWindow.Visibility == UIVisibility.SelfHitTestInvisible)
                                        {
                                            mMainWindow.Visibility = UIVisibility.Hidden;
                                            if (currentVo != null)
                                            {
                                                GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 4 , ID = " + currentVo.ID);
                                            }
                                            else
                                            { 
                                                GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 4");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (currentView != null)
                        {
                            if (mMainWindow.Visibility == UIVisibility.SelfHitTestInvisible)
                            {
                                mMainWindow.Visibility = UIVisibility.Hidden;
                                if (currentVo != null)
                                {
                                    GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 2 , ID = " + currentVo.ID);
                                }
                                else
                                {
                                    GameNoviceGuideModule.DebugLog("UI 设置隐藏 位置 2");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schedules the voice mGuideVoiceDelayTime ms from now. Records without a voice are
        /// skipped.
        /// </summary>
        private void TryPlayGuideVoice()
        {
            if (currentVo == null || string.IsNullOrEmpty(currentVo.Voice))
            {
                return;
            }

            mIsWaitingPlayVoice = true;
            mDoPlayVoiceTime = Time.milliseconds + mGuideVoiceDelayTime;

            GameNoviceGuideModule.DebugLog("【引导日志】准备播放引导语音 " + currentVo.Voice);
        }

        /// <summary>
        /// Clears this instance's state and the module's hooks, and cancels a pending end-dialog
        /// timer. When the manager is closing all views, it also marks the record as untriggered
        /// and clears the module data. Any SpecialGuide window is closed as well.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            ClickCount = 0;
            GameInstance.LocalData.ForceGuideIsRunFinish = false;
            GameNoviceGuideModule.DebugLog("----------OnClose------GameNoviceGuideUIView.cs");
            isNeedUpdatePosition = false;
            //回调赋值置为null
            if (module != null)
            {
                module.getCurrentShowGuideVoFunction = null;
                module.getCurrentShowDestWidgetFunction = null;
                module.ResetCurrentGuideTaskID();
            }

            if (delayShowUI != null)
            {
                delayShowUI.Dispose();
                delayShowUI.Tick = null;
                delayShowUI = null;
            }
            if (UIViewManager.IsCloseAll)
            {
                if (currentVo != null)
                {
                    currentVo.IsTrigged = false;
                }

                if (module != null)
                {
                    module.ClearData();
                }
            }
            //Close Phone Guide
            UIViewManager.Instance.CloseWindow(UIViewID.SpecialGuide);
            GameNoviceGuideModule.DebugLog("关闭引导UI界面");
        }

        /// <summary>
        /// Logs every hide request, then defers to the base behaviour unchanged.
        /// </summary>
        public override void SetVisibility(bool isVisibility, bool Hidden = false, bool Visible = false)
        {
            if (isVisibility == false)
            {
                GameNoviceGuideModule.DebugLog("引导SetVisibility", true, true);
            }
            base.SetVisibility(isVisibility, Hidden, Visible);
        }

        #region  声音
        /// <summary>
        /// 是否等待中
        /// </summary>
        public bool mIsWaitingPlayVoice = false;
        /// <summary>
        /// Absolute Time.milliseconds value at which the voice should play. A value of 0 means
        /// nothing is scheduled.
        /// </summary>
        public int mDoPlayVoiceTime = 0;
        /// <summary>
        /// Delay in milliseconds between becoming able to play and actually playing. Used by
        /// TryPlayGuideVoice and OnVisible.
        /// </summary>
        public int mGuideVoiceDelayTime = 300;
        /// <summary>
        /// The callback takes the sound length and multiplies it by 1000 to pass an int to both
        /// stop calls. For example, 2.5 gives 2500.
        /// </summary>
        public void DoPlayGuideVoice()
        {
            if (currentVo == null || string.IsNullOrEmpty(currentVo.Voice))
            {
                return;
            }

            TMAudioManager.Instance.PlayGuideSound(currentVo.Voice, (soundLen) =>
                {
                    int stopTime = (int)(soundLen * 1000);
                    TMAudioManager.Instance.StopNPCTalkLine(stopTime);
                    SpriteBubbleManager.StopAllBubbleVoice(stopTime);
                });

            GameNoviceGuideModule.DebugLog("【引导日志】播放引导语音 " + currentVo.Voice);
        }
        #endregion

        /// <summary>
        /// Changes the open guide view only if its visibility differs from the request. Returns
        /// true only when a change was made, and false when no guide view is open.
        /// </summary>
        public static bool SetVisible(bool newIsVisibility)
        {
            if (newIsVisibility == false)
            {
                GameNoviceGuideModule.DebugLog("引导SetVisible", true, true);
            }
            bool isChange = false;
            UIView view = UIViewManager.Instance.GetView(UIViewID.NoviceGuide);
            if (view != null)
            {
                GameNoviceGuideUIView guideView = view as GameNoviceGuideUIView;

                if (guideView != null)
                {
                    if (guideView.IsVisible != newIsVisibility)
                    {
                        if (newIsVisibility)
                        {
                            guideView.Visibility = UIVisibility.SelfHitTestInvisible;
                        }
                        else
                        {
                            guideView.Visibility = UIVisibility.Hidden;
                        }
                        isChange = true;
                    }
                }
            }
            return isChange;
        }

        /// <summary>
        /// Returns false when no guide view is open.
        /// </summary>
        public static bool GetIsVisible()
        {
            UIView view = UIViewManager.Instance.GetView(UIViewID.NoviceGuide);
            if (view != null)
            {
                return view.IsVisible;
            }

            return false;
        }

        /// <summary>
        /// Closes the guide if it is still searching for its target (destWidget is null) and its
        /// record belongs to the view with ViewId. A guide that has already found its target is
        /// left alone. The record is untriggered and the module's triggered record is cleared
        /// first.
        /// </summary>
        public static void CheckIsHaveExceptionNoCloseGuide(int ViewId)
        {
            UIView view = UIViewManager.Instance.GetView(UIViewID.NoviceGuide);
            if (view != null)
            {
                GameNoviceGuideUIView guideView = view as GameNoviceGuideUIView;
                if (guideView != null)
                {
                    if (guideView.destWidget == null)
                    {
                        if (guideView.currentVo != null)
                        {
                            if (ViewId == guideView.currentVo.UIViewID)
                            {
                                GameNoviceGuideModule.DebugLog("CheckIsHaveExceptionNoCloseGuide !!!!当前引导所在的逻辑界面正在关掉，所以关掉引导UI ID:" + guideView.currentVo.ID);
                                //暂时直接将所有设置回默认值
                                guideView.currentVo.IsTrigged = false;
                                ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>().currentTriggeredTriggerVO = null;
                                UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                            }
                        }
                    }
                }
            }
        }
    }
}
