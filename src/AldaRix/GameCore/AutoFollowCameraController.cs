/*
 * Keeps a battle camera facing its target each frame. Update applies pinch or wheel zoom and, when
 * the 3D camera is in use, recomputes the focus height. It then runs either the sprint easing or
 * the base auto-follow, and writes pitch and yaw into the camera rotation. Sprint easing moves yaw
 * toward the target's Z euler angle, then pitch toward the leader's root Y euler angle. Its turn
 * speed grows with the time since that axis began changing, is capped per sprint state and is
 * scaled by frame time. Setting SprintFollow resets both ramps and flags which axes start off
 * target.
 */
namespace AldaRix.GameCore
{
    using ZalbeRia;

    /////////////////////////////////////////////////////////////////////////
    ////            自动跟随摄像机控制器（战斗场景）                    ////
    /////////////////////////////////////////////////////////////////////////
    public class AutoFollowCameraController : TargetCameraController
    {
        // 飞行状态时是逐帧更新的
        // 冲刺瞄准是渐变的，需要记录时间
        public int mLastChangeYawAngleTime = 0;
        /// <summary>
        /// Each timer holds the millisecond time its axis began easing; 0 means the axis is on
        /// target, and the next change starts a fresh speed ramp.
        /// </summary>
        public int mLastChangePitchAngleTime = 0;
        /// <summary>
        /// Write-only switch. It always resets both ramps; when turned on with a target present, it
        /// flags each axis that is already off target so that axis's first step can start partway
        /// up the ramp.
        /// </summary>
        public bool SprintFollow
        {
            set
            {
                // 重置时间
                mLastChangeYawAngleTime = 0;
                mLastChangePitchAngleTime = 0;

                mSprintFollow = value;
                mFirstSprintYaw = false;
                mFirstSprintPitch = false;

                if(value && mTarget != null)
                {
                    if(mTarget.eulerAngles.z != mYawAngle)
                    {
                        mFirstSprintYaw = true;
                    }
            
                    if(GameFramework.GameInstance.Game.GameScene.Leader.RootTrans.eulerAngles.y != mPitchAngle)
                    {
                        mFirstSprintPitch = true;
                    }
                }
            }
        }

        public bool mSprintFollow = false;

        /// <summary>
        /// When false, the angles still ease internally (the follow call runs before this flag is
        /// tested) but are not written to mPOV.rotation.
        /// </summary>
        public bool canYawUpdate = true;    //< 是否允许竖直镜头更新

        /// <summary>
        /// Each flag is consumed by the first ramp start on its axis and cleared there, so only one
        /// ramp per SprintFollow activation gets the backdated start.
        /// </summary>
        public bool mFirstSprintYaw = false;
        public bool mFirstSprintPitch = false;


        public override void Update()
        {
            base.Update();

            // Without a target nothing below runs, zoom included.
            if (!mTarget) return;

            GestureDetector detector = CameraManager.Instance.GestureDetector;
            if (detector.DetectZoom) OnZoom(detector.DeltaZoom);

            if (CameraManager.Instance.Use3DCamera) UpdateFocusPoint();

            // The sprint path replaces the base auto-follow entirely; the rotation is rewritten
            // only on frames where an angle actually moved.
            if (mSprintFollow)
            {
                // 冲刺渐变算法
                if (OnSprintYawFollow() && canYawUpdate) mPOV.rotation = Quaternion.Euler(new Vector3(0f, mPitchAngle, mYawAngle));
            }
            else if (OnAutoFollow() && canYawUpdate)
            {
                mPOV.rotation = Quaternion.Euler(new Vector3(0f, mPitchAngle, mYawAngle));
            }
            

        }

        //  先yaw在pitch
        public bool OnSprintYawFollow()
        {
            float targetYaw = mTarget.eulerAngles.z; //摄像机绕Z轴旋转
            // Yaw already matches, so its ramp ends and the result depends only on whether pitch
            // moved.
            if (targetYaw == mYawAngle)
            {
                mLastChangeYawAngleTime = 0;
                if (OnSprintPitchFollow()) return true;
                else return false;
            }
            else
            {
                // A new yaw ramp. The first one after SprintFollow was enabled is backdated by
                // SprintMuzzleSpeed*1000/SprintCameraHorLerpSpeed milliseconds, so it begins at
                // the muzzle speed rather than zero: a muzzle speed of 90 with lerp speed 180
                // backdates by 500 ms, giving 500*0.001*180 = 90 on the first step.
                if (mLastChangeYawAngleTime == 0)
                {
                    if (mFirstSprintYaw)
                    {
                        mFirstSprintYaw = false;
                        // 根据加速度算一个时间出来
                        LeaderSprite role = GameFramework.GameInstance.Game.GameScene.Leader;
                        //最大速度=加速度*时间  => 时间=最大速度/加速度
                        mLastChangeYawAngleTime = Time.milliseconds - (FlyConst.SprintMuzzleSpeed[role.FlySprintState] * 1000) / FlyConst.SprintCameraHorLerpSpeed[role.FlySprintState];
                    }
                    else
                    {
                        mLastChangeYawAngleTime = Time.milliseconds;
                    }
                }
                LeaderSprite leader = GameFramework.GameInstance.Game.GameScene.Leader;
                // Speed rises linearly as elapsed seconds times the horizontal lerp rate, is
                // capped by SprintCameraHorMaxSpeed, then scaled by deltaTime into this frame's
                // step in degrees; e.g. 250 ms at rate 200 gives 50, and at deltaTime 0.02 a 1
                // degree step.
                float chaSpeed = (Time.milliseconds - mLastChangeYawAngleTime) * 0.001f * FlyConst.SprintCameraHorLerpSpeed[leader.FlySprintState];
                if (chaSpeed > FlyConst.SprintCameraHorMaxSpeed[leader.FlySprintState])
                    chaSpeed = FlyConst.SprintCameraHorMaxSpeed[leader.FlySprintState];

                chaSpeed *= Time.deltaTime;

                float destYaw = targetYaw;

                // 强制改变到 -180 到 180 之间
                if(targetYaw - mYawAngle >= 180f)
                {
                    mYawAngle += 360f;
                }
                else if(targetYaw - mYawAngle <= -180f)
                {
                    mYawAngle -= 360f;
                }

                float deltaYaw = targetYaw - mYawAngle;
                // 插值一定是找小角度的插值,转换到180到-180之间,直接减差距就好了（如果当前角度比目标角度大180度，例如大300则需要大于0）
                if((deltaYaw < 180f && deltaYaw > 0f) || deltaYaw <= -180)
                {
                    destYaw = mYawAngle + chaSpeed;
                    // 不能大于目标值
                    if(destYaw > targetYaw)
                    {
                        destYaw = targetYaw;
                    }
                }
                else
                {
                    destYaw = mYawAngle - chaSpeed;
                    // 不能小于目标值
                    if(destYaw < targetYaw)
                    {
                        destYaw = targetYaw;
                    }
                }
                mYawAngle = destYaw;
                // Pitch eases in the same frame, but its result is ignored because yaw already
                // moved.
                OnSprintPitchFollow();
                return true;
            }
        }

