/*
 * Turns touches and keyboard axes into a joystick direction for the leader's movement, and draws a
 * floating two-ring stick in the bottom-left of the screen. OnOpen and OnSwitchScene look up the
 * widgets and call RefreshPosByData, which converts the design-space area (1334x750 units) into
 * slot coordinates. After that, OnUpdate runs each frame: it catches a touch that begins inside
 * the joystick zone, follows that touch by its index until it ends, moves the inner knob, and
 * writes the normalized direction into the shared JoystickModule. Two DispatcherTimers handle
 * fading: a 0.8 s delay after a press starts the fade, and the fade lowers opacity every 0.05 s.
 * Press-down and press-up events go out through UIEventCenter.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using ZalbeRia;
using AldaRix.Grid;
using PELLAREX;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// The view for the floating joystick. JoystickModule (mLogic) is the shared state that carries
    /// Pressing, ThumbDir, KeyCodeDown and the press timestamps to the rest of the game.
    /// </summary>
    public class RealJoystickView : UIView
    {
        /// <summary>
        /// Fetched in OnOpen through ModuleManager; every direction and press flag this view
        /// produces is written here.
        /// </summary>
        public JoystickModule mLogic;
        //摇杆中心坐标
        public Vector2 mJoystickCenter;

        //摇杆背景面板--小圈
        public CanvasPanel mCanvasJoystickPanel;

        //摇杆背景 外圈
        public CanvasPanel mCanvasPanelOut;

        //摇杆方向指示箭头
        public TMImage TMImage_Jiao;

        //快速骑坐骑面板
        public CanvasPanel mKuaiPaoPanel;


        /// <summary>
        /// Plays the appear animation on touch-down and the click animation when the first drag
        /// movement arrives.
        /// </summary>
        public PrefabWidget EffectPrefab;

        /// <summary>
        /// Index of the touch that owns the stick, for Input.GetTouch; -1 means no touch is
        /// tracked. Set when a touch begins in the zone and reset when the touch ends or input is
        /// blocked.
        /// </summary>
        public int mJoyStickTouchIndex = -1;
        /// <summary>
        /// Backing field for IsJoyThumb; OnSwitchScene writes it directly, which skips the setter's
        /// side effects.
        /// </summary>
        public bool mIsJoyThum = false;

        /// <summary>
        /// keyCodeIsDown shows that an axis was non-zero last frame. keyCodeActionIsRun makes sure
        /// the keyboard press-down event fires only once for each continuous press.
        /// </summary>
        public bool keyCodeIsDown;
        public bool keyCodeActionIsRun;

        /// <summary>
        /// Gate on all joystick input, set through the MainUILeftButton event. While false,
        /// OnUpdate releases any tracked touch and returns early.
        /// </summary>
        public bool mCanMove;

        //Joystick识在UI界面上的大小
        public float GMBigCircleAreaSize = 479;
        /// <summary>
        /// Joystick识在UI界面上的左上角位置
        /// </summary>
        public Vector2 BigCircleAreaLeftButton = new Vector2(30, 17);
        /// <summary>
        /// Joystick识在游戏中显示区域的右上角位置
        /// </summary>
        private Vector2 SlotBigCircleAreaRightTop = new Vector2();
        //Joystick识在游戏中显示区域的左下角位置
        private Vector2 SlotBigCircleAreaLeftButton = new Vector2();
        //Joystick识在游戏中显示区域的右下角位置
        private Vector2 SlotBigCircleAreaRightButton = new Vector2();
        //Joystick识在游戏中显示区域的左上角位置
        private Vector2 SlotBigCircleAreaLeftTop = new Vector2();
        //Joystick识在游戏中显示区域的中心位置
        private Vector2 SlotBigCircleAreaCenter = new Vector2();

        /// <summary>
        /// Joystick识在游戏中显示区域的半径
        /// </summary>
        private float radius = 0;
        /// <summary>
        /// Half the slot widths of the outer and inner panels, taken in RefreshPosByData. The knob
        /// center may move at most radius minus inradius away from the outer ring's center.
        /// </summary>
        private float inradius = 0;

        /// <summary>
        /// MoveBegin turns true on the first Moved phase of the tracked touch; until then the stick
        /// only appears and does not steer. TouchEnd shows that the fade delay has already started
        /// the fade, so a later release doesn't restart it.
        /// </summary>
        private bool MoveBegin = false;
        private bool TouchEnd = false;
        /// <summary>
        /// Current fade opacity, lowered by AlphaTimer_Tick from 1 down to the resting floor.
        /// </summary>
        private float Alpha = 1.0f;

        /// <summary>
        /// Root panel whose opacity SetViewRender sets; OnSwitchScene resets it to 1.
        /// </summary>
        public CanvasPanel AllPanel_1;

        /// <summary>
        /// One-shot delay that starts the fade 0.8 s after a touch begins. It is kept apart from
        /// _Timer so that StopTimer cancels the delay without stopping a fade in progress.
        /// </summary>
        public DispatcherTimer dispatcherTimer;

        /// <summary>
        /// Read through the game scene on every access, not cached, so it follows leader changes
        /// and can be null before the scene has a leader.
        /// </summary>
        public LeaderSprite mLeader { get { return GameInstance.Game.GameScene.Leader; } }

        /// <summary>
        /// Raised while the stick gives a non-zero direction. The setter only acts when the value
        /// changes, so calling it every frame from OnUpdate has no effect once the value is set.
        /// </summary>
        public bool IsJoyThumb
        {
            get
            {
                return mIsJoyThum;
            }
            set
            {
                if (mIsJoyThum != value)
                {
                    mIsJoyThum = value;
                    // On engage, a leader in flight or in a non-jump fly-fall gets its fly flag
                    // reset, and a falling leader goes back to the airborne substate. Auto-fight
                    // forgets its target point by setting it to (-1,-1), and auto-collect is
                    // cancelled, so manual steering overrides both.
                    if (value)
                    {
                        if ((mLeader.RoleAction.ActiveState == GActions.AirSubState && mLeader.RoleAction.ActiveChildState == GActions.Flying) || (mLeader.RoleAction.ActiveState == GActions.FlyFalling && !mLeader.RoleAction.IsJumpState))
                        {
                            UIEventCenter.Instance.Execute((int)EventType.NotifyFlyFlagState, FlyFlagShowState.Init);
                            if (mLeader.RoleAction.ActiveState == GActions.FlyFalling)
                            {
                                mLeader.RoleAction.SetTargetAction(GActions.AirSubState, null);
                            }
                        }
                        if (GameInstance.LocalData.AutoFightData.Fighting)
                            GameInstance.LocalData.AutoFightData.FightPoint = new AldaRix.Grid.Point(-1, -1);
                        GameInstance.Game.GameScene.CancelAutoCollect();
                    }
                    else
                    {
                        // On release during auto-fight, the leader's current grid coordinate
                        // becomes the new fight point, so auto-fight continues from wherever the
                        // player stopped.
                        if (GameInstance.LocalData.AutoFightData.Fighting && mLeader != null)
                            GameInstance.LocalData.AutoFightData.FightPoint = new AldaRix.Grid.Point(mLeader.Coordinate.X, mLeader.Coordinate.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Set-only switch that shows or hides both rings together.
        /// </summary>
        public bool IsDisplayJoyStick
        {
            set
            {
                mCanvasJoystickPanel.Visibility = value?UIVisibility.Visible:UIVisibility.Hidden;
                mCanvasPanelOut.Visibility = value ? UIVisibility.Visible : UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// Widgets must be looked up before RefreshPosByData, because it reads slot sizes from both
        /// panels. At rest the rings are drawn at 0.5 opacity when this instance is the
        /// RealJoystick view, and fully transparent for any other view ID.
        /// </summary>
        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI("/Game/UI/MainUI/RealJoystick", true, true);
            AddToViewport();
            mLogic = ModuleManager.Instance.GetUILogic<JoystickModule>();
            mCanvasJoystickPanel = mMainWindow.GetWidgetByName("Joystick_BG_Panel") as CanvasPanel;
            mCanvasPanelOut = mMainWindow.GetWidgetByName("CanvasPanelOut") as CanvasPanel;
            mKuaiPaoPanel = mMainWindow.GetWidgetByName("KuaiPaoPanel") as CanvasPanel;
            TMImage_Jiao = mMainWindow.GetWidgetByName("TMImage_Jiao") as TMImage;
            EffectPrefab = mMainWindow.GetWidgetByName("RealJoystick_Effect") as PrefabWidget;
            AllPanel_1 = mMainWindow.GetWidgetByName("AllPanel_1") as CanvasPanel;

            RegisterUIEvent(EventType.MainUILeftButton, OnLeftBottomPanel);
            RegisterUIEvent(EventType.ShowKuaiPaoEffect, ShowKuaiPaoEffect);
            RefreshPosByData();
            mCanMove = true;
            mKuaiPaoPanel.SetVisibility(false, false, false);
            mCanvasJoystickPanel.renderOpacity = (ViewID == (int)UIViewID.RealJoystick)?0.5f:0f;
            mCanvasPanelOut.renderOpacity = (ViewID == (int)UIViewID.RealJoystick)?0.5f:0f;
           
        }

        /// <summary>
        /// On scene entry, every field goes back to its declared default, both timers are disposed,
        /// and the layout is recomputed, so no touch, key or fade state survives the scene change.
        /// Leaving a scene does nothing here.
        /// </summary>
        protected override void OnSwitchScene(bool isOpen, params object[] parameters)
        {
            if (!isOpen)
            {
                return;
            }
            {
                mCanvasJoystickPanel.Visibility = UIVisibility.SelfHitTestInvisible;
                mCanvasPanelOut.Visibility = UIVisibility.SelfHitTestInvisible;
                AllPanel_1.renderOpacity = 1f;
                mJoyStickTouchIndex = -1;
                mJoystickCenter = Vector2.zero;
                keyCodeIsDown = false;
                keyCodeActionIsRun = false;
                mCanMove = false;
                mIsJoyThum = false;
                GMBigCircleAreaSize = 479;
                BigCircleAreaLeftButton = new Vector2(30, 17);
                SlotBigCircleAreaRightTop = new Vector2();
                SlotBigCircleAreaLeftButton = new Vector2();
                SlotBigCircleAreaRightButton = new Vector2();
                SlotBigCircleAreaLeftTop = new Vector2();
                SlotBigCircleAreaCenter = new Vector2();
                radius = 0;
                inradius = 0;
                MoveBegin = false;
                TouchEnd = false;
                if (dispatcherTimer != null)
                {
                    dispatcherTimer.Dispose();
                    dispatcherTimer = null;
                }
                Alpha = 1f;
                if (_Timer != null)
                {
                    _Timer.Dispose();
                    _Timer = null;
                }

                RefreshPosByData();
                mCanMove = true;
                mKuaiPaoPanel.SetVisibility(false, false, false);
                mCanvasJoystickPanel.renderOpacity = (ViewID == (int)UIViewID.RealJoystick) ? 0.5f : 0f;
                mCanvasPanelOut.renderOpacity = (ViewID == (int)UIViewID.RealJoystick) ? 0.5f : 0f;
            }
        }

        /// <summary>
        /// GM hooks that replace the design-space anchor or the area size and recompute every slot
        /// corner right away.
        /// </summary>
        public void GmRefreshBegin(Vector2 vector2)
        {
            BigCircleAreaLeftButton = vector2;
            RefreshPosByData();
        }
        public void GmRefreshBeginLength(float vector2)
        {
            GMBigCircleAreaSize = vector2;
            RefreshPosByData();
        }

        public void SetViewRender(float Render)
        {
            AllPanel_1.renderOpacity = Render;
        }

        /// <summary>
        /// Both GetCurrentScalePosition and GetSlotPosition read Screen, so this has to run again
        /// whenever the area data or the screen size changes.
        /// </summary>
        public void RefreshPosByData()
        {
            // Example on a 1334x750 screen with the defaults (30,17) and 479: the anchor maps to
            // slot (30,-17) and LengX is 479. LeftButton becomes (30+r, -17-r) and RightTop
            // becomes (509-r, -496+r), where r is the outer radius. The corners are pushed inward
            // by r, so a ring centered on them stays inside the area.
            radius = mCanvasPanelOut.slotSize.x / 2;
            inradius = mCanvasJoystickPanel.slotSize.x / 2;
            var LengX = GetSlotLength(GMBigCircleAreaSize);
            SlotBigCircleAreaRightTop = GetSlotPosition(GetCurrentScalePosition(BigCircleAreaLeftButton) + new Vector2(LengX, -LengX)) + new Vector2(-radius, radius);
            SlotBigCircleAreaLeftButton = GetSlotPosition(GetCurrentScalePosition(BigCircleAreaLeftButton)) + new Vector2(radius, -radius);
            SlotBigCircleAreaRightButton = GetSlotPosition(GetCurrentScalePosition(BigCircleAreaLeftButton) + new Vector2(LengX, 0)) + new Vector2(-radius, -radius);
            SlotBigCircleAreaLeftTop = GetSlotPosition(GetCurrentScalePosition(BigCircleAreaLeftButton) + new Vector2(0, -LengX)) + new Vector2(radius, radius);
            // Midpoint of the bottom-left and top-right corners. The rest position, however, is
            // the bottom-left corner, not this center.
            SlotBigCircleAreaCenter = SlotBigCircleAreaLeftButton + (SlotBigCircleAreaRightTop - SlotBigCircleAreaLeftButton) / 2;
            mCanvasJoystickPanel.slotPosition = SlotBigCircleAreaLeftButton;
            mCanvasPanelOut.slotPosition = SlotBigCircleAreaLeftButton;
            // The bottom-left corner is stored as the rest position that the rings snap back to
            // whenever nothing presses them.
            mJoystickCenter = mCanvasJoystickPanel.slotPosition;
        }

        /// <summary>
        /// Event payload: Param[0] is a bool that enables or disables joystick movement.
        /// </summary>
        public void OnLeftBottomPanel(EventObject obj)
        {
            bool canMove = (bool)((DefaultEventObject)obj).Param[0];
            mCanMove = canMove;
        }

        /// <summary>
        /// Event payload: Param[0] is a bool that shows or hides the quick-ride panel.
        /// </summary>
        public void ShowKuaiPaoEffect(EventObject obj)
        {
            bool showEffect = (bool)((DefaultEventObject)obj).Param[0];
            mKuaiPaoPanel.SetVisibility(showEffect, false, false);
        }

        /// <summary>
        /// Steps run in this order each frame: the End key triggers a jump, blocked input ends any
        /// press, the keyboard axes are read, a new touch may take the stick, the tracked touch is
        /// followed, and finally the direction is published. The whole body sits in a try block, so
        /// an exception is logged and the frame is skipped instead of ending the update loop.
        /// </summary>
        protected override void OnUpdate()
        {
            try
            {
                if (Input.GetKeyUp(KeyCode.End))
                {
                    JoystickUIView view = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                    if (view != null)
                    {
                        view.OnClickJumpButton();
                    }
                }

                if (mJoyStickTouchIndex >= 0)
                {
                    Touch touch = Input.GetTouch(mJoyStickTouchIndex);
                    Log($"TouchTouchTouchTouch   {touch.phase}");
                }

                // Movement is blocked when the view is disabled, there is no leader, the scene
                // disables input, or a fly-task guide is active. A stick that is held at that
                // moment is released as if the finger had lifted: timers stop, the direction is
                // zeroed, the rings snap home and the press-up event fires.
                if (!mCanMove || mLeader == null || GameInstance.Game.GameScene.DisableInput || FlyShowVO.FlyTaskGuideID > 0)
                {
                    Log("CantMove");
                    if (mJoyStickTouchIndex >= 0)
                    {
                        Log($"CantMove   {mJoyStickTouchIndex}");
                        if (!TouchEnd)
                        {
                            StartHeart();
                        }

                        StopTimer();

                        mJoyStickTouchIndex = -1;
                        mLogic.Pressing = false;
                        MoveBegin = false;
                        IsJoyThumb = false;
                        mLogic.ThumbDir = Vector2.zero;
                        mCanvasPanelOut.slotPosition = mJoystickCenter;
                        mCanvasJoystickPanel.slotPosition = mJoystickCenter;
                        mLogic.LastJoystickPressUpTime = Time.milliseconds;
                        UIEventCenter.Instance.Execute((int)EventType.RealJoyStickPressUp);
                    }

                    return;
                }

                OnUpdateTween();

                Vector2 vector = Vector2.zero;

                float horizontalAxis = Input.GetAxis("Horizontal");
                float verticalAxis = Input.GetAxis("Vertical");

                // Keyboard input gives a unit vector. Only the first non-zero frame of a press
                // fires press-down, records the handle and press times, raises
                // MoveStateInSafeRegion to 1 if it was 0 or less, and cancels auto-collect.
                if (horizontalAxis != 0f || verticalAxis != 0f)
                {
                    vector = new Vector2(horizontalAxis, verticalAxis).normalized;
                    keyCodeIsDown = true;
                    mLogic.KeyCodeDown = true;
                    if (!keyCodeActionIsRun)
                    {
                        keyCodeActionIsRun = true;
                        UIEventCenter.Instance.Execute((int)EventType.RealJoyStickPressDown);
                        GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                        if (mLeader.MoveStateInSafeRegion <= 0)
                            mLeader.MoveStateInSafeRegion = 1;
                        mLogic.LastJoystickPressDownTime = Time.milliseconds;
                        GameInstance.Game.GameScene.CancelAutoCollect();
                    }
                }
                else if (keyCodeIsDown)
                {
                    keyCodeIsDown = false;
                    mLogic.KeyCodeDown = false;
                    keyCodeActionIsRun = false;
                    UIEventCenter.Instance.Execute((int)EventType.RealJoyStickPressUp);
                    GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                    mLeader.MoveStateInSafeRegion = 0;
                }

                if (Input.touchCount > 0)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        Touch touch = Input.GetTouch(i);
                        Vector2 touchPos = Input.WorldMousePosToScreen(touch.position.x, touch.position.y);

                        // The touch zone in design units is scaled to screen pixels, and its y
                        // limit is measured from the bottom. Example: with JoyArea (600,400) on a
                        // 1334x750 screen, a touch qualifies when x < 600 and y > 350, the
                        // bottom-left corner.
                        float width = GMUILogic.JoyArea.x * Screen.width / 1334;
                        float Yheight = (750 - GMUILogic.JoyArea.y) * Screen.height / 750f;
                       
                        // While the voice panel flag is set, any touch that begins anywhere asks
                        // that panel to close.
                        if (YuYinPanelOpen && touch.phase == TouchPhase.Began)
                        {
                            UIEventCenter.Instance.Execute(EventType.CloseMainYuYin);
                        }
                        if (touch.phase == TouchPhase.Began && touchPos.x < width && touchPos.y > Yheight)
                        {
                            StopHeart();
                            mCanvasPanelOut.renderOpacity = 1f;
                            mCanvasJoystickPanel.renderOpacity = 1f;
                            TMImage_Jiao.Visibility = UIVisibility.Hidden;
                            //触摸点坐标转换
                            Vector2 dstPos = GetSlotPosition(touchPos);
                            Vector2 touchPosition;
                            // The touch point is clamped into the allowed area. x stays between
                            // the left and right corners. In slot space y grows downward, so y
                            // stays between LeftButton.y (lowest) and LeftTop.y (highest).
                            touchPosition.x = dstPos.x < SlotBigCircleAreaLeftButton.x ? SlotBigCircleAreaLeftButton.x : dstPos.x > SlotBigCircleAreaRightButton.x ? SlotBigCircleAreaRightButton.x : dstPos.x;
                            touchPosition.y = dstPos.y > SlotBigCircleAreaLeftButton.y ? SlotBigCircleAreaLeftButton.y : dstPos.y < SlotBigCircleAreaLeftTop.y ? SlotBigCircleAreaLeftTop.y : dstPos.y;
                            //按下时移动
                            mCanvasPanelOut.slotPosition = touchPosition;
                            mCanvasJoystickPanel.slotPosition = touchPosition;

                            this.mMainWindow.PlayUMGAnimationByName("XianShiAnim");
                            EffectPrefab.PlayUMGAnimationByName("ChuXianAnim");
                            mJoyStickTouchIndex = i;
                            // The press-down time is kept from the first press only, so a touch
                            // that begins while Pressing is already true doesn't overwrite it.
                            if (!mLogic.Pressing)
                                mLogic.LastJoystickPressDownTime = Time.milliseconds;
                            mLogic.Pressing = true;
                            TouchEnd = false;
                            UIEventCenter.Instance.Execute((int)EventType.RealJoyStickPressDown);

                            StopTimer();
                            // If the finger stays still for 0.8 s, the fade starts and TouchEnd is
                            // set, so the release handler doesn't start the fade a second time.
                            dispatcherTimer = UIHelper.DelayInvoke(0.8f, (sender, args) =>
                            {
                                StartHeart();
                                TouchEnd = true;
                            });
                            // Only the first qualifying touch in a frame takes the stick.
                            break;
                        }
                    }
                }

                if (mJoyStickTouchIndex >= 0)
                {
                    Touch stickTouch = Input.GetTouch(mJoyStickTouchIndex);
                    Vector2 position = Input.WorldMousePosToScreen(stickTouch.position.x, stickTouch.position.y);

                    // When the tracked touch lifts or is cancelled, the press ends. The fade
                    // starts only if the delay timer has not already started it, then the index is
                    // cleared and press-up fires.
                    if(stickTouch.phase == TouchPhase.Ended || stickTouch.phase == TouchPhase.Canceled)
                    {
                        Log($"TouchPhase.Ended   {mJoyStickTouchIndex}");
                        if (!TouchEnd)
                        {
                            StartHeart();
                        }

                        StopTimer();

                        mJoyStickTouchIndex = -1;
                        mLogic.Pressing = false;
                        MoveBegin = false;
                        IsJoyThumb = false;
                        mLogic.LastJoystickPressUpTime = Time.milliseconds;
                        UIEventCenter.Instance.Execute((int)EventType.RealJoyStickPressUp);
                    }
                    else//移动
                    {
                        Log($"TouchPhase.Moved   {mJoyStickTouchIndex}");
                        // Until the first Moved phase, the method returns here, which also skips
                        // publishing ThumbDir, the keyboard vector included, for that frame. The
                        // first movement cancels both timers and shows the rings at full opacity
                        // with the arrow.
                        if(!MoveBegin)
                        {
                            if (stickTouch.phase == TouchPhase.Moved)
                            {
                                Log($"TouchPhase.Moved  111   {mJoyStickTouchIndex}");
                                StopHeart();
                                StopTimer();
                                MoveBegin = true;
                                TouchEnd = false;
                                mCanvasPanelOut.Visibility = UIVisibility.SelfHitTestInvisible;
                                mCanvasPanelOut.renderOpacity =1f;
                                mCanvasJoystickPanel.renderOpacity = 1f;
                                TMImage_Jiao.Visibility = UIVisibility.HitTestInvisible;

                                EffectPrefab.PlayUMGAnimationByName("ClickAnim");
                            }
                            else
                            {
                                Log($"TouchPhase.Moved  222   {mJoyStickTouchIndex}");
                                return;
                            }
                        }

                        //触摸点坐标转换
                        Vector2 dst_position = GetSlotPosition(position);
                        //大圈中点坐标
                        Vector2 midpos = mCanvasPanelOut.slotPosition;

                        float dst = Vector2.Distance(dst_position, midpos);

                        Vector2 TouchDir = dst_position - midpos;
                        // The arrow angle is measured from (0,-1), which is upward in slot space
                        // where y grows downward. Its opacity is the distance over the outer
                        // radius: at radius 100, a drag of 50 gives 0.5.
                        TMImage_Jiao.angle = Vector2.SignedAngle(new Vector2(0f, -1f), TouchDir);
                        TMImage_Jiao.renderOpacity = dst / radius;
                        //按下距离超过摇杆外圈半径-摇杆小圈半径时 摇杆小圈始终在大圈边缘
                        if (dst >= (radius - inradius))
                        {
                            dst = radius - inradius;
                            mCanvasJoystickPanel.slotPosition = midpos + TouchDir.normalized * dst;
                        }
                        else
                        {
                            mCanvasJoystickPanel.slotPosition = dst_position;
                        }
                        // A drag length of at least AutoSlowRunValue raises the leader's
                        // MoveStateInSafeRegion to 1 when it is 0 or less. Since dst has already
                        // been clamped, a value above radius minus inradius can never be reached.
                        if(dst >= GameInstance.LocalData.AutoSlowRunValue && 
                            mLeader.MoveStateInSafeRegion <= 0)
                        {
                            mLeader.MoveStateInSafeRegion = 1;
                        }
                        Vector2 slotpos = mCanvasJoystickPanel.slotPosition;
                        // y is negated so that up is positive in the published direction, opposite
                        // to slot space where y grows downward. The knob's offset is used, not the
                        // finger's, but after normalization both give the same direction.
                        vector = new Vector2(slotpos.x - midpos.x, midpos.y - slotpos.y).normalized;

                        IsJoyThumb = vector != Vector2.zero;

                        

                    }
                }
                else
                {
                    mLogic.Pressing = false;
                    MoveBegin = false;
                    IsJoyThumb = false;
                }

                // ThumbDir is left unchanged while the leader is riding up on a horse.
                if (!mLeader.HorseControl.IsRidingUp)
                {
                    mLogic.ThumbDir = vector;
                }

                // With no touch pressing, the rings return to the rest position. While a touch is
                // pressing, KeyCodeDown is cleared, so the touch takes priority over the keyboard
                // flag.
                if (!mLogic.Pressing)//松开鼠标时 归位
                {
                    mCanvasPanelOut.slotPosition = mJoystickCenter;
                    mCanvasJoystickPanel.slotPosition = mJoystickCenter;
                }
                else
                    mLogic.KeyCodeDown = false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        //将屏幕坐标变为RCL层级坐标
        public static Vector2 GetSlotPosition(Vector2 ScreenPos)
        {
            // The scale is uniform and set by the limiting side. If the screen is relatively
            // taller than 750/1334, both axes scale by 1334/width; otherwise both scale by
            // 750/height. The result's y is 0 at the bottom edge and negative above it. Example on
            // 1920x1080 (first branch): screen (192, 1080) maps to (133.4, 0).
            float screenHeight = Screen.width;
            float screenWidth = Screen.height;
            float constWidth = 1334;
            float constHeight = 750;

            float GameAspectRatio = (float)constHeight / (float)constWidth;
            float ScreenAspectRatio = (float)screenWidth / (float)screenHeight;
            Vector2 TargetPos;
            if (ScreenAspectRatio > GameAspectRatio)
            {
                TargetPos.x = ScreenPos.x / screenHeight * constWidth;

                TargetPos.y = ((screenWidth - ScreenPos.y) * constHeight / (constHeight * screenHeight / constWidth) * -1);
                return TargetPos;
            }
            else
            {

                TargetPos.y = ((screenWidth - ScreenPos.y) / screenWidth * constHeight * -1);

                TargetPos.x = ScreenPos.x * constWidth / (constWidth * screenWidth / constHeight);
                return TargetPos;
            }
        }

        /// <summary>
        /// Fade timer, ticking every 0.05 s while the rings dim; null when no fade is running.
        /// </summary>
        public DispatcherTimer _Timer = null;

        /// <summary>
        /// 心跳
        /// </summary>
        public void StartHeart()
        {
            // Any fade in progress is stopped first, so only one fade timer ever exists and each
            // fade starts from full opacity.
            Alpha = 1f;
            if (_Timer != null)
            {
                StopHeart();
                _Timer = null;
            }

            if (_Timer == null)
            {
                _Timer = new DispatcherTimer("AlphaTimer");
                _Timer.IntervalSeconds = 0.05f;
                _Timer.Tick = new DispatcherTimerEventHandler(AlphaTimer_Tick);
                _Timer.Start();
            }
        }

        /// <summary>
        /// Each tick lowers Alpha by 0.1, so the RealJoystick view reaches its 0.5 floor in about
        /// five ticks. The arrow is mapped so that it reaches 0 as the rings reach 0.5: at Alpha
        /// 0.9 the arrow is at 0.8.
        /// </summary>
        public void AlphaTimer_Tick(object sender, EventArgs e)
        {
            Alpha -= 0.1f;
            mCanvasJoystickPanel.renderOpacity = Alpha;
            mCanvasPanelOut.renderOpacity = Alpha;
            TMImage_Jiao.renderOpacity = (Alpha - 0.5f) / 0.5f;
            if (Alpha <= ((ViewID == (int)UIViewID.RealJoystick) ? 0.5f : 0f))
            {
                StopHeart();
            }
        }

        public void StopHeart()
        {
            if (_Timer == null)
                return;

            _Timer.Dispose();
            _Timer.Tick = null;
            _Timer = null;
        }

        /// <summary>
        /// Cancels only the 0.8 s delay; a fade that is already running keeps going.
        /// </summary>
        public void StopTimer()
        {
            if (dispatcherTimer != null)
            {
                dispatcherTimer.Dispose();
                dispatcherTimer.Tick = null;
                dispatcherTimer = null;
            }
        }

        /// <summary>
        /// The direction is zeroed before closing, so the leader doesn't keep the last direction.
        /// </summary>
        protected override void OnClose()
        {
            mLogic.ThumbDir = Vector2.zero;
            base.OnClose();
        }

        /// <summary>
        /// Called when the view becomes invisible. It drops any touch press, zeroes the direction,
        /// puts the rings back at resting opacity with the arrow hidden, and clears the keyboard
        /// latch, so an input that was held can't keep going while the view is hidden.
        /// </summary>
        public void Interrupt()
        {
            mLogic.ThumbDir = Vector2.zero;
            mCanvasJoystickPanel.renderOpacity = (ViewID == (int)UIViewID.RealJoystick) ? 0.5f : 0f;
            mCanvasPanelOut.renderOpacity = (ViewID == (int)UIViewID.RealJoystick) ? 0.5f : 0f;
            TMImage_Jiao.renderOpacity = 0f;
            mJoyStickTouchIndex = -1;
            mLogic.Pressing = false;
            MoveBegin = false;
            mLogic.LastJoystickPressUpTime = Time.milliseconds;
            UIEventCenter.Instance.Execute((int)EventType.RealJoyStickPressUp);
            if (!mLogic.Pressing)
            {
                mCanvasPanelOut.slotPosition = mJoystickCenter;
            }
            keyCodeIsDown = false;
            keyCodeActionIsRun = false;
            UIEventCenter.Instance.Execute((int)EventType.RealJoyStickPressUp);
        }

        /// <summary>
        /// Converts design coordinates, where y is measured up from the bottom, into screen pixels,
        /// where y is measured down from the top. Example on 1334x750: (30,17) becomes (30,733).
        /// </summary>
        public Vector2 GetCurrentScalePosition(Vector2 vector2)
        {
            float x = vector2.x * Screen.width / 1334;
            float y = (750 - vector2.y) * Screen.height / 750f;
            return new Vector2(x, y);
        }
        public Vector2 GetCurrentScalePositionWithoutY(Vector2 vector2)
        {
            float x = vector2.x * Screen.width / 1334;
            float y = (0 - vector2.y) + Screen.height;
            return new Vector2(x, y);
        }
        /// <summary>
        /// Uses the same choice of limiting side as GetSlotPosition, so a design length scales with
        /// the same factor as design positions.
        /// </summary>
        public float GetSlotLength(float Length)
        {
            float height = Screen.width;
            float width = Screen.height;
            float constWidth = 1334;
            float constHeight = 750;
            float GameAspectRatio = constHeight / constWidth;
            float ScreenAspectRatio = width / height;
            if (ScreenAspectRatio > GameAspectRatio)
            {
                return Length * Screen.width / 1334;
            }
            else
                return Length * Screen.height / 750;
        }

        protected override void OnInvisible()
        {
            Interrupt();
            base.OnInvisible();
        }
        #region 计算交点
        private bool GetCrossPoint(Point a, Point b, Point c, Point d, ref Point Cross)
        {
            float div = (b.Y - a.Y) * (d.X - c.X) - (a.X - b.X) * (c.Y - d.Y);

            if (div == 0)
            {
                return false; // 这两条直线平行
            }
            float x =
                ((b.X - a.X) * (d.X - c.X) * (c.Y - a.Y) + (b.Y - a.Y) * (d.X - c.X) * a.X - (d.Y - c.Y) * (b.X - a.X) * c.X) /
                div;
            float y = -((b.Y - a.Y) * (d.Y - c.Y) * (c.X - a.X) + (b.X - a.X) * (d.Y - c.Y) * a.Y - (d.X - c.X) * (b.Y - a.Y) * c.Y) /
                      div;
            Cross.X = (int)x;
            Cross.Y = (int)y;
            return true;
        }

        private bool GetCrossPointRec(Point leftTop, Point leftButtom, Point RightTop, Point RightButtom, Point p1, Point p2, ref Point Cross)
        {
            if (p2.X >= leftTop.X && p2.X <= RightTop.X && p2.Y >= RightTop.Y && p2.Y <= RightButtom.Y)
            {
                return false;
            }

            if (GetCrossPoint(leftTop + new Point(0, -10), leftButtom + new Point(0, 10), p1, p2, ref Cross))
            {
                if (p2.X < leftTop.X)
                    if (Cross.Y >= (leftTop + new Point(0, -10)).Y && Cross.Y <= (leftButtom + new Point(0, 10)).Y)
                    {
                        return true;
                    }
            }
            if (GetCrossPoint(leftTop + new Point(-10, 0), RightTop + new Point(10, 0), p1, p2, ref Cross))
            {
                if (p2.Y < RightTop.Y)
                    if (Cross.X >= (leftTop + new Point(-10, 0)).X && Cross.X <= (RightTop + new Point(10, 0)).X)
                    {
                        return true;
                    }
            }
            if (GetCrossPoint(RightTop + new Point(0, -10), RightButtom + new Point(0, 10), p1, p2, ref Cross))
            {
                if (p2.X > RightTop.X)
                    if (Cross.Y >= (RightTop + new Point(0, -10)).Y && Cross.Y <= (RightButtom + new Point(0, 10)).Y)
                    {
                        return true;
                    }
            }
            if (GetCrossPoint(leftButtom + new Point(-10, 0), RightButtom + new Point(10, 0), p1, p2, ref Cross))
            {
                if (p2.Y > RightButtom.Y)
                    if (Cross.X >= (leftButtom + new Point(-10, 0)).X && Cross.X <= (RightButtom + new Point(10, 0)).X)
                    {
                        return true;
                    }
            }

            return false;
        }
        #endregion

        public void Log(string Log)
        {
        }

        /// <summary>
        /// Static flag set from outside this view; while true, any new touch closes the voice
        /// panel.
        /// </summary>
        public static bool YuYinPanelOpen = false;
    }
}
