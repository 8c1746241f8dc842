/*
 * Runs a sprite's fall out of flight, a jump or a glide until it touches ground or goes back into
 * the air. OnEnter either starts landing at once, when the controller's Landing flag is already
 * set, or plays a fall animation chosen by the previous state. Update then waits out the short
 * jump-to-fall window. It sends the sprite back to AirSubState over ground it may not land on, and
 * calls StartLanding once its height reaches the falling ground height. StartLanding sets a finish
 * time from the landing clip's length, and LandingFinish switches to GroundSubState. Nearly every
 * branch reads PrevState, which OnEnter sets before Update first runs.
 */
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;


namespace AldaRix.GameCore
{

    /// <summary>
    /// 飞行中自由下落状态
    /// </summary>
    public class NewFlyFallingState : RoleBaseState
    {
        /// <summary>
        /// 落下，等落下动作播完之后切换到GroundSubState
        /// </summary>
        private int mLandingFinishTime = 0;

        /// <summary>
        /// 跳跃的最后时间，之后的时间切换到飞行下落动画
        /// </summary>
        private int mJumpToFallTime = 0;
        /// <summary>
        /// 当前地图数据
        /// </summary>
        private GMapData CurrentMapData = null;
        /// <summary>
        /// 是否在飞行下落状态（不包含跳跃状态）
        /// </summary>
        private bool mIsFlyFall = true;

        //构造函数
        public NewFlyFallingState(RoleActionController controller)
            : base(controller, GActions.FlyFalling)
        {
            // Setting PrevState to this state keeps it non-null before the first OnEnter.
            PrevState = this;
        }


        public RoleBaseState PrevState = null;
        //进入状态
        public override void OnEnter(RoleBaseState prevState)
        {
            // Kept for the whole stay: Update, StartLanding, LandingFinish and OnExit all branch
            // on whether the fall came from Jump, Glide or something else.
            PrevState = prevState;
            // Both timers are reset because a value above zero means the state is inside that
            // phase, and an old value would end the new fall at once.
            mLandingFinishTime = 0;
            mJumpToFallTime = 0;
            CurrentMapData = GameInstance.Game.GameScene.CurrentMapData;
            // Landing is already set when another state enters this one at ground level, as the
            // flying state does over a no-landing grid, so no fall animation is played.
            if (mController.Vars.Landing)
            {
                StartLanding();
            }
            else
            {
                //设置当前精灵的对应的飞行状态
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    FlyState flyState;
                    // The leader reports FlyState 1 here and a matching fly state to the game,
                    // telling a fall after a jump apart from a plain fall.
                    mSprite.CurRoleData.FlyState = 1;
                    flyState = PrevState.State == GActions.Jump ? FlyState.JumpFalling : FlyState.Falling;
                    GameInstance.Game.SpriteSetFlyState(flyState, mSprite.Motor3D.WorldCoord, PrevState.State != GActions.Glide);
                }
                // The second argument tells the motor the fall began from a jump.
                mSprite.Motor3D.SetFlyType(EFlyType.Falling, PrevState.State == GActions.Jump , false);
                if (mSprite.RootTrans != null)
                {
                    // Only the yaw component is zeroed, so pitch and roll from the previous state
                    // survive while the heading is reset.
                    Vector3 angles = mSprite.RootTrans.eulerAngles;
                    angles.y = 0;
                    mSprite.Rotation = Quaternion.Euler(angles);
                }

                if (PrevState.State == GActions.Jump)
                {
                    
                    // Marks the fall as still part of the jump, so StartLanding skips the landing
                    // animation and finishes at once if ground is reached during this window.
                    mIsFlyFall = false;
                    string animName = mController.Vars.IsJumpFloat ? "FloatJump02" : "RunJump02";
                    if (!mSprite.IsInSafeRegion)
                    {  
						animName = mSprite.GetPrefixAnimName (animName);
					}
                    // After FlyConst.JumpToFallingTime milliseconds, Update swaps the jump clip
                    // for the fly-fall clip.
                    mJumpToFallTime = Time.milliseconds + FlyConst.JumpToFallingTime;
                    if (mSprite.OnHorse)
                        mSprite.HorseControl.PlayHorseAnim("RunJump02", WrapMode.ClampForever, false);
                    else
                        mSprite.AnimationPlay(animName, WrapMode.Loop, false);
                }
                else if (prevState.State == GActions.Glide && !mSprite.OnHorse)
                {
                    // A glide changes straight into the fly-fall loop, with the wings in the same
                    // pose. A horse rider coming from a glide takes the final branch instead.
                    string animName = "FlyFalling01";
                    animName = mSprite.GetPrefixAnimName(animName);
                    mSprite.AnimationPlay(animName, WrapMode.Loop, false);
                    mSprite.PlayWingsAnimation("FlyFalling", WrapMode.Loop);
                }
                else
                {
                    PlayFallAnimation();
                }
            }
        }


