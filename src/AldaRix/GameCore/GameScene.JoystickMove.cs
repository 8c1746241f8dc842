/*
 * Turns joystick input into leader movement and turns clicks into actions on scene sprites.
 * UpdateLeaderDirection reads the thumb direction and rotates it by a smoothed camera rotation. It
 * then takes one of three paths: it turns the leader during rotate-only skills, sets a 3D velocity
 * while flying, or, on the ground, asks CalcLeaderStraightMove for the farthest walkable point and
 * starts the walk through StartStraightMove. Ground destinations reach the server at most once per
 * interval: a destination computed too early is held in mWaitToSyncStraightMoveDest and sent by a
 * later call, and flight velocity is throttled the same way through mLastSyncVelocity and two
 * timers. Private_UpdateSelectedObject casts a ray from a click into the sprite layer and passes
 * the chosen id to ClickSceneSprite, which teleports, selects, gathers or walks to the target.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Object = ZalbeRia.Object;
using AldaRix.GameCore;
namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// Some fields are reset on every call that gets past the interaction check:
        /// mCurStraightMoveDir and TryMove are cleared and set again only by this call's input.
        /// Because of that, the many early returns below leave both of them cleared.
        /// </summary>
        public void UpdateLeaderDirection()
        {
            if (Leader == null)
                return;

            if (InterActionManager.IsInInterAction()) // 正在交互动画中
                return;
            // 移动
            var lastStraightMoveInputDir = mCurStraightMoveDir;
            mCurStraightMoveDir = Vector2.zero;
            // Flushes a destination held back by the ground branch once the tick deadline has
            // passed. Point.zero means nothing is pending. The flush also needs the previous call
            // to have had stick input; otherwise the held point stays pending.
            if (mNextSyncStraightMoveTime <= System.DateTime.Now.Ticks && mWaitToSyncStraightMoveDest != Point.zero && lastStraightMoveInputDir != Vector2.zero)
            {
                // 移动状态时本地双向通知，不同方向效果不一样，不移动状态只本地播放动作
                if (Leader.IsMoving && (Leader.Motor2D.MoveType == EMoveType.Straight || Leader.Motor2D.MoveType == EMoveType.MoveAndMagic))
                    GameInstance.Game.SpriteMoveTo(Leader.Coordinate, mWaitToSyncStraightMoveDest);

                // The server is told only while the leader walks straight, but the bookkeeping is
                // updated either way, so the deadline restarts even when nothing is sent.
                mLastSyncStraightMoveDest = mWaitToSyncStraightMoveDest;
                mNextSyncStraightMoveTime = System.DateTime.Now.Ticks + 1000000; // 0.1s间隔
                // Clearing the pending point makes each held destination flush at most once.
                mWaitToSyncStraightMoveDest = Point.zero;
            }
            Leader.RoleAction.Vars.TryMove = false;
            //设置主角方向
            JoystickModule joystick = GameInstance.Game.GameUI.joyStickLogic;
            // Without an open joystick or a camera transform nothing is steered, and TryMove stays
            // false for this call.
            if (!(joystick != null && joystick.IsOpened && Leader != null) || null == CameraManager.Instance.CameraTransform)
                return;

            Vector2 joyDir = joystick.ThumbDir;
            // Disabled input or LeaderCanMove being false makes the stick read as released. On the
            // ground that stops a walk that was running the way a real release does.
            if (this.DisableInput || !LeaderCanMove)
                joyDir = Vector2.zero;

            // rush is true only when the role's buff status has the DingShen bit set. With rush
            // set, the ground branch still turns the leader and records the direction, but it
            // neither starts a walk nor stops on release.
            bool rush = AldaRix.GameFramework.Global.Data.roleData.BuffStatus != 0 && (Server.Data.BuffStatusMask.DingShen & AldaRix.GameFramework.Global.Data.roleData.BuffStatus) != 0;
            if (joyDir != Vector2.zero && !rush)
                Leader.RoleAction.Vars.TryMove = true;
            if (null == Leader.The3DGameObject || Leader.RoleAction == null)
                return;

            GActions action = Leader.RoleAction.ActiveState;
            if (action == GActions.Jump || action == GActions.Glide)
                return; // 飞行状态机不会在这两个SubState中，不需要设置方向

            if (joyDir != Vector2.zero)
            {
                // The NeedExit flag makes sure the exit request is sent once while the stick stays
                // pushed, not once per call.
                if (action == GActions.InteractionAnim)
                {
                    if (!Leader.RoleAction.Vars.NeedExit)
                    {
                        Leader.RoleAction.Vars.NeedExit = true;
                        HuDongAnimModule.RequestCMD_SPR_USE_INTERACTION(-1);
                    }
                    return;
                }
                if (action == GActions.PhotoAnim)
                {
                    // Same one-shot guard as the interaction case, using PhotoNeedExit for the
                    // screenshot module request.
                    if (!Leader.RoleAction.Vars.PhotoNeedExit)
                    {
                        Leader.RoleAction.Vars.PhotoNeedExit = true;
                        HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ScreenShotModule", "CMD_NTF_TAKE_PHOTO_ACTION_Request", -1, 0f);
                    }
                    return;
                }
            }

            if (!AldaRix.GameData.LeaderBuffDataHelper.CanMove(true))
                return;

            if (Leader.IsForceMoving)
                return;

            // For a rotate-only skill the stick turns the leader in place while the Magic state
            // goes on. Movement is never started on this path.
            if (joystick.Pressing && action == GActions.Magic && Leader.CurrentMagicInfoVO != null && Leader.SkillMoveType == GSkillMoveType.RotateOnly)// 孙悟空的技能不会破坏原本的动作状态
            {
                // mCameraRotation is the smoothed rotation kept by the else branch. On the first
                // calls it may still be identity, so the stick is read in raw axes.
                Vector3 offsetDir = (this.mCameraRotation * (Vector3.forward * joyDir.y + Vector3.right * joyDir.x)).normalized;
                // Signed angle, in degrees between -180 and 180, from the stick direction to the
                // leader's facing, both taken in the XY plane.
                float angle = Vector2.SignedAngle((Vector2)offsetDir, (Vector2)(Leader.Rotation * Vector3.forward));

                if (angle > 3f || angle < -3f)// 角度差超过3度时自动对准
                {
                    // The leader turns a fixed step of RotatePalstance × deltaTime degrees around
                    // Z each call. For example, 120 × 0.025 gives 3°, so the leader closes the gap
                    // in steps and stops once it is within ±3°.
                    float offsetDegree = Time.deltaTime * Leader.CurrentMagicInfoVO.RotatePalstance;
                    offsetDir = new Vector3(0f, 0f, angle < 180f && angle > 0f ? -offsetDegree : offsetDegree);
                    Leader.Rotation = Leader.Rotation * Quaternion.Euler(offsetDir);

                    if (Time.frameCount % 10 == 0)// 1秒发送6次（REQ_SPR_CHANGE_ANGLE）
                    {
                        // Forward is scaled by 100000 and cast to int so the angle can be sent as
                        // integers. The X component is negated before sending.
                        Vector3 rotation = Leader.RootTrans.rotation * Vector3.forward * 100000f;
                        GameInstance.Game.SpriteChangeAngleCmd(-(int)rotation.x, (int)rotation.y, Leader.YAngle);
                    }
                }
            }
            else
            {
                // During Magic, only a skill flagged as movable may go on to steer.
                if (GActions.Magic == action && !Leader.IsCastingMovableSkill)
                    return; // 施法时，特定技能可以移动，其他不能移动
                var cameraRotation = CameraManager.Instance.CameraTransform.rotation;
                // Identity marks "not set yet", so the first call snaps to the camera. Later calls
                // Slerp with t = deltaTime × 3; at deltaTime 0.033 that covers about a tenth of
                // the remaining gap per call, so camera turns are followed smoothly.
                if (this.mCameraRotation == Quaternion.identity)
                {
                    this.mCameraRotation = cameraRotation;
                }
                else if (this.mCameraRotation != cameraRotation)
                {
                    this.mCameraRotation = Quaternion.Slerp(ref this.mCameraRotation, ref cameraRotation, Time.deltaTime * 3f);
                }

                if (Leader.Motor3D.FlyType != EFlyType.None)
                {
                    // While lifting or falling, only the stick is recorded. This keeps the release
                    // check and the change check correct once normal flight resumes.
                    if (action == GActions.FlyFalling || action == GActions.FlyLifting)
                    {
                        mLastJoyDir = joyDir;
                        return;
                    }
                    // 飞行状态位置计算
                    Vector3 moveDir = Vector3.zero;

                    if (joyDir == Vector2.zero && action != GActions.FlySprint)
                    {
                        // -1 means no sprint side is tracked, so the next sprint turn starts a
                        // fresh press timer comparison.
                        mLastFlyDir = -1;

                        moveDir = Vector3.up * joystick.FlyDir;
                        // This runs only on the first call after the stick is released: the Y
                        // Euler angle is zeroed and X and Z are kept.
                        if (mLastJoyDir != Vector2.zero)
                        {
                            Vector3 angle = Leader.RootTrans.eulerAngles;
                            angle.y = 0f;
                            Leader.Rotation = Quaternion.Euler(angle);
                        }
                    }
                    else
                    {
                        if (joyDir != Vector2.zero)
                        {
                            if (action != GActions.FlySprint)
                            {
                                mLastFlyDir = -1;
                                // Stick and FlyDir are combined in camera space, offset by
                                // CameraForwardOffset and normalized, so diagonal input does not
                                // fly faster.
                                moveDir = this.mCameraRotation * FlyConst.CameraForwardOffset * (Vector3.forward * joyDir.y + Vector3.right * joyDir.x + Vector3.up * joystick.FlyDir);
                                moveDir = moveDir.normalized;
                            }
                            else
                            {
								// While sprinting, a stick pushed much more vertically than
								// sideways is ignored. For example, (0.2, 0.9) gives 0.9 > 0.746,
								// so the call returns with the velocity untouched.
								if (Mathf.Abs(joyDir.y) > Mathf.Abs(joyDir.x * 3.732f))
                                    return;
                                //按压方向发生变化，重置摇杆按下时间
								if (mLastFlyDir >= 0 && ((mLastFlyDir == 0 && joyDir.x > 0) || (mLastFlyDir == 1 && joyDir.x <= 0)))
                                {
                                    AldaRix.GameFramework.Global.JoystickModule.LastJoystickPressDownTime = Time.milliseconds;
								}
								mLastFlyDir = joyDir.x > 0f ? 1 : 0;
								// The turn rate grows with the seconds held, then is capped per
								// FlySprintState and scaled to this frame. For example, held 2 s
								// with lerp 30 and V0 60 gives 120, capped at 90, and at deltaTime
								// 0.02 that is 1.8°.
								float joyV0Speed = ((Time.milliseconds - AldaRix.GameFramework.Global.JoystickModule.LastJoystickPressDownTime)*0.001f) * FlyConst.SprintJoyLerpSpeed[Leader.FlySprintState] + FlyConst.SprintJoyV0Speed;
								if (joyV0Speed > FlyConst.SprintJoyMaxSpeed[Leader.FlySprintState])
									joyV0Speed = FlyConst.SprintJoyMaxSpeed[Leader.FlySprintState];
								joyV0Speed *= Time.deltaTime;
                                Quaternion rot = Quaternion.identity;
                                // Rotates the leader's level forward about world up. Right input
                                // gives a positive angle.
                                Quaternion.AngleAxis(ref rot, joyDir.x > 0 ? joyV0Speed : -joyV0Speed, Vector3.up);
								Vector3 rotation = Leader.RootTrans.eulerAngles;
								rotation.y = 0;
								moveDir = rot * (Quaternion.Euler(rotation) * Vector3.forward);
                            }
                        }
                        else
                        {
                            // This branch is reached with no stick input only while sprinting, and
                            // then it returns, so the velocity from the previous call stays in
                            // place.
                            mLastFlyDir = -1;
                            if (action == GActions.FlySprint)
                                return;
                            moveDir = Leader.RootTrans.rotation * Vector3.forward;
                        }

                        if (action == GActions.FlySprint)// 疾飞状态矫正摇杆方向
                        {
                            // Sprint direction is corrected by the action logic, and the leader is
                            // forced to face it, because the normal rotation below skips
                            // FlySprint.
                            moveDir = Leader.RoleAction.GetSprintFixedVelocity(moveDir);
                            Leader.ForceRotation = Quaternion.LookRotation(moveDir, Vector3.up);
                        }
						else if(!CameraManager.Instance.Use3DCamera && joystick.Pressing)
						{
							// With the non-3D camera and the stick pressed, the Z component is
							// dropped so stick flight stays level.
							moveDir.z = 0;
						}
                        if (moveDir.z < 0 && Leader.Motor3D.IsNearGround()) // 接近地表禁用下滑
                        {
                            // Normalizing again after dropping Z keeps full speed along the
                            // ground. For example, (0.6, 0, -0.8) becomes (1, 0, 0).
                            moveDir.z = 0;
                            moveDir = moveDir.normalized;
                        }

                        // 更新角色方向
                        if (moveDir != Vector3.zero && action != GActions.FlySprint) // 疾飞状态不旋转
                        {
                            Leader.Rotation = Quaternion.LookRotation(moveDir, Vector3.up);
						}
                    }

                    // 自动寻路做取消处理
                    bool isSelfOperate = (joyDir != Vector2.zero || joystick.FlyDir != 0.0f);
                    if (isSelfOperate && Leader.IsAutoFindRoad)
                        CancelAutoFindRoad();

                    // 飞行状态位置更新
                    if (Leader.Motor3D.FlyType != EFlyType.Path)
                    {
                        if (action == GActions.FlySprint)
                            Leader.Motor3D.SetVelocity(moveDir * Leader.RoleAction.GetSprintSpeed());
                        else
                            Leader.Motor3D.SetVelocity(moveDir * Leader.FlySpeed);
                        var currentVelocity = Leader.Motor3D.Velocity;
                        // Velocities are compared as Vector3Int, so only changes in whole units
                        // count as a change.
                        if (currentVelocity != mLastSyncVelocity) // 速度有变化
                        {
                            // Starting, stopping, or 500 ms since the last full send lets the
                            // change go out at once, and the 500 ms window restarts.
                            if ((mLastSyncVelocity == Vector3Int.zero) || (currentVelocity == Vector3Int.zero) || (Time.milliseconds > mNextSyncFlyStateTime))
                            {
                                mNextSyncFlyStateTime = Time.milliseconds + 500;

                                mLastSyncVelocity = currentVelocity;
                                GameInstance.Game.SpriteFly(Leader.Motor3D.WorldCoord, currentVelocity);
                            }
                            else
                            {
								// Inside the window, only a clear stick change is sent, at most
								// once per LOGIC_TICK_CHECK_MILL ms. For example, (1, 0) to (0.8,
								// 0.2) gives 0.08 > 0.02 and is sent.
								if ((joyDir - mLastJoyDir).sqrMagnitude > 0.02f&& Time.milliseconds > mNextFlyDirStateTime)// 摇杆输入发生变化
								{
									mNextFlyDirStateTime = Time.milliseconds + LOGIC_TICK_CHECK_MILL;
									mLastSyncVelocity = currentVelocity;
									GameInstance.Game.SpriteFly(Leader.Motor3D.WorldCoord, currentVelocity);
								}
                            }
                        }
                    }
                    // 飞行状态取消Map飞行
                    if (isSelfOperate && action == GActions.MapTravel)
                        Leader.RoleAction.SetTargetAction(GActions.AirSubState);

                    // Stored for the release check and the stick-change check on the next call.
                    mLastJoyDir = joyDir;
                }
                else if (Leader.RoleAction.IsOnGround)
                {
                    // On release, the walk is stopped within 50 only on the first released call,
                    // found through the previous direction, and only if the leader is moving.
                    if (joyDir == Vector2.zero && !rush)
                    {
                        if (lastStraightMoveInputDir != Vector2.zero && Leader.IsMoving)
                        {
                            Leader.Motor2D.StopInDistance(50f);
                        }
                        return;
                    }

                    // Stick input takes over from both the auto controller and auto pathing.
                    GameInstance.Game.PlayZone.PlayerAutoController.Active = false;
                    if (Leader.IsAutoFindRoad)
                        CancelAutoFindRoad();

                    // 血量为零后摇杆移动判定
                    if (AldaRix.GameFramework.Global.Data.roleData.LifeV <= 0 && !Leader.IsInGhostState)
                    {
                        //是否摇杆移动
                        bool isJoyMove = false;
                        isJoyMove = Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended;

                        if (isJoyMove)
                        {
                            // A config value of -1 falls back to 3. A negative time falls back to
                            // 10000 ms, since the configured seconds are multiplied by 1000.
                            int maxSizeByLifeEmpty = ConfigSystemParam.GetSystemParamIntNumByName("HeroTryMoveMaxSizeReconnect");
                            if (maxSizeByLifeEmpty == -1)
                                maxSizeByLifeEmpty = 3; // default 3
                            int sizeTimeByLifeEmpty = ConfigSystemParam.GetSystemParamIntNumByName("HeroTryMoveSizeReconnectTime") * 1000;
                            if (sizeTimeByLifeEmpty < 0)
                                sizeTimeByLifeEmpty = 10000;

                            // Ended touches are counted only after the window has elapsed. When
                            // the count reaches the maximum, it resets and the window restarts
                            // from now.
                            if (maxSizeByLifeEmpty > 0 && Time.milliseconds - tryMoveReconnectStartTime >= sizeTimeByLifeEmpty)
                            {
                                ++tryMoveSizeByLifeEmpty;
                                if (tryMoveSizeByLifeEmpty >= maxSizeByLifeEmpty)
                                {
                                    tryMoveSizeByLifeEmpty = 0;
                                    tryMoveReconnectStartTime = Time.milliseconds;
                                }
                            }
                        }
                    }

                    else
                    {
                        // Builds the ground direction from camera right and the cross product of
                        // right with world up, then keeps X and Y as a unit 2D direction.
                        Vector3 cameraRight = this.mCameraRotation * Vector3.right;
                        Vector3 cameraUp = Vector3.Cross(cameraRight, Vector3.up).normalized;
                        Vector3 vectorToTarget = cameraRight * joyDir.x + cameraUp * joyDir.y;
                        Vector2 normWorldDir = new Vector2(vectorToTarget.x, vectorToTarget.y).normalized;
                        // mLastStraightMoveInputDir is the direction of the last computed
                        // destination. It is a separate field from the per-call direction in
                        // lastStraightMoveInputDir.
                        var diffDir = normWorldDir - mLastStraightMoveInputDir;

                        // Under 10 remaining counts as stopped, so a fresh destination is computed
                        // before the walk ends.
                        var isMoving = Leader.IsMoving && Leader.Motor2D.RemainDistance > 10;

                        // A new destination is computed when the direction turns by more than
                        // about 6° (2 − 2cos θ > 0.01) or when the leader is not moving, so a
                        // steady stick does not recompute on every call.
                        if (diffDir.sqrMagnitude > 0.01f || !isMoving)
                        {
                            mLastStraightMoveInputDir = normWorldDir;
                            Point dest = CalcLeaderStraightMove(normWorldDir, true);
                            Point cp = Leader.Coordinate;
                            // An unchanged point means the path is blocked; the leader is neither
                            // turned nor moved.
                            if (dest.X != cp.X || dest.Y != cp.Y)
                            {
                                Leader.Rotation = Quaternion.LookRotation(new Vector3(normWorldDir.x, normWorldDir.y, 0), Vector3.up);
                                // With rush set, the leader faces the stick and the direction is
                                // recorded, but no walk starts.
                                if (rush)
                                {
                                    mCurStraightMoveDir = normWorldDir;
                                    return;
                                }

                                StartStraightMove(Leader, dest);

                                // While already walking, a destination found before the tick
                                // deadline is held for the flush at the top of the method.
                                // Otherwise it is sent now and the deadline restarts.
                                if (isMoving && System.DateTime.Now.Ticks < mNextSyncStraightMoveTime) // 此时有新的移动命令，
                                {
                                    mWaitToSyncStraightMoveDest = dest;
                                }
                                else  // 直接通信，并重置时间
                                {
                                    GameInstance.Game.SpriteMoveTo(Leader.Coordinate, dest);
                                    mLastSyncStraightMoveDest = dest;
                                    mNextSyncStraightMoveTime = System.DateTime.Now.Ticks + 1000000;
                                    mWaitToSyncStraightMoveDest = Point.zero;
                                }
                            }
                        }
                        // Set on every stick call, even when no new destination was computed, so
                        // the next call's flush and release checks see this direction.
                        mCurStraightMoveDir = normWorldDir;
                        Leader.RoleAction.SetTargetAction(GActions.GroundSubState);
                    }
                }
            }
        }


        /// <summary>
        /// Walks from moveSprite, the leader when none is given, along the direction cell by cell, up
        /// to MaxStraightMoveStep cells, and returns the farthest point it can walk to. It returns the
        /// current coordinate when nothing is reachable. Coordinates are in centimetres; the grid is
        /// in cells.
        /// </summary>
        public Point CalcLeaderStraightMove(Vector2 normWorldDir, bool checkAttaking = false, RoleSpriteBase moveSprite = null)
        {
            if (moveSprite == null)
                moveSprite = Leader;
            Point cp = moveSprite.Coordinate;
            Point cg = CurrentMapData.CentiMeter2Grid(cp);
            int warterErrCode = 0;
            // warterErrCode is -1 when no water hint applies (not IsBianShen, or the hint is
            // cooling down). It is 0 while water is checked, and 1 once water blocks a checked
            // cell.
            if (!moveSprite.IsBianShen || Time.milliseconds < this.mNextHintCantInWaterTime)
            {
                warterErrCode = -1;
            }

            int remainsStep = MaxStraightMoveStep;
            // The X component is negated, so a positive normWorldDir.x moves toward lower grid X.
            float dx = -normWorldDir.x;
            float dy = normWorldDir.y;

            // Fraction of the position within its cell. For example, X = 1215 gives 0.15, which is
            // near the low edge, so a blocked left neighbour cancels X motion and caps the walk at
            // 2 steps, letting the leader slide along the wall.
            float px = cp.X * .01f; px -= (int)px;
            if (px < 0.21f && dx < 0)
            {
                if (warterErrCode == 0 && !CanMoveWaterHint(new Point(cg.X - 1, cg.Y), moveSprite))
                    warterErrCode = 1;
                if (!CanWalk(new Point(cg.X - 1, cg.Y), moveSprite, checkAttaking))
                {
                    remainsStep = 2;
                    dx = 0;
                }
            }
            else if (px > 0.79f && dx > 0)
            {
                if (warterErrCode == 0 && !CanMoveWaterHint(new Point(cg.X + 1, cg.Y), moveSprite))
                    warterErrCode = 1;
                if (!CanWalk(new Point(cg.X + 1, cg.Y), moveSprite, checkAttaking))
                {
                    remainsStep = 2;
                    dx = 0;
                }
            }
            float py = cp.Y * .01f; py -= (int)py;
            if (py < 0.21f && dy < 0)
            {
                if (warterErrCode == 0 && !CanMoveWaterHint(new Point(cg.X, cg.Y - 1), moveSprite))
                    warterErrCode = 1;
                if (!CanWalk(new Point(cg.X, cg.Y - 1), moveSprite, checkAttaking))
                {
                    remainsStep = 2;
                    dy = 0;
                }
            }
            else if (py > 0.79f && dy > 0)
            {
                if (warterErrCode == 0 && !CanMoveWaterHint(new Point(cg.X, cg.Y + 1), moveSprite))
                    warterErrCode = 1;
                if (!CanWalk(new Point(cg.X, cg.Y + 1), moveSprite, checkAttaking))
                {
                    remainsStep = 2;
                    dy = 0;
                }
            }
            // With both axes blocked, the current point is returned. A water cause shows the hint
            // and holds it back for 1000 ms.
            if (dx == 0 && dy == 0)
            {
                if (1 == warterErrCode)
                {
                    this.mNextHintCantInWaterTime = Time.milliseconds + 1000;
                    Super.HintMainText("TransIntoWaterFailed", false, false);
                }
                return cp;
            }

            // 沿着行进方向搜索最远行走点
            float k = 1, kx = 0, ky = 0;
            int px0 = cg.X, py0 = cg.Y;
            bool kdx = false;
            // The walk steps one cell per iteration along the major axis, and k is the slope of
            // the minor axis per major unit. kx and ky are the line's point at the start cell's
            // entry edge: the low edge for positive steps, and the high edge minus one for
            // negative steps.
            if (Mathf.Abs(dx) >= Mathf.Abs(dy))
            {
                k = dy / dx;
                // From here dx and dy are scaled per-cell steps, using LOGIC_TICK_CHECK_MILL as
                // the cell width, and only their signs are read later.
                dx = dx > 0 ? LOGIC_TICK_CHECK_MILL : -LOGIC_TICK_CHECK_MILL;
                dy = dx * k;
                kdx = true;
                kx = cg.X * LOGIC_TICK_CHECK_MILL + ((dx > 0) ? 0 : (LOGIC_TICK_CHECK_MILL - 1));
                ky = cp.Y - (cp.X - kx) * k;
            }
            else
            {
                k = dx / dy;
                dy = dy > 0 ? LOGIC_TICK_CHECK_MILL : -LOGIC_TICK_CHECK_MILL;
                dx = dy * k;
                ky = cg.Y * LOGIC_TICK_CHECK_MILL + ((dy > 0) ? 0 : (LOGIC_TICK_CHECK_MILL - 1));
                kx = cp.X - (cp.Y - ky) * k;
            }

            int x = cp.X, y = cp.Y;
            // Each candidate point is set before its cell is checked, a tenth of a cell back from
            // the edge being crossed. A break therefore leaves the result just short of the
            // blocked cell.
            for (int i = 1; i <= remainsStep; ++i)
            {
                int tgx = (int)((kx + i * dx) * .01f);
                int tgy = (int)((ky + i * dy) * .01f);

                if (kdx)
                {
                    // When the minor axis enters a new row, the cell in the old column and the new
                    // row is checked first, so a diagonal step cannot cut a blocked corner.
                    if (tgy != py0)
                    {
                        y = tgy * LOGIC_TICK_CHECK_MILL + ((dy > 0) ? (-LOGIC_TICK_CHECK_MILL / 10) : (LOGIC_TICK_CHECK_MILL + LOGIC_TICK_CHECK_MILL / 10));
                        x = (int)(kx + (y - ky) / k);
                        var wg = new Point(px0, tgy);
                        // Water is checked only on the first step, so the hint reflects the cell
                        // right next to the sprite.
                        if (i == 1 && warterErrCode == 0 && !CanMoveWaterHint(wg, moveSprite))
                            warterErrCode = 1;
                        if (!CanWalk(wg, moveSprite, checkAttaking))
                        {
                            break;
                        }
                    }

                    x = tgx * LOGIC_TICK_CHECK_MILL + ((dx > 0) ? (-LOGIC_TICK_CHECK_MILL / 10) : (LOGIC_TICK_CHECK_MILL + LOGIC_TICK_CHECK_MILL / 10));
                    y = (int)(ky + (x - kx) * k);
                    var wg2 = new Point(tgx, tgy);
                    if (i == 1 && warterErrCode == 0 && !CanMoveWaterHint(wg2, moveSprite))
                        warterErrCode = 1;
                    if (!CanWalk(wg2, moveSprite, checkAttaking))
                    {
                        break;
                    }
                }
                else
                {
                    // Same corner check with the axes swapped: a new column is tested in the old
                    // row before the diagonal cell.
                    if (tgx != px0)
                    {
                        x = tgx * LOGIC_TICK_CHECK_MILL + ((dx > 0) ? (-LOGIC_TICK_CHECK_MILL / 10) : (LOGIC_TICK_CHECK_MILL + LOGIC_TICK_CHECK_MILL / 10));
                        y = (int)(ky + (x - kx) / k);
                        var wg = new Point(tgx, py0);
                        if (i == 1 && warterErrCode == 0 && !CanMoveWaterHint(wg, moveSprite))
                            warterErrCode = 1;
                        if (!CanWalk(wg, moveSprite, checkAttaking))
                        {
                            break;
                        }
                    }

                    y = tgy * LOGIC_TICK_CHECK_MILL + ((dy > 0) ? (-LOGIC_TICK_CHECK_MILL / 10) : (LOGIC_TICK_CHECK_MILL + LOGIC_TICK_CHECK_MILL / 10));
                    x = (int)(kx + (y - ky) * k);
                    var wg2 = new Point(tgx, tgy);
                    if (i == 1 && warterErrCode == 0 && !CanMoveWaterHint(wg2, moveSprite))
                        warterErrCode = 1;
                    if (!CanWalk(new Point(tgx, tgy), moveSprite, checkAttaking))
                    {
                        break;
                    }
                }

                // Stored so the next step can tell whether the minor axis crossed into a new cell.
                px0 = tgx;
                py0 = tgy;
            }
            // A water block found during the walk shows the hint and holds it back for 500 ms.
            if (warterErrCode == 1)
            {
                this.mNextHintCantInWaterTime = Time.milliseconds + 500;
                Super.HintMainText("TransIntoWaterFailed", false, false);
            }

            // 不让反方向上的坐标被选中
            if (dx > 0)
            {
                if (x < cp.X)
                    return cp;
            }
            else if (dx < 0)
            {
                if (x > cp.X)
                    return cp;
            }
            else if (dy > 0)
            {
                if (y < cp.Y)
                    return cp;
            }
            else if (dy < 0)
            {
                if (y > cp.Y)
                    return cp;
            }
            return new Point(x, y);
        }

        /// <summary>
        /// Marks the sprite as in ground movement and starts the 2D move. Moving skills keep their
        /// cast through EMoveType.MoveAndMagic.
        /// </summary>
        public void StartStraightMove(GSprite sprite, Point toTarget)
        {
            sprite.Action = GActions.GroundSubState;

            // 施放移动技
            var roleSpr = sprite as RoleSpriteBase;
            // IsCasting also needs Animation to be present, because the MoveAndMagic branch plays
            // a lower-body blend on it.
            bool IsCasting = roleSpr != null && roleSpr.Action == GActions.Magic && roleSpr.Animation;
            if(IsCasting&&roleSpr.SkillMoveType== GSkillMoveType.MoveAndMagic)
            {
                sprite.StartMove2D(toTarget, 0, EMoveType.MoveAndMagic);
                Vector3 worldDir = roleSpr.Motor2D.WorldMoveDir;
                Quaternion spriteRotation = sprite.Rotation;
                // Brings the world move direction into the sprite's own frame, so the blend shows
                // the leg direction relative to the facing.
                Vector3 localDir = Quaternion.Inverse(ref spriteRotation) * worldDir;
                // The larger local component is scaled to ±1, and both are mapped from -1..1 to
                // 0..100. For example, (0.5, 0.25) gives dx 1 and dy 0.5, which plays the blend at
                // (100, 75).
                if(Mathf.Abs(localDir.x)>= Mathf.Abs(localDir.y))
                {
                    float dx = localDir.x > 0 ? 1 : -1;
                    float dy = localDir.y * (dx / localDir.x);
                    sprite.Animation.PlayBlendSpaceLower(dx * 50 + 50, dy * 50 + 50, -1);
                }
                else
                {
                    float dy = localDir.y > 0 ? 1 : -1;
                    float dx = localDir.x * (dy / localDir.y);
                    sprite.Animation.PlayBlendSpaceLower(dx * 50 + 50, dy * 50 + 50, -1);
                }
            }
            else if (IsCasting && roleSpr.SkillMoveType == GSkillMoveType.MoveAndNoRotate)// 孙悟空的技能没有转身判定
            {
                sprite.StartMove2D(toTarget, 0, EMoveType.MoveAndMagic);
            }
            else
            {
                sprite.StartMove2D(toTarget);
            }
        }

        /// <summary>
        /// 更新玩家选中对象
        /// </summary>
        private void Private_UpdateSelectedObject()
        {
            // Clicks are ignored with no leader, during a map change, behind a closed camera, in
            // an NPC dialog, in a sequence, in the named-task state, in screenshot mode, and when
            // NewLifeV is 0 or less.
            if (this.Leader == null || !EnableChangMap)
                return;

            if (CameraManager.Instance.IsMainCameraClose)
                return;
            if (GameFramework.GameInstance.LocalData.IsOpenNpcDialog)
                return;
            if (GameFramework.GameInstance.LocalData.IsPlayingSequence)
                return;
            if (NamedTask.IsInNameTaskState() == true) // 特殊阶段不响应其他点击事件
                return;

            // 截屏模式
            bool inScreenShot = (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ScreenShotModule", "GetIsInScreenShot");
            if (inScreenShot)
                return;

            if (AldaRix.GameFramework.Global.Data.roleData.NewLifeV <= 0)
                return;
            
			// 判定对象是否被点击

            {
				this.UpdateClickEvent();
				// The method goes on only when mClick is set after UpdateClickEvent. The ray is
				// built from mStartPressPos, not from the current pointer.
				if (!mClick)
					return;

                Vector3 rayOrigin, rayDir;
                Input.WorldMousePosToRay_Execute(this.mStartPressPos, out rayOrigin, out rayDir);
                // The ray hits only the Sprite layer, up to a length of 100000.
                RayCastHit[] rayCastHits = Physics.RayCastAll(rayOrigin, rayDir, 100000f, 1 << LayerMask.Sprite);
                // A click that hits nothing clears the manual selection and closes the list.
                if (rayCastHits == null || rayCastHits.Length <= 0)
                {
                    XiaLaView.CloseOtherItems();
                    this.ManualSelectedSprite = null;
                    return;
                }

                List<long> roleIDs = new List<long>();
                long spriteRoleID = 0;
                GSpriteTypes spriteType = GSpriteTypes.None;
                // When GetShowList fails, the current selection is kept.
                if (!GetShowList(rayCastHits, out spriteRoleID, out spriteType, out roleIDs))
                    return;

                // A monster hit wins over the list. A single list entry is clicked directly, and
                // several entries open the list for the player to choose.
                if (spriteType == GSpriteTypes.Monster)
                {
                    // 优先点击怪物、玩家，下拉框可能有地图传送点、物品等
                    ClickSceneSprite(spriteRoleID);
                }
                else if (roleIDs.Count == 1)
                {
                    // 只有下拉框一项才直接点击，否则弹出下拉框
                    ClickSceneSprite(roleIDs[0]);
                }
                else
                {
                    XiaLaView.ShowOtherItems(roleIDs);
                }
            }
        }

        public void ClickSceneSprite(long roleID)
        {
            ISceneObject sprite = null;
            sprite = ObjectsManager.FindObject(roleID);

            GSprite touchedSprite = sprite as GSprite;

            // A hit that is not a GSprite can only be a teleport. It fires within 600 of the
            // leader, otherwise the leader auto-paths to it. Both need the teleport to be shown
            // and the leader alive.
            if (touchedSprite == null)
            {
                GTeleport teleport = sprite as GTeleport;
                if (teleport != null && teleport.IsRealShow && Leader.VLife > 0)
                {
                    if (AldaRix.Grid.Point.Distance(teleport.Coordinate, Leader.Coordinate) < 600)
                    {
                        ExcuteTeleport(teleport);
                    }
                    else
                    {
                        // 点击地图传送点自动寻路
                        GameInstance.Game.GameScene.AutoFindRoad(GameFramework.Global.Data.roleData.MapCode, teleport.Coordinate);
                        GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(Leader.RootTrans.position, teleport.Coordinate, false);
                    }
                }
                return;
            }

            if (touchedSprite == Leader) // 空点引起自动选中
                return;

            if (GSpriteTypes.Monster == touchedSprite.SpriteType || GSpriteTypes.Other == touchedSprite.SpriteType)
            {
                if (touchedSprite.HideState)
                    return;

                {
                    MonsterSprite sp = touchedSprite as MonsterSprite;
                    // A gathering monster is gathered when it is within 250 of the leader;
                    // otherwise the leader paths to it with the gather action. Both ways clear the
                    // auto and manual targets.
                    if (sp != null && (MonsterTypes.CaiJi == sp.MonsterType || MonsterTypes.CaiJiByTime == sp.MonsterType))
                    {
						if (AldaRix.Grid.MovingUtils.InCircle(Leader.Coordinate, sp.Coordinate, 250))
                        {
                            if (LeftButtonClickOnSprite != null)
                            {
                                ChangeDirection(Leader, new Point(sp.Coordinate.X, sp.Coordinate.Y));
                                LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs { RoleID = sp.RoleID, SpriteType = sp.SpriteType, ShowDlg = false, ExtensionID = sp.ExtensionID });
                            }
                        }
                        else
                        {
							var cajiMon = AldaRix.GameLogic.CaiJiManager.Instance.GetInstance<AldaRix.GameLogic.CaiJiMonster> ();
							if (cajiMon != null) {
								cajiMon.ClickMonster (sp.ExtensionID);
							}
                            AutoFindRoad(GameFramework.Global.Data.roleData.MapCode, touchedSprite.Coordinate, 
                                new DistOffsetPathModifier(LOGIC_TICK_CHECK_MILL), ExtActionTypes.EXTACTION_CAIJI);
                        }
                        AutoTargetSprite = null;
                        ManualSelectedSprite = null;
                    }
                    else
                    {
                        if (LeftButtonClickOnSprite != null)
                        {
                            if (sp == null || sp.monsterVo.CanSelectMonster(sp))
                            {
                                // 怪物选中范围限制
                                var maxSearchDis = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetIntData("SearchRange");
                                var offset = touchedSprite.Coordinate - Leader.Coordinate;
                                var dist2 = offset.X * offset.X + offset.Y * offset.Y;
                                // Distances are compared squared to avoid a square root. For
                                // example, SearchRange 1000 and offset (600, 800) give 1000000 ≥
                                // 1000000, so the monster is selected. The notification below
                                // fires even when the monster is out of range.
                                if (maxSearchDis * maxSearchDis >= dist2)
                                {
                                    ManualSelectedSprite = touchedSprite;
                                    // In MoWang PK mode a manual pick clears the selected monster
                                    // list and MoWangRoleID.
                                    if (Leader.PKMode == GPKModes.MoWang)
                                    {
                                        SelectedMonsterSpriteList.Clear();
                                        MoWangRoleID = 0;
                                    }
                                }
                            }
                            LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs { RoleID = touchedSprite.RoleID, SpriteType = touchedSprite.SpriteType, ShowDlg = false, ExtensionID = touchedSprite.ExtensionID }); // 主界面显示选中目标
                        }
                    }
				}
            }
            else if (GSpriteTypes.NPC == touchedSprite.SpriteType)
            {
                // NPC clicks are ignored while the guide module is open.
                if (GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GameGuideModule>().IsOpened)
                    return;

				ManualSelectedSprite = null;
				NpcSprite npcSp = touchedSprite as NpcSprite;
                NPCInfoVO npcVo = GameLogic.FlatBufferVO<NPCInfoVO>.Instance.GetData(touchedSprite.ExtensionID);
                Point coord = npcSp.Coordinate;
                if (npcVo.IsGatherNPC)
                {
                    // In the air on a map that allows flying, the leader paths to the gather NPC
                    // without landing.
                    if (!Leader.RoleAction.IsOnGround && SettingMapVO.CanFly())
                    {
                        AutoFindRoad(GameFramework.Global.Data.roleData.MapCode, coord, 
                            new DistOffsetPathModifier(LOGIC_TICK_CHECK_MILL), ExtActionTypes.EXTACTION_CAIJI);
                    }
                    else
                    {
                        // Being in the same grid cell as the NPC counts as arrived, so the
                        // interaction happens at once instead of pathing.
                        if (CurrentMapData.CentiMeter2Grid(coord) == CurrentMapData.CentiMeter2Grid(Leader.Coordinate))
                        {
                            if (LeftButtonClickOnSprite != null)
                            {
                                LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs { RoleID = touchedSprite.RoleID, SpriteType = touchedSprite.SpriteType, ShowDlg = false, ExtensionID = touchedSprite.ExtensionID });
                                ChangeDirection(Leader, new Point(touchedSprite.Coordinate.X, touchedSprite.Coordinate.Y));
                            }
                        }
                        else
                        {
							var cajiNPC = AldaRix.GameLogic.CaiJiManager.Instance.GetInstance<AldaRix.GameLogic.CaiJiNPC> ();
							if (cajiNPC != null) {
								cajiNPC.ClickSceneNPC (touchedSprite.RoleID);
							}
							AutoFindRoad(GameFramework.Global.Data.roleData.MapCode, touchedSprite.Coordinate, 
                                new DistOffsetPathModifier(LOGIC_TICK_CHECK_MILL), ExtActionTypes.EXTACTION_CAIJI);
                        }
                    }
                }
                else if (npcSp.NPCCreateType == NPCCreateTypes.TaskGuideFake)
                {
                    var talkWords = npcVo.Talk;
                    // A fake guide NPC only shows a chat bubble with its Talk text. Nothing is
                    // shown when the text is empty.
                    if (talkWords != "")
                    {
                        SpriteBubbleManager.ShowBubbleChat(npcSp, npcVo.Talk, 2000);
                    }
                }
                else
                {
                    if (GameFramework.GameInstance.LocalData.TransferTargetNpcID != 0)
                    {
                        GameFramework.GameInstance.LocalData.TransferTargetNpcID = 0;
                    }

                    // isRunClickNpcLogic is set before every later branch, including the one that
                    // paths to the NPC.
                    GameFramework.GameInstance.LocalData.isRunClickNpcLogic = true;
                    if (CurrentMapData.CentiMeter2Grid(coord) == CurrentMapData.CentiMeter2Grid(Leader.Coordinate))
                    {
                        if (!Leader.RoleAction.IsOnGround)
                        {
                            // In the air, the dialog notification is passed as the callback of
                            // ToggleFlyState(false, ...) rather than sent directly.
                            Leader.ToggleFlyState(false, ()=> {
                                if (LeftButtonClickOnSprite != null) LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs { RoleID = touchedSprite.RoleID, SpriteType = GSpriteTypes.NPC, ShowDlg = true, ExtensionID = touchedSprite.ExtensionID });
                            });
                        }
                        else
                        {
                            if (LeftButtonClickOnSprite != null) LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs { RoleID = touchedSprite.RoleID, SpriteType = GSpriteTypes.NPC, ShowDlg = true, ExtensionID = touchedSprite.ExtensionID });
                        }
                    }
                    else if(npcSp.IsClickAble())
                    {
                        // TargetExtensionID is the RoleID minus a fixed offset. TaskTargetNpcID
                        // stays with the path, so the dialog opens for this NPC when the path
                        // ends.
                        GameFramework.GameInstance.LocalData.TargetExtensionID = (int)(touchedSprite.RoleID - 2130706432L);
                        GameFramework.GameInstance.LocalData.TaskTargetNpcID = npcVo.ID; // 主要用于二次寻路(寻路结束开启对话框时目标变化)

                        // ToNpcPathModifier receives the NPC's own map code and id, while the path
                        // starts on the role's current map.
                        AutoFindRoad(GameFramework.Global.Data.roleData.MapCode, coord, new ToNpcPathModifier(npcVo.MapCode, npcVo.ID), ExtActionTypes.EXTACTION_NPCDLG);
                        GameFramework.GameInstance.Game.GameScene.SelectTargetNpcSprite = npcSp;
                    }
                }
            }
        }
    }
}
