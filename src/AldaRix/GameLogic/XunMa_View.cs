/*
 * Runs a horse-training minigame spread over four views that share state through static flags on
 * TrainHorseModule. The instructions view plays an intro and then shows a button. That button
 * closes the instructions, opens the main view with BeginOnPartGame(false) and opens the touch
 * view. BeginOnPartGame loops a struggle animation and turns the rider randomly on a timer. After
 * a random number of turns, StopHeart calls BeginGame, which sets IsGameing. While IsGameing is
 * set, the main view's OnUpdate moves a marker along a bar and adds progress while the marker is
 * inside a target zone; the touch view sets IsLeftTouch and IsRightTouch to push the marker. At
 * 100 percent, EndGame clears IsGameing and opens the reward view, which reports task completion
 * after three seconds and closes.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;

using PELLAREX;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Main game view. It owns the bar, the marker, the target zone, the progress value and the
    /// struggle timer.
    /// </summary>
    public class XunMa_MainView : UIView
    {
        public PELLAREX.TMButton mTMButton_Leave;
        public PELLAREX.CanvasPanel mCanvasPanel;
        public PELLAREX.PrefabWidget mXunMa_Xin_0;
        public CanvasPanel mCanvasPanel_JinDu;
        public PELLAREX.TMImage mTMImage_Di;
        public PELLAREX.TMImage mTMImage_Tiao;
        public CanvasPanel mCanvasPanel_MaoDian;
        public PELLAREX.TMImage mTMImage_right;
        public PELLAREX.TMImage mTMImage_left;
        public PELLAREX.TMImage mTMImage_MaTou;
        public PELLAREX.CanvasPanel mCanvasPanel_left;
        public PELLAREX.CanvasPanel mCanvasPanel_right;

        /// <summary>
        /// Distance the leader moves along its facing on each frame of the struggle phase between
        /// rounds; OnOpen overwrites it from config.
        /// </summary>
        float HorseSpeed = 3.0f;
        /// <summary>
        /// 猫点速度
        /// </summary>
        float SpeedBase = 3.0f;
        /// <summary>
        /// 猫点MinX
        /// </summary>
        float MinX = 0;
        /// <summary>
        /// MaxX is set to the bar width in OnOpen; the marker wraps between MinX and MaxX.
        /// </summary>
        float MaxX = 0;
        /// <summary>
        /// 猫点减速度
        /// </summary>
        float SpeedAdd = 5.0f;
        /// <summary>
        /// 单局时长
        /// </summary>
        int TimeOneGame = 10;
        /// <summary>
        /// 目标小刻度 MIN
        /// </summary>
        float LeftMin = 50.0f;
        /// <summary>
        /// Ranges for the target zone's left edge: the right range is used on even rounds and the
        /// left range on odd ones. OnOpen overwrites the defaults.
        /// </summary>
        float LeftMax = 350;
        float RightMin = 400;
        /// <summary>
        /// TargetPosition is the zone's left edge and TargetSize its width. The marker counts as
        /// inside only when strictly between TargetPosition and TargetPosition + TargetSize.
        /// </summary>
        float TargetPosition;
        float RightMax = 700;
        float SizeMin = 30;
        float SizeMax = 100;
        float TargetSize;
        /// <summary>
        /// 训马次数
        /// </summary>
        int AllPlayTimes = 0;
        /// <summary>
        /// CurrentWinTimes indexes the heart list in ResetGame; the parity of CurrentAllPlayTimes
        /// picks the target side and the starting drift direction.
        /// </summary>
        int CurrentWinTimes = 0;
        int CurrentAllPlayTimes = 0;
        /// <summary>
        /// MinAnim and MaxAnim bound how many random turns the struggle phase makes; MinChange and
        /// MaxChange are the seconds between drift flips.
        /// </summary>
        int MinAnim = 4;
        int MaxAnim = 7;
        int MinChange = 2;
        int MaxChange = 3;
        /// <summary>
        /// Millisecond timestamps from TimeManager, set together in BeginGame.
        /// </summary>
        long GameStartTime = 0;
        long ChangeTime = 0;


        /// <summary>
        /// Heart widgets for the rounds. OnOpen adds a single entry, so ResetGame can only index it
        /// while CurrentWinTimes is 0.
        /// </summary>
        List<XunMa_Xin> list = new List<XunMa_Xin>();
        XunMa_Xin CurrentXunMa_Xin;
        /// <summary>
        /// Clears IsGameing first, so this view's update and the touch view stay idle until a round
        /// begins. Both config arrays need at least two entries, because indices 0 and 1 are read.
        /// </summary>
        protected internal override void OnOpen(params object[] paras)
        {
            TrainHorseModule.IsGameing = false;
            SpeedBase = UnifiedConfig.SpecialPara.GetFloatData("XunMa_SpeedBase");
            SpeedAdd = UnifiedConfig.SpecialPara.GetFloatData("XunMa_SpeedAdd");
            // Integer config values are widened to float for the position and size ranges.
            LeftMin = UnifiedConfig.SpecialPara.GetIntData("XunMa_LeftMin");
            LeftMax = UnifiedConfig.SpecialPara.GetIntData("XunMa_LeftMax");
            RightMin = UnifiedConfig.SpecialPara.GetIntData("XunMa_RightMin");
            RightMax = UnifiedConfig.SpecialPara.GetIntData("XunMa_RightMax");
            SizeMin = UnifiedConfig.SpecialPara.GetIntData("XunMa_SizeMin");
            SizeMax = UnifiedConfig.SpecialPara.GetIntData("XunMa_SizeMax");
            AllPlayTimes = UnifiedConfig.SpecialPara.GetIntData("XunMa_Times");
            TimeOneGame = UnifiedConfig.SpecialPara.GetIntData("XunMa_TimeOneGame");
            HorseSpeed = UnifiedConfig.SpecialPara.GetFloatData("XunMa_Speed");
            EndAddPercent = UnifiedConfig.SpecialPara.GetFloatData("EndAddPercent");
            AddPercent = UnifiedConfig.SpecialPara.GetFloatData("AddPercent");
            MulPercent = UnifiedConfig.SpecialPara.GetFloatData("MulPercent");
            Int32[] MinMaxAnimTime = UnifiedConfig.SpecialPara.GetIntArrData("XunMa_StruggleTimes");
            MinAnim = MinMaxAnimTime[0];
            MaxAnim = MinMaxAnimTime[1];
            Int32[] MinMaxInteral = UnifiedConfig.SpecialPara.GetIntArrData("XunMa_ChangeForce");
            MinChange= MinMaxInteral[0];
            MaxChange = MinMaxInteral[1];


            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            mTMButton_Leave = mMainWindow.GetWidgetByName("_TMButton_Leave") as PELLAREX.TMButton;
            mCanvasPanel = mMainWindow.GetWidgetByName("_CanvasPanel") as PELLAREX.CanvasPanel;

            mXunMa_Xin_0 = mMainWindow.GetWidgetByName("_XunMa_Xin_0") as PELLAREX.PrefabWidget;
            XunMa_Xin xunMa0 = new XunMa_Xin(mXunMa_Xin_0);
            // The first heart starts in its waiting state; ResetGame later marks it as current.
            xunMa0.SetWait();
            list.Add(xunMa0);
            mCanvasPanel_JinDu = mMainWindow.GetWidgetByName("_CanvasPanel_JinDu") as PELLAREX.CanvasPanel;
            mTMImage_Di = mMainWindow.GetWidgetByName("_TMImage_Di") as PELLAREX.TMImage;
            mTMImage_Tiao = mMainWindow.GetWidgetByName("_TMImage_Tiao") as PELLAREX.TMImage;
            mCanvasPanel_MaoDian = mMainWindow.GetWidgetByName("_CanvasPanel_MaoDian") as PELLAREX.CanvasPanel;
            mTMImage_right = mMainWindow.GetWidgetByName("_TMImage_right") as PELLAREX.TMImage;
            mTMImage_left = mMainWindow.GetWidgetByName("_TMImage_left") as PELLAREX.TMImage;
            mTMImage_MaTou = mMainWindow.GetWidgetByName("TMImage_174") as PELLAREX.TMImage;
            mCanvasPanel_left = mMainWindow.GetWidgetByName("_CanvasPanel_left") as PELLAREX.CanvasPanel;
            mCanvasPanel_right = mMainWindow.GetWidgetByName("_CanvasPanel_right") as PELLAREX.CanvasPanel;

            // The first dialog button only closes the box. The second runs an NPC script, closes
            // the box and then closes all windows, this view included.
            mTMButton_Leave.OnClick =
                () =>
                {
                    MessageBoxView.ShowMessageBox(Global.GetLang("FuBen_QuitBattle"), Global.GetLang("STR_101243"),
                                (MessageBoxView messageBoxView) =>
                                {
                                    messageBoxView.CloseWindow();
                                }, Global.GetLang("STR_101244"),
                                (MessageBoxView messageBoxView) =>
                                {
                                    GameFramework.GameInstance.Game.SpriteRunNPCScript(1000000, 10);
                                    messageBoxView.CloseWindow();
                                    UIViewManager.Instance.CloseAllWindow();
                                },
                        true);
                    return; 

                };

            MinX = 0;
            // The wrap bounds come from the progress bar's width, so the marker spans exactly the
            // bar.
            MaxX = mCanvasPanel_JinDu.slotSize.x;
        }



        public override string GetUIPath()
        {
            return "/Game/UI/XunMa/XunMa_Main";
        }


        /// <summary>
        /// An even round puts the target on the right and starts the drift rightward (Reverse
        /// false); an odd round puts it on the left with Reverse true. For example, in round 0 with
        /// a right range of 400 to 700 and sizes of 30 to 100, the target might land at 520 with
        /// width 60, so the zone is 520 to 580.
        /// </summary>
        public void ResetGame()
        {
            TargetPosition = (CurrentAllPlayTimes % 2) == 0 ? ZalbeRia.Random.Range(RightMin, RightMax) : ZalbeRia.Random.Range(LeftMin, LeftMax);
            TargetSize = ZalbeRia.Random.Range(SizeMin, SizeMax);
            // The target image is moved and resized to the drawn zone and keeps its existing
            // height.
            mTMImage_Tiao.slotPosition = new Vector2(TargetPosition, 0);
            float height = mTMImage_Tiao.slotSize.y;
            mTMImage_Tiao.slotSize = new Vector2(TargetSize ,height);
            CurrentXunMa_Xin = list[CurrentWinTimes];
            CurrentXunMa_Xin.SetCurrent();
            Reverse =0 < (CurrentAllPlayTimes%2)?true:false ;
        }

        /// <summary>
        /// Both timestamps start at the same instant, so the round countdown and the first
        /// drift-flip interval begin together.
        /// </summary>
        public void BeginGame()
        {
            TrainHorseModule.IsGameing = true;
            GameStartTime = TimeManager.GetCorrectLocalTime();
            ChangeTime = TimeManager.GetCorrectLocalTime();
        }

        /// <summary>
        /// Clearing IsGameing at once freezes the marker and hides the joysticks. After 0.6 s,
        /// TotalEnd is set, which makes OnUpdate return immediately from then on, and the reward
        /// window opens.
        /// </summary>
        public void EndGame()
        {
            TrainHorseModule.IsGameing = false;
            Action EndTotal = () =>
            {
                TotalEnd = true;
                UIViewManager.Instance.OpenWindow(UIViewID.XunMaget, true);
            };

            UIHelper.DelayInvoke(0.6f, (object owner, EventArgs s) =>
                {
                    EndTotal();
                }, false);
        }

        bool TotalEnd = false;

        #region 训马哈拉
        /// <summary>
        /// Zero until the first struggle tick; once it is nonzero, the non-gaming branch of
        /// OnUpdate moves the leader forward on every frame.
        /// </summary>
        Vector2 AnimTargetPostionvector = new Vector2();

        /// <summary>
        /// Drift direction of the marker: true moves it left (negative x).
        /// </summary>
        bool Reverse = false;
        /// <summary>
        /// Progress changes applied per frame, in percent: AddPercent inside the zone, MulPercent
        /// subtracted outside, EndAddPercent once time is up. OnOpen overwrites all three.
        /// </summary>
        float EndAddPercent = 0.5f;
        float AddPercent = 0.5f;
        float MulPercent = 0.25f;
        /// <summary>
        /// Progress from 0 to 100; the heart receives it scaled to the range 0 to 1.
        /// </summary>
        float CurPercent = 0;

        /// <summary>
        /// Per-frame driver. It does nothing after TotalEnd, runs the marker game while IsGameing
        /// is set, and otherwise moves the leader during the struggle phase.
        /// </summary>
        protected override void OnUpdate()
        {
            if (TotalEnd == true)
            {
                return;
            }

            if (TrainHorseModule.IsGameing)
            {
                //猫点的时间
                int shenyu_time = TimeOneGame - (int)((TimeManager.GetCorrectLocalTime() - GameStartTime) / 1000);

                //先计算出力道随机变化的情况
                if (TimeManager.GetCorrectLocalTime() - ChangeTime > ZalbeRia.Random.Range(MinChange * 1000, MaxChange * 1000))
                {
                    // The threshold is redrawn on every frame between MinChange and MaxChange
                    // seconds in milliseconds. With 2 and 3, the first frame past 2 s may flip the
                    // drift, and once more than 3 s have passed every draw is lower, so the flip
                    // happens by then.
                    Reverse = !Reverse;
                    ChangeTime = TimeManager.GetCorrectLocalTime();
                }

                // 在计算按键的过程中，按键会加速猫点移动
                float TotolSpeed = SpeedBase * (Reverse ? -1 : 1);
                // With SpeedBase 3 and SpeedAdd 5 and rightward drift, a right touch gives 8 and a
                // left touch gives -2. If both are held, left wins because it is checked last.
                float TempSpeed = TotolSpeed;
                if (TrainHorseModule.IsRightTouch)
                {
                    TempSpeed = TotolSpeed + SpeedAdd;
                }
                if (TrainHorseModule.IsLeftTouch)
                {
                    TempSpeed = TotolSpeed - SpeedAdd;
                }

                // The step is applied per frame, so the speeds are units per frame, not per
                // second.
                mCanvasPanel_MaoDian.slotPosition += new Vector2(TempSpeed, 0);

                // Passing MaxX while moving right jumps to MinX, and passing MinX while moving
                // left jumps to MaxX. With MaxX 750, a position of 752 becomes 0.
                if (TempSpeed > 0 && mCanvasPanel_MaoDian.slotPosition.x > MaxX)
                {
                    mCanvasPanel_MaoDian.slotPosition = new Vector2(MinX, 0);
                }
                else if (TempSpeed < 0 && mCanvasPanel_MaoDian.slotPosition.x < MinX)
                {
                    mCanvasPanel_MaoDian.slotPosition = new Vector2(MaxX, 0);
                }

                // The arrow and horse-head sprites switch between their in-zone and out-of-zone
                // frames, using the same test as the progress step below.
                if (mCanvasPanel_MaoDian.slotPosition.x > TargetPosition && mCanvasPanel_MaoDian.slotPosition.x < TargetPosition + TargetSize)
                {
                    //说明在部分进度范围内
                    mTMImage_left.SetSprite("/Game/UI/Atlas/0_20/XunMa/Frames/XunMa_anquantiao_5_png");
                    mTMImage_right.SetSprite("/Game/UI/Atlas/0_20/XunMa/Frames/XunMa_anquantiao_5_png");
                    mTMImage_MaTou.SetSprite("/Game/UI/Atlas/0_20/XunMa/Frames/XunMa_anquantiao_6_png");
                }
                else
                {
                    mTMImage_left.SetSprite("/Game/UI/Atlas/0_20/XunMa/Frames/XunMa_anquantiao_3_png");
                    mTMImage_right.SetSprite("/Game/UI/Atlas/0_20/XunMa/Frames/XunMa_anquantiao_3_png");
                    mTMImage_MaTou.SetSprite("/Game/UI/Atlas/0_20/XunMa/Frames/XunMa_anquantiao_4_png");
                }

                // The arrows show the touched side while a side is held, and the drift direction
                // otherwise.
                if (TrainHorseModule.IsLeftTouch)
                {
                    mTMImage_left.SetVisibility(true);
                    mTMImage_right.SetVisibility(false);
                }
                else if (TrainHorseModule.IsRightTouch)
                {
                    mTMImage_left.SetVisibility(false);
                    mTMImage_right.SetVisibility(true);
                }
                else
                {
                    mTMImage_left.SetVisibility(Reverse);
                    mTMImage_right.SetVisibility(!Reverse);
                }

                // The hint panel on a side hides while that side is being touched.
                mCanvasPanel_left.SetVisibility(!TrainHorseModule.IsLeftTouch);
                mCanvasPanel_right.SetVisibility(!TrainHorseModule.IsRightTouch);

                // Once TimeOneGame seconds have passed, progress rises by EndAddPercent per frame
                // whatever the marker does, so every round finishes; from 40 with 0.5 that takes
                // 120 frames. Before that, the value is clamped to the range 0 to 100.
                if (TimeManager.GetCorrectLocalTime() - GameStartTime > TimeOneGame * 1000) //游戏时间到了
                {
                    CurPercent += EndAddPercent;
                }
                else
                {
                    if (mCanvasPanel_MaoDian.slotPosition.x > TargetPosition && mCanvasPanel_MaoDian.slotPosition.x < TargetPosition + TargetSize)
                    {
                        CurPercent += AddPercent;
                        if (CurPercent > 100)
                            CurPercent = 100;
                    }
                    else
                    {
                        CurPercent -= MulPercent;
                        if (CurPercent < 0)
                            CurPercent = 0;
                    }
                }

                CurrentXunMa_Xin.SetRemainTime(CurPercent / 100f);
                //判断是否结束
                if (CurPercent >= 100)
                {
                    // The heart lights up and EndGame clears IsGameing, so this branch stops
                    // running on the next frame.
                    CurrentXunMa_Xin.XunMa_AiXin.PlayUMGAnimationByName("DianLiangAnim");
                    EndGame();
                }

                // The base update is called only while a round is running.
                base.OnUpdate();
            }
            else
            {
                // During the struggle phase, the leader is pushed HorseSpeed forward along its
                // facing each frame and snapped to the ground, and its follow effect is moved with
                // it.
                if (AnimTargetPostionvector != Vector2.zero)
                {
                    LeaderSprite Leader = GameFramework.GameInstance.Game.GameScene.Leader;
                    Vector3 Position = Leader.RootTrans.position + Leader.RootTrans.forward * HorseSpeed;
                    TM3DUtility.GetGroundPos(ref Position);
                    Leader.RootTrans.position = Position;
                    if (Leader.FollowEffectObject != null)
                        Leader.FollowEffectObject.cachedTransform.position = Leader.RootTrans.position;
                }

            }

        }


        #region(震动)
        /// <summary>
        /// Passing false skips ResetGame and keeps the current target, heart and drift direction.
        /// The struggle loop plays on both rider and horse, and the turn interval equals one cycle
        /// of the horse's struggle animation.
        /// </summary>
        public void BeginOnPartGame(bool IsResetGame = true)
        {
            if (IsResetGame)
                ResetGame();

            mCanvasPanel_left.SetVisibility(false);
            mCanvasPanel_right.SetVisibility(false);

            LeaderSprite Leader = GameFramework.GameInstance.Game.GameScene.Leader;

            Leader.Animation.Play("HoresStruggle01", WrapMode.Loop, false);
            Leader.HorseControl.PlayHorseAnim("Struggle01", WrapMode.Loop, false);
            float TotalTime = Leader.HorseControl.GetHorseAnimLength("Struggle01");
            StartHeart(TotalTime);
        }

        /// <summary>
        /// A running timer is stopped through StopHeart, which also switches animations and calls
        /// BeginGame before the new timer starts.
        /// </summary>
        public void StartHeart(float Internal)
        {
            if (_Timer != null)
            {
                StopHeart();
                _Timer = null;
            }
            if (_Timer == null)
            {
                // Number of turns for this struggle, drawn between MinAnim and MaxAnim.
                TotaljumpTimes = ZalbeRia.Random.Range(MinAnim, MaxAnim);
                _Timer = new DispatcherTimer("RelifePart_Timer");
                _Timer.IntervalSeconds = Internal;
                _Timer.Tick = PartTimer_Tick;
                _Timer.Start();
            }
        }

        /// <summary>
        /// Struggle timer, with the number of turns wanted and the number done; OnClose and
        /// StopHeart reset them.
        /// </summary>
        public DispatcherTimer _Timer = null;
        public int TotaljumpTimes = 0;
        public int jumpTimes = 0;

        /// <summary>
        /// Each tick plays an effect at the leader, turns it by a random yaw and counts the turn.
        /// With TotaljumpTimes 5, the fifth tick calls StopHeart, which starts the timed round.
        /// </summary>
        public void PartTimer_Tick(object sender, EventArgs e)
        {
            LeaderSprite Leader = GameFramework.GameInstance.Game.GameScene.Leader;
            ActEffectManager.Instance.PlayAct(3000, 0, Leader, null, Leader.RootTrans.position, Vector3.zero, Quaternion.identity);

            float Angle = ZalbeRia.Random.Range(0, 360);
            Quaternion Quaternion1 = Quaternion.identity;
            Quaternion.AngleAxis(ref Quaternion1, Angle, Vector3.up);

            // Storing the turned facing makes the vector nonzero, which enables the forward push
            // in OnUpdate.
            AnimTargetPostionvector = Quaternion1 * Leader.RootTrans.forward;
            Leader.Rotation = Quaternion.LookRotation(new Vector3(AnimTargetPostionvector.x, AnimTargetPostionvector.y, 0), Vector3.up);
            jumpTimes++;
            if (jumpTimes >= TotaljumpTimes)
            {
                StopHeart();
            }
        }

        /// <summary>
        /// Does nothing without a timer. Otherwise it releases the timer and its tick before
        /// switching both loops to the second struggle animation and starting the round with
        /// BeginGame.
        /// </summary>
        public void StopHeart()
        {
            if (_Timer == null)
            {
                return;
            }
            _Timer.Dispose();
            _Timer.Tick = null;
            _Timer = null;
            jumpTimes = 0;


            LeaderSprite Leader = GameFramework.GameInstance.Game.GameScene.Leader;

            Leader.Animation.Play("HoresStruggle02", WrapMode.Loop, false);
            Leader.HorseControl.PlayHorseAnim("Struggle02", WrapMode.Loop, false);

            BeginGame();
        }
        #endregion


        /// <summary>
        /// Releases the timer directly, so closing neither switches animations nor calls BeginGame.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer.Tick = null;
                _Timer = null;
                jumpTimes = 0;
            }
        }

        #endregion
    }



    /// <summary>
    /// Instructions view. It loops an intro animation and then shows the button that starts the
    /// first round without a reset; the main view was already reset when it was opened.
    /// </summary>
    public class XunMa_ShuoMingView : UIView
    {
        public override string GetUIPath()
        {
            return "/Game/UI/XunMa/XunMa_ShuoMingNew";
        }
        /// <summary>
        /// The start button, hidden until the intro sequence completes.
        /// </summary>
        PELLAREX.TMButton mButton;
        protected internal override void OnOpen(params object[] paras)
        {


            mMainWindow = this.LoadUI(GetUIPath());
            AddToViewport();
            mButton = mMainWindow.GetWidgetByName("TMButton_61") as PELLAREX.TMButton;
            mButton.SetVisibility(false, false, true);
            mMainWindow.PlayUMGAnimationByName("EnterAnim");

            // Every 12.5 s the sequence runs: Anim1 after 0.27 s, then 9.83 s later the heart
            // lights up and the button is shown. That is about 10.1 s in all, so one run ends
            // before the next tick. Each delayed step returns if mMainWindow is null.
            mTimer = new DispatcherTimer("mTimer");
            mTimer.IntervalSeconds = 12.5f;
            mTimer.Start();
            mTimer.Tick = (object s, EventArgs e) => {
                UIHelper.DelayInvokeOnlyOnce(0.27f, (object o, EventArgs ee) => {
                if(mMainWindow == null)
                    return;
                mMainWindow.PlayUMGAnimationByName("Anim1");
                UIHelper.DelayInvokeOnlyOnce(9.83f, (object oo, EventArgs eee) => {
                if (mMainWindow == null)
                    return;

                PrefabWidget mPrefabWidget_AiXin = mMainWindow.GetWidgetByName("XunMa_AiXin") as PrefabWidget;
                mPrefabWidget_AiXin.PlayUMGAnimationByName("DianLiangAnim");

                mButton.Visibility = UIVisibility.Visible;
            });
            });
            };
            // Calling the tick by hand starts the first sequence now instead of after 12.5 s.
            mTimer.Tick(mTimer, EventArgs.Empty);

            // Closes this view, opens the main view with a callback that starts the struggle
            // without a reset, then opens the touch view.
            mButton.OnClick = () =>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.XunMaShuoMing);
                UIViewManager.Instance.SafeOpenWindow(UIViewID.XunMaMain, (UIView view) => {
                XunMa_MainView h = view as XunMa_MainView;
                if(h != null)
                h.BeginOnPartGame(false);
                });
                UIViewManager.Instance.OpenWindow(UIViewID.XunMaJoy, true);
            };
        }

        DispatcherTimer mTimer = null;
        protected override void OnClose()
        {
            base.OnClose();
            if (mTimer != null)
            {
                mTimer.Dispose();
            }
        }
    }


    /// <summary>
    /// Touch view. It maps fingers on the left or right half of the screen to
    /// TrainHorseModule.IsLeftTouch and IsRightTouch and shows a joystick background where the
    /// finger went down.
    /// </summary>
    public class XunMa_RightJoyView : UIView
    {

        public PELLAREX.CanvasPanel mJoystick_BG_Panel_Right;
        public PELLAREX.CanvasPanel mJoystick_BG_Panel_Left;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = this.LoadUI(GetUIPath(), true, false);
            AddToViewport();

            mJoystick_BG_Panel_Right = mMainWindow.GetWidgetByName("_Joystick_BG_Panel_Right") as PELLAREX.CanvasPanel;
            mJoystick_BG_Panel_Left = mMainWindow.GetWidgetByName("_Joystick_BG_Panel_Left") as PELLAREX.CanvasPanel;
            mJoystick_BG_Panel_Left.SetVisibility(false);
            mJoystick_BG_Panel_Right.SetVisibility(false);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XunMa/XunMa_RightJoy";
        }

        /// <summary>
        /// Index of the finger that holds each side, or -1 when that side is free.
        /// </summary>
        public int mJoyStickTouchIndexRight = -1;
        public int mJoyStickTouchIndexLeft = -1;

        /// <summary>
        /// While no round runs, both joystick backgrounds stay hidden and no touch is read.
        /// </summary>
        protected override void OnUpdate()
        {
            if (TrainHorseModule.IsGameing == false)
            {
                mJoystick_BG_Panel_Left.SetVisibility(false);
                mJoystick_BG_Panel_Right.SetVisibility(false);
                return;
            }
            try

            {
                // A side is claimed only while it is free, by a touch in its Began phase on the
                // left half of the screen. If several touches begin there in one frame, the
                // highest index wins.
                if (mJoyStickTouchIndexLeft < 0 && Input.touchCount > 0)
                {

                    #region 判断终端设备是否多点触控支持的数量
                    // Indices up to 2 are read even when fewer touches exist; a finger that is
                    // not down reads as Canceled.
                    for (int i = 0; i < 3; i++)
                    {

                        Touch touch = Input.GetTouch(i);
                        Vector2 vec = Input.WorldMousePosToScreen(touch.position.x, touch.position.y);
                        float widthCenter = Screen.width / 2f;
                        if (touch.phase == TouchPhase.Began && vec.x < widthCenter) //说明朝左边点击
                        {
                            mJoyStickTouchIndexLeft = i;
                            mJoystick_BG_Panel_Left.slotPosition = RealJoystickView.GetSlotPosition(vec);
                            mJoystick_BG_Panel_Left.Visibility = UIVisibility.HitTestInvisible;
                            TrainHorseModule.IsLeftTouch = true;
                        }

                    }
                    #endregion
                }
                // The side is released only when its recorded finger reaches Ended, which clears
                // the flag the main view reads.
                if (mJoyStickTouchIndexLeft >= 0)
                {
                    #region 判断指定的索引手指的状态
                    if (Input.GetTouch(mJoyStickTouchIndexLeft).phase == TouchPhase.Ended)
                    {
                        mJoystick_BG_Panel_Left.SetVisibility(false);
                        mJoyStickTouchIndexLeft = -1;
                        TrainHorseModule.IsLeftTouch = false;
                    }
                    #endregion
                }
                // The right side claims touches strictly right of the centre, so a touch exactly
                // on the centre claims neither side.
                if (mJoyStickTouchIndexRight < 0 && Input.touchCount > 0)
                {

                    #region 判断终端设备是否多点触控支持的数量
                    for (int i = 0; i < 3; i++)
                    {

                        Touch touch = Input.GetTouch(i);
                        Vector2 vec = Input.WorldMousePosToScreen(touch.position.x, touch.position.y);
                        float widthCenter = Screen.width / 2f;
                        if (touch.phase == TouchPhase.Began && vec.x > widthCenter)//说明是朝右边点击
                        {
                            mJoyStickTouchIndexRight = i;
                            mJoystick_BG_Panel_Right.slotPosition = RealJoystickView.GetSlotPosition(vec);
                            mJoystick_BG_Panel_Right.Visibility = UIVisibility.HitTestInvisible;
                            TrainHorseModule.IsRightTouch = true;
                        }

                    }
                    #endregion
                }

                if (mJoyStickTouchIndexRight >= 0)
                {
                    #region 判断指定的索引手指的状态
                    if (Input.GetTouch(mJoyStickTouchIndexRight).phase == TouchPhase.Ended)
                    {
                        mJoystick_BG_Panel_Right.SetVisibility(false);
                        mJoyStickTouchIndexRight = -1;
                        TrainHorseModule.IsRightTouch = false;
                    }
                    #endregion
                }
            }
            catch (System.Exception _e)
            {
                // Any exception from touch reads is logged and ends this frame's processing.
                Debug.LogException(_e);
            }

        }


    }



    /// <summary>
    /// Reward view: plays a sound, sends a reward task on open and closes itself after a few
    /// seconds.
    /// </summary>
    public class XunMa_GetView : UIView
    {
        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = this.LoadUI(GetUIPath());
            AddToViewport();
            TMAudioManager.PlayCue2D("GetAward");
            StartTime = TimeManager.GetCorrectLocalTime();
            int taskid = UnifiedConfig.SpecialPara.GetIntData("XunMaAward_TaskID");
            // The reward task is sent only for a positive configured id.
            if (taskid > 0)
            {
                GameInstance.Game.SendSpriteDoTask(taskid);
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XunMa/XunMa_Get";
        }

        /// <summary>
        /// Seconds before the view closes itself, compared against millisecond timestamps.
        /// </summary>
        int Time = 3;
        long StartTime = 0;
        bool CanClick = false;


        protected override void OnUpdate()
        {
            base.OnUpdate();

            #region 自动关闭
            long NowTime = Global.GetCorrectLocalTime();
            // Three seconds after opening, the horse task is completed and TaskID is read from
            // config. The view then reports the task to the NPC if one is found, runs the NPC
            // script and closes.
            if (NowTime - StartTime > Time * 1000)
            {

                NpcSprite npc = ObjectsManager.FindNpcSprite(TrainHorseModule.NpcID) as NpcSprite;

                TrainHorseModule.SpriteCompleteHorseTask();
                TrainHorseModule.TaskID = UnifiedConfig.SpecialPara.GetIntData("XunMa_TaskID");
                // Without a sprite for NpcID the task completion is not sent, and the window
                // still closes.
                if (npc != null)
                    GameInstance.Game.SpriteCompleteTask(npc.RoleID, TrainHorseModule.TaskID,0,0);
                GameInstance.Game.SpriteRunNPCScript(1000000, 10);
                CloseWindow();
            }
            #endregion

        }

        int mNextClickTime = 0;
    }
}