        public void PlayFallAnimation()
        {
            // A rider on a horse that cannot fly gets no fall animation and keeps mIsFlyFall
            // unchanged.
            if (mSprite.OnHorse && !mSprite.OnFlyHorse) return;
            mIsFlyFall = true;
            string animName = "FlyFalling";
            float length = 0;
            if (mSprite.OnHorse && mSprite.HorseControl != null)
            {
                // The returned length sets how long the horse's fly-down sound stays active.
                length = mSprite.HorseControl.PlayHorseAnim("Fly", WrapMode.Loop, false);
            }
            else
            {
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animName = "YTLDS_Swim_Low";
                }
                else
                {
                    animName = mSprite.GetPrefixAnimName(animName);
                }

                mSprite.AnimationPlay(animName, WrapMode.Loop, false);
            }
            mSprite.PlayWingsAnimation("FlyFalling", WrapMode.Loop);

            mSprite.UpdateRootHeightOffset();

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // Jump and glide handle their own joystick state, so only other entries are synced
                // here.
                if (PrevState.State != GActions.Jump && PrevState.State != GActions.Glide)
                {
                    GameFramework.Global.JoystickModule.SyncFlyState();
                }

                if (mSprite.OnHorse && mSprite.HorseControl != null && length > 0)
                {
                    RideRegisterVO rideVO = ConfigVO<RideRegisterVO>.Instance.GetData(
                        mSprite.HorseID);
                    if (rideVO != null && !string.IsNullOrEmpty(rideVO.FlyDownSound))
                    {
                        // The sound is only switched on when the ride has a fly-down sound
                        // configured and the horse clip reported a positive length.
                        Audio.TMAudioManager.Instance.SetFootStepActive(length > 0, rideVO.FlyDownSound, length);
                    }
                }
                else
                {
                    // Without a horse sound, footsteps are turned off and the leader's loop player
                    // plays the fall sound instead.
                    Audio.TMAudioManager.Instance.SetFootStepActive(false, null);
                    if (RoleActionController.LeaderLoopSoundPlayer != null)
                    {
                        RoleActionController.LeaderLoopSoundPlayer.Play("FlyFalling", false, 0);
                    }
                }
            }
        }

        //退出状态
        public override void OnExit(RoleBaseState nextState)
        {
            // These flags are cleared on every exit, so a later entry cannot reuse a landing or
            // float request from this fall.
            mController.Vars.IsWaitingGlide = false;
            mController.Vars.IsJumpFloat = false;
            mController.Vars.Landing = false;
            mLandingFinishTime = 0;
            // Flying motion is turned off whatever state comes next.
            mSprite.Motor3D.SetFlyType(EFlyType.None, false, false);
            if (nextState.State == GActions.GroundSubState)
            {
                mSprite.UpdateRootHeightOffset();
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    Vector3Int coord = mSprite.Motor3D.WorldCoord;
                    mSprite.CurRoleData.FlyState = 0;
                    // On reaching ground the leader reports FlyState 0 and OnTheGround.
                    GameInstance.Game.SpriteSetFlyState(FlyState.OnTheGround, coord, true);
                }
                else
                {
                    Vector3Int coord = mSprite.Motor3D.WorldCoord;
                    // Setting an offset point and then the real point means the second assignment
                    // always differs from the value just set.
                    mSprite.Coordinate = new Grid.Point(coord.x + 100, coord.y);
                    mSprite.Coordinate = new Grid.Point(coord.x, coord.y);
                }
            }

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                if (RoleActionController.LeaderLoopSoundPlayer != null)
                {
                    RoleActionController.LeaderLoopSoundPlayer.Stop();
                }

                // A jump that ends anywhere except a glide sends LeaderJump false, resets the
                // weapon state and returns the wings to Idle.
                if (PrevState.State == GActions.Jump && nextState.State != GActions.Glide)
                {
                    UIEventCenter.Instance.Execute(GameLogic.EventType.LeaderJump, new object[] { false });
                    mSprite.UpdateWeaponState(false, false);
                    mSprite.PlayWingsAnimation("Idle", WrapMode.Once);
                }

                // A plain fall that leaves for anything but a glide calls Global.Interrupt.
                if (PrevState.State != GActions.Jump && PrevState.State != GActions.Glide && nextState.State != GActions.Glide)
                {
                    GameFramework.Global.Interrupt();
                }
            }
        }

        //播放落下动作，如果完成，切换到GroundSubState
        public override void Update()
        {
            // The landing phase wins over everything else: once a finish time is set, only the
            // clock is checked.
            if (mLandingFinishTime > 0)//已切换到落下状态
            {
                // Finishes 100 ms early: with a landing started at 5000 ms and a 0.8 s clip, the
                // finish time is 5800 and LandingFinish runs on the first Update after 5700.
                if (Time.milliseconds > mLandingFinishTime - 100)//动作结束
                {
                    LandingFinish();
                }
            }
            else if (mJumpToFallTime > 0 && Time.milliseconds > mJumpToFallTime)
            {
                // Runs once: clearing the timer stops this branch from replaying the fly-fall clip
                // on later frames.
                mJumpToFallTime = 0;
                // A rider on a horse that cannot fly keeps the jump animation for the rest of the
                // fall.
                if (!mSprite.OnHorse || mSprite.OnFlyHorse)
                {
                    mIsFlyFall = true;
                    if (mSprite.OnHorse && mSprite.HorseControl != null)
                    {
                        mSprite.HorseControl.PlayHorseAnim("Fly", WrapMode.Loop, false);
                    }
                    else
                    {
                        string animName = "FlyFalling01";
                        animName = mSprite.GetPrefixAnimName(animName);
                        mSprite.AnimationPlay(animName, WrapMode.Loop, false);
                    }
                    mSprite.PlayWingsAnimation("FlyFalling", WrapMode.Loop);

                }
            }
            else
            {
                // The grid point below uses the negated world x, the same conversion used
                // elsewhere in these states.
                Vector3 fWorldPos = mSprite.Motor3D.FWorldPos;

                // 如果不能落地
                if (CurrentMapData != null && CurrentMapData.IsNoLandingGrid(new Grid.Point((int)(-fWorldPos.x), (int)fWorldPos.y), mSprite.StandLayer))
                {
                    // The air return is decided up to 50 units above the ground height, before
                    // touchdown. Otherwise the ordinary landing check below would start a landing
                    // on the forbidden grid.
                    if (mSprite.Motor3D.FallingGroundHeight + 50.0f >= fWorldPos.z)
                    {
                        // 不能落地时且自己有翅膀重置成飞行状态
                        if (mSprite.SpriteType == GSpriteTypes.Leader && ((PrevState.State == GActions.Jump || PrevState.State == GActions.Glide) && SystemOpen.IsGongNengOpend(SystemOpenID.WingFly)))
                        {
                            // A leader who jumped or glided onto a forbidden grid, with wing
                            // flight unlocked, is dismounted from a horse that cannot fly. Wings
                            // are then equipped when neither wings nor a flying horse are present,
                            // and the leader returns to the air.
                            if (mSprite.OnHorse && !mSprite.OnFlyHorse)
                                mSprite.HorseControl.UnLoadHorse(true, true);
                            if (!mSprite.HasWings && !mSprite.OnFlyHorse)
                                global::Game.Hotfix.Interface.WingHotfixGameInterface.SpriteWingoffon();
                            mController.SetAction(GActions.AirSubState);
                            GameFramework.Global.JoystickModule.UpdateSkillPanelState(true);
                            return;
                        }

                        // 不能落地时且自己有翅膀重置成飞行状态
                        if (PrevState.State != GActions.Jump && PrevState.State != GActions.Glide && (mSprite.HasWings || mSprite.OnFlyHorse))
                        {
                            // The leader requests AirSubState through SetTargetAction and gets a
                            // cannot-land tip. Other sprites are switched directly.
                            if (mSprite.SpriteType == GSpriteTypes.Leader)
                            {
                                mController.SetTargetAction(GActions.AirSubState);
                                GameFramework.Global.JoystickModule.UpdateSkillPanelState(true);
                                Super.ShowTextTipMessage(GameFramework.Global.GetLang("CannotLand"));
                            }
                            else
                            {
                                mController.SetAction(GActions.AirSubState);
                            }
                            return;
                        }
                    }
                }

                // Touchdown happens when the motor's falling ground height reaches or passes the
                // sprite's height.
                if (mSprite.Motor3D.FallingGroundHeight >= fWorldPos.z)
                {
                    if (mSprite.OnHorse && CurrentMapData != null && CurrentMapData.IsInWaterRegion(
                            new Grid.Point((int)(-fWorldPos.x), (int)fWorldPos.y)
                            , mSprite.StandLayer))
                    {
                        // A rider landing inside a water region is dismounted before landing.
                        mSprite.HorseControl.UnLoadHorse(true, true);
                    }


                    // Setting Landing keeps the flag consistent with entering already in landing;
                    // OnExit clears it.
                    mController.Vars.Landing = true;
                    StartLanding();
                }
            }
        }

        /// <summary>
        /// 状态迁移前执行
        /// </summary>
        /// <param name="targetAction">目标状态</param>
        /// <returns>true时才迁移</returns>
        public override bool CanChangeState(GActions targetAction)
        {
            // While the landing clip plays, every change is refused, so only LandingFinish can
            // leave this state.
            if (mLandingFinishTime > 0)
                return false;
            switch (targetAction)
            {
                case GActions.AirSubState:
                case GActions.FlySprint:
                case GActions.MapTravel:
                    // Apart from that, only a return to the air, a fly sprint or a map travel may
                    // interrupt a fall.
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 开始落下的动画
        /// </summary>
        private void StartLanding()
        {
            // The leader reports FlyState 1 with Landing while the landing clip plays. OnExit
            // reports ground contact later.
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                mSprite.CurRoleData.FlyState = 1;
                GameInstance.Game.SpriteSetFlyState(FlyState.Landing,
                    mSprite.Motor3D.WorldCoord, PrevState.State != GActions.Glide);
            }

            Vector3Int tempCoord = mSprite.Motor3D.WorldCoord;
            mSprite.Coordinate = new Grid.Point(tempCoord.x, tempCoord.y);

            // The sprite's coordinate is snapped to the motor's world coordinate and the grid
            // state refreshed before any animation.
            mSprite.UpdateGridState(true);

            // A jump that reaches ground before the jump-to-fall switch ends at once, with no
            // landing clip and no finish timer.
            if (PrevState.State == GActions.Jump && mIsFlyFall == false)
            {
                LandingFinish();
            }
            else
            {
                // 着地
                mSprite.UpdateWingsVisibility(false);

                // 跳跃可能切换到悬浮状态
                if (PrevState.State != GActions.Jump)
                    mSprite.Motor3D.SetFlyType(EFlyType.None, false, false);

                // 播放着地动作
                string animName = "FlyLanding";

                bool inWater = mSprite.IsInWaterRegion;
                // The clip is picked as water first, then float, then the default FlyLanding. The
                // same name is used for the landing cue sound.
                if (inWater)
                {
                    inWater = true;
                    animName = "FlyToSwim";
                }
                else if (NewStandState.IsSpriteFloat(mSprite))
                {
                    animName = "FloatFromFly";
                }
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                    CriAtomStatics.PlayCue3DAsync(animName, mSprite.RootTrans.position, mSprite.RootTrans.eulerAngles);

                if (mSprite.OnHorse && mSprite.HorseControl != null)
                {
                    // The horse clip's length in seconds becomes the finish delay; a non-positive
                    // length falls back to one second.
                    float wrapTime = mSprite.HorseControl.PlayHorseAnim("FlyLanding", WrapMode.ClampForever, false);
                    if (wrapTime > 0)
                        mLandingFinishTime = Time.milliseconds + (int)(wrapTime * 1000);
                    else
                        mLandingFinishTime = Time.milliseconds + 1000;
                }
                else
                {
                    string newName;
                    if (ChangeMapModule.IsAtlantisActionType)
                    {
                        animName = "YTLDS_SwimLanding";
                        newName = animName;
                    }
                    else
                    {
                        newName = mSprite.GetPrefixAnimName(animName);
                    }

                    // Without an Animation component the delay is one second; otherwise
                    // AnimationPlay's returned length is used, so a 0.6 returns gives 600 ms.
                    mLandingFinishTime = Time.milliseconds +
                        (int)(((mSprite.Animation == null
                                    ? 1
                                    : mSprite.AnimationPlay(newName, WrapMode.ClampForever, false)) * 1000));
                }
                // 翅膀动作
                if (!inWater)
                    mSprite.PlayWingsAnimation(animName, WrapMode.ClampForever);

                if (PrevState.State != GActions.Jump && PrevState.State != GActions.Glide)
                    mSprite.UpdateRootHeightOffset();

                if (mSprite.SpriteType == GSpriteTypes.Leader && PrevState.State != GActions.Jump)
                    GameFramework.Global.JoystickModule.SyncFlyState();
            }
        }

        /// <summary>
        /// 落地完成
        /// </summary>
        public void LandingFinish()
        {
            // The same offset-then-real coordinate assignment as in OnExit, done before switching
            // to GroundSubState.
            Vector3Int lastPos = mSprite.Motor3D.WorldCoord;
            mSprite.Coordinate = new Grid.Point(lastPos.x + 100, lastPos.y);
            mSprite.Coordinate = new Grid.Point(lastPos.x, lastPos.y);
            mSprite.UpdateGridState(true);
            mController.SetAction(GActions.GroundSubState);

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                if (PrevState.State == GActions.Glide)
                    UIEventCenter.Instance.Execute(GameLogic.EventType.LeaderJump, new object[] { false });
                // After a jump or glide the leader resumes auto-moving. After a plain fall it
                // checks for an NPC move target and raises LeaderGrideChange instead.
                if (PrevState.State == GActions.Glide || PrevState.State == GActions.Jump)
                    AldaRix.GameFramework.GameInstance.Game.GameScene.ContinueAutoMoving(false);
                else
                {
                    GameFramework.GameInstance.Game.GameScene.CheckIsLeaderMoveToNpc();
                    UIEventCenter.Instance.Execute(GameLogic.EventType.LeaderGrideChange);
                }
            }

            // A rider on a flying horse has the horse's pitch angle updated once the ground state
            // is set.
            if (mSprite.OnHorse && mSprite.OnFlyHorse)
            {
                mSprite.UpdateHorsePitchAngle();
            }
        }
    }
}
