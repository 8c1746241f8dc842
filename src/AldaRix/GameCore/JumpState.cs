/*
 * Runs a role's jump. OnEnter picks the horizontal direction and speed, starts the jump clip on
 * the rider or the ride and, for the leader, reports the jump. Update then sets the motor's
 * velocity each frame from a constant horizontal part and a vertical speed that drops linearly
 * with time. Once the vertical speed is nearly gone, the motor switches to falling. MaxJumpHeight
 * is computed lazily once per jump and is used only to slow the climb while a sync is pending.
 */
using AldaRix.GameFramework;
using static AldaRix.GameFramework.Global;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore {
    public class JumpState : RoleBaseState {
        /// <summary>
        /// Horizontal speed of a leader's jump: MoveSpeed × 100, or 0 for a jump in place.
        /// </summary>
        private float JumpHorizontal = 0;
        private Vector2 JumpHorizontalDir = Vector2.zero;

        private bool mIsFirst = true;
        private int mStartTime = 0;
        /// <summary>
        /// -1 marks the height as not yet computed; OnEnter resets it so that each jump measures
        /// the ground it starts from.
        /// </summary>
        public float mMaxJumpHeight = -1;
        //跳跃最大高度
        public float MaxJumpHeight {
            get {
                if (mMaxJumpHeight < 0) {
                    //获取所站地面高度
                    Vector3 tGround = new Vector3(-mSprite.Coordinate.X, mSprite.Coordinate.Y, 0);
                    // The peak is the ground z under the role plus v²/(2g) of the jump; for
                    // example, a speed of 1000 and a gravity of 2000 add 250. The ground lookup
                    // uses the negated X coordinate.
                    TM3DUtility.GetGroundPos(ref tGround, mSprite.StandLayer);
                    //计算跳升高度
                    mMaxJumpHeight = FlyConst.JumpInitSpeed * FlyConst.JumpInitSpeed * 0.5f / FlyConst.JumpGravity;
                    mMaxJumpHeight += tGround.z;
                }
                return mMaxJumpHeight;
            }
        }

        public JumpState(RoleActionController controller)
            : base(controller, GActions.Jump) {
        }

        public override void OnEnter(RoleBaseState prevState) {
            mMaxJumpHeight = -1;
            mIsFirst = true;

            string anim;
            if (mSprite.SpriteType == GSpriteTypes.Leader) {
                mSprite.SetSuitEffectVisible(false);
                JumpHorizontal = (float)mSprite.MoveSpeed * 100;

                if (mController.Vars.IsWaitingGlide) { //若向前摔倒，则设置摔倒前座力方向为朝向
                    JumpHorizontalDir = (Vector2)(mSprite.RootTrans.rotation * Vector3.forward).normalized;
                } else if (Global.JoystickModule.ThumbDir == Vector2.zero) {
                    if (mSprite.IsMoving) {
                        JumpHorizontalDir = (Vector2)(mSprite.RootTrans.rotation * Vector3.forward).normalized;
                    } else {
                        if (mSprite.OnHorse) {
                            mController.SetAction(GActions.GroundSubState);
                            return;
                        }
                        JumpHorizontal = 0;
                    }
                } else {
                    // With stick input the direction is camera-relative: the stick's x runs along
                    // the camera's right, and its y runs along the flattened forward from the
                    // cross product. The role turns to face the result.
                    Quaternion CameraRot = CameraManager.Instance.CameraTransform.rotation;
                    Vector3 CameraRight = CameraRot * Vector3.right;
                    Vector3 CameraFront = Vector3.Cross(CameraRight, Vector3.up).normalized;
                    Vector3 inputDir = CameraRight * Global.JoystickModule.ThumbDir.x + CameraFront * Global.JoystickModule.ThumbDir.y;
                    JumpHorizontalDir = new Vector2(inputDir.x, inputDir.y).normalized;

                    mSprite.Rotation = Quaternion.LookRotation(new Vector3(JumpHorizontalDir.x, JumpHorizontalDir.y, 0), Vector3.up);
                }

                GameInstance.Game.GameScene.PauseAutoFindRoad(false);
            }

            // For every role, 2D movement stops, the start time is recorded and the motor is
            // synced to the root position before the Jump fly type is set.
            mSprite.StopMove2D();
            mStartTime = Time.milliseconds;
            mSprite.Motor3D.SetCurrentPosition(mSprite.RootTrans.position);
            mSprite.Motor3D.SetFlyType(EFlyType.Jump, false, false);

            // Floating roles use "FloatJump01" and others use "RunJump01", prefixed outside safe
            // regions. A mounted role plays the ride's "RunJump01" instead, plus the ride's
            // configured jump sound for the leader.
            mController.Vars.IsJumpFloat = NewStandState.IsSpriteFloat(mSprite);
            anim = mController.Vars.IsJumpFloat ? "FloatJump01" : "RunJump01";
            if (!mSprite.IsInSafeRegion) {
                anim = mSprite.GetPrefixAnimName(anim);
            }

            if (mSprite.OnHorse) {
                mSprite.HorseControl.PlayHorseAnim("RunJump01", WrapMode.ClampForever);
                if (mSprite.SpriteType == GSpriteTypes.Leader && mSprite.OnHorse) {
                    RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                    if (vo != null && !string.IsNullOrEmpty(vo.JumpSound)) {
                        mSprite.HorseControl.PlayHorseSound(vo.JumpSound);
                    }
                }
            } else {
                mSprite.AnimationPlay(anim, WrapMode.ClampForever);
            }

            // The leader records FlyState.Jump, reports it with its world coordinate and raises
            // the jump event, plus the glide event when it is waiting to glide.
            if (mSprite.SpriteType == GSpriteTypes.Leader) {
                mSprite.CurRoleData.FlyState = (int)FlyState.Jump;
                GameInstance.Game.SpriteSetFlyState(FlyState.Jump, mSprite.Motor3D.WorldCoord, true);

                UIEventCenter.Instance.Execute(EventType.LeaderJump, true);
                if (mController.Vars.IsWaitingGlide) UIEventCenter.Instance.Execute(EventType.LeaderGlide, true);
            }
        }

        public override void OnExit(RoleBaseState nextState) {
            mController.Vars.JumpNeedSyn = false;
            mSprite.Motor3D.SetFlyType(EFlyType.None);
        }

        public override void Update() {
            //x轴y轴速度
            Vector2 xyDir = Vector2.zero;
            // The leader uses the vector chosen in OnEnter; other roles follow the motor's
            // velocity and turn to face it once, on their first Update.
            if (mSprite.SpriteType == GSpriteTypes.Leader) {
                if (JumpHorizontal > 0) xyDir = JumpHorizontalDir * JumpHorizontal;
            } else {
                Vector3Int velocity = mSprite.Motor3D.Velocity;
                xyDir = new Vector2(velocity.x, velocity.y);
                if(mIsFirst) {
                    mIsFirst = false;
                    if (xyDir != Vector2.zero) mSprite.Rotation = Quaternion.LookRotation(new Vector3(xyDir.x, xyDir.y, 0), Vector3.up);
                }
            }

            //z轴速度
            float deltaTime = (Time.milliseconds - mStartTime) * 0.001f;
            // Vertical speed falls linearly. With a speed of 1000 and a gravity of 2000, it is 400
            // after 0.3 s and drops below 10 after about 0.495 s.
            float zDir = FlyConst.JumpInitSpeed - deltaTime * FlyConst.JumpGravity;

            // Below 10 the motor switches to vertical falling, and this state stops setting the
            // velocity.
            if (zDir < 10) {
                mSprite.Motor3D.SetSpriteVerticalFalling(false);
            } else {
                // While a sync is pending, the climb above MaxJumpHeight runs at a tenth of the
                // speed.
                if (mController.Vars.JumpNeedSyn && mSprite.Motor3D.FWorldPos.z > MaxJumpHeight) {
                    zDir /= 10;
                }
                //速度设置
                mSprite.Motor3D.SetVelocity(new Vector3(xyDir.x, xyDir.y, zDir));

                // The leader's first rising frame is reported once through SpriteFly, with its
                // position and velocity.
                if (mSprite.SpriteType == GSpriteTypes.Leader && mIsFirst) {
                    mIsFirst = false;
                    GameInstance.Game.SpriteFly(mSprite.Motor3D.WorldCoord, mSprite.Motor3D.Velocity, 0);
                }
            }
        }

        public override bool CanChangeState(GActions targetAction) {
            // Only falling, air and glide states may follow a jump.
            if (targetAction == GActions.FlyFalling || targetAction == GActions.AirSubState || targetAction == GActions.Glide) {
                return true;
            }
            return false;
        }
    }
}