        /// <summary>
        /// Mirrors the yaw easing for pitch, with speed from the vertical lerp and cap tables. It
        /// returns false only when pitch already equals the target.
        /// </summary>
        public bool OnSprintPitchFollow()
        {
            LeaderSprite leader = GameFramework.GameInstance.Game.GameScene.Leader;
            float targetPitch = leader.RootTrans.eulerAngles.y;

            // 值相同就不再计算差值
            if(mPitchAngle == targetPitch)
            {
                mLastChangePitchAngleTime = 0;
                return false;
            }
            else
            {
                if(mLastChangePitchAngleTime == 0)
                {
                    if(mFirstSprintPitch)
                    {
                        mFirstSprintPitch = false;
                        // 根据加速度算一个时间出来
                        LeaderSprite role = GameFramework.GameInstance.Game.GameScene.Leader;
                        //最大速度=加速度*时间  => 时间=最大速度/加速度
                        mLastChangePitchAngleTime = Time.milliseconds - (FlyConst.SprintMuzzleSpeed[role.FlySprintState] * 1000) / FlyConst.SprintCameraHorLerpSpeed[role.FlySprintState];
                    }
                    else
                    {
                        mLastChangePitchAngleTime = Time.milliseconds;
                    }
                }

                float chaSpeed = (Time.milliseconds - mLastChangePitchAngleTime) * 0.001f * FlyConst.SprintCameraVerLerpSpeed[leader.FlySprintState];
                if (chaSpeed > FlyConst.SprintCameraVerMaxSpeed[leader.FlySprintState])
                    chaSpeed = FlyConst.SprintCameraVerMaxSpeed[leader.FlySprintState];

                chaSpeed *= Time.deltaTime;

                // Pitch 渐变
                float destPitch = targetPitch;

                // 强制改变到 -180 到 180 之间
                if(targetPitch - mPitchAngle >= 180f)
                {
                    mPitchAngle += 360f;
                }
                else if(targetPitch - mPitchAngle <= -180f)
                {
                    mPitchAngle -= 360f;
                }

                // 插值一定是找小角度的插值,转换到180到-180之间,直接减差距就好了（如果当前角度比目标角度大180度，例如大300则需要大于0）
                float deltaPitch = targetPitch - mPitchAngle;
                if((deltaPitch < 180f && deltaPitch > 0f) || deltaPitch <= -180)
                {
                    destPitch = mPitchAngle + chaSpeed;
                    // 不能大于目标值
                    if(destPitch > targetPitch)
                    {
                        destPitch = targetPitch;
                    }
                }
                else
                {
                    destPitch = mPitchAngle - chaSpeed;
                    // 不能小于目标值
                    if(destPitch < targetPitch)
                    {
                        destPitch = targetPitch;
                    }
                }
                mPitchAngle = destPitch;
                return true;
            }
        }

        /// <summary>
        /// Raises the look-at point by a fraction of the leader's body height, with the fraction
        /// taken from the current pitch.
        /// </summary>
        public void UpdateFocusPoint()
        {
            YOffset = GameFramework.GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.CalcSpecialFocusPercent(PitchAngle);
        }

        public void OnZoom(float zoom)
        {
            // A positive zoom (fingers spreading) moves the camera closer. The clamp range depends
            // on the camera mode, and only 3D-mode settings are saved.
            mDistance -= zoom * CameraConst.ZoomSpeed;
            bool isUse3DCamera = CameraManager.Instance.Use3DCamera;
            mDistance = Mathf.Clamp(mDistance,
                isUse3DCamera ? CameraConst.MinDistance : CameraConst.FixedMinDistance,
                isUse3DCamera ? CameraConst.MaxDistance : CameraConst.FixedMaxDistance);

            if (isUse3DCamera) CameraConst.SaveAutoFollowParams();
        }
    }
}
