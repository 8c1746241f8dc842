/*
 * Drives a top-down camera with a fixed pitch; the player turns its yaw by dragging and changes
 * its distance by pinching, and it can auto-follow its target. Update reads gestures only when
 * there is a target or focus point and neither a camera switch nor scene input blocking is active.
 * It then runs auto-follow and rewrites the rotation only on frames where an angle changed. Any
 * manual rotate or zoom turns auto-follow off until SetAutoFollowTarget turns it back on. Push
 * offsets for FOV and distance sit on top of the base values, so the player's own zoom survives a
 * push.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameLogic;
    using ZalbeRia;


    /// <summary>
    /// 固定视角俯视摄像机
    /// </summary>
    public class FixedTopDownCamController : TargetCameraController, IPushableCameraController
    {
        /// <summary>
        /// 取出当前俯仰角
        /// </summary>
        public override float PitchAngle
        {
            get { return mPitchAngle; }
            // Assignments through this property are ignored, so callers cannot move the pitch away
            // from the constructor's value.
            set {}
        }

        public override float CurFOV
        {
            // Reported and applied FOV include the push offset, while the setter stores only the
            // base.
            get { return mCurFOV + PushFOV; }
            set { mCurFOV = value; mPOV.fov = mCurFOV + PushFOV; }
        }

        public override float Distance
        {
            // Base plus push, clamped to the fixed range: with base 12, push 5 and a maximum of 15
            // this returns 15, while BaseDistance still returns 12.
            get { return Mathf.Clamp(mDistance + PushDistance, CameraConst.FixedMinDistance, CameraConst.FixedMaxDistance); }
            set { mDistance = value; }
        }

        public float PushFOV
        {
            get { return mPushFOV; }
            set { mPushFOV = value; mPOV.fov = mCurFOV + PushFOV; }
        }

        public float BaseDistance
        {
            get { return mDistance; }
        }

        public float PushDistance { get; set; }

        public FixedTopDownCamController()
        {
            mPitchAngle = CameraConst.DefaultFixedPitchAngle;
            mDistance = CameraConst.DefaultFixedDistance;
            mCurFOV = CameraConst.DefaultFixedFOV;
            mTargetFOV = CameraConst.DefaultFixedFOV;
            mPOV.fov = CameraConst.DefaultFixedFOV;
            // Rotation is set up front because Update writes it only after an angle changes.
            mPOV.rotation = Quaternion.Euler(new Vector3(0f, CameraConst.DefaultFixedPitchAngle, mYawAngle));
        }

        public override void Update()
        {
            base.Update();

            if (!mTarget && mFocusPoint == Vector3.zero) return;
            // 场景是否禁止手势
            if(CameraManager.Instance.IsSwitching || GameFramework.GameInstance.Game.GameScene.DisableInput) return;

            // Reset each frame; set again by OnRotate or by a successful auto-follow step.
            mViewAngleChange = false;

            GestureDetector detector = CameraManager.Instance.GestureDetector;
            if (detector.DetectRotate) OnRotate(detector.DeltaPos);
            if (detector.DetectZoom) OnZoom(detector.DeltaZoom);

            UpdateAutoFollow();

            if (mViewAngleChange) mPOV.rotation = Quaternion.Euler(new Vector3(0f, mPitchAngle, mYawAngle));
        }

        public void OnRotate(Vector2 delta)
        {
            // Drag speed comes from the player's settings, so the gesture is dropped until role
            // data and settings are loaded.
            if ( !(AldaRix.GameFramework.Global.Data != null && AldaRix.GameFramework.Global.Data.roleData != null))
                return;
            if (AldaRix.GameFramework.Global.Data.roleData.sysSettingData == null)
                return;
            // Yaw is wrapped once into 0..360 after each step: 350 plus a 20 degree drag gives
            // 370, which is stored as 10.
            mYawAngle += delta.x * CameraConst.YawSpeed * AldaRix.GameFramework.Global.Data.roleData.sysSettingData.DragScreenSpeed;

            // Y角度Z轴
            if (mYawAngle > 360f) mYawAngle -= 360f;
            else if (mYawAngle < 0) mYawAngle += 360f;

            mViewAngleChange = true;

            m_bAutoFollowing = false;
        }

        public void OnZoom(float zoom)
        {
            mDistance -= zoom * CameraConst.ZoomSpeed;
            mDistance = Mathf.Clamp(mDistance, CameraConst.FixedMinDistance, CameraConst.FixedMaxDistance);

            m_bAutoFollowing = false;
        }

        public void UpdateAutoFollow()
        {
            if (m_bAutoFollowing && mTarget != null)
            {
                // 开启摇杆时优先级较高
                JoystickModule joystickLogic = GameFramework.GameInstance.Game.GameUI.joyStickLogic;
                if (joystickLogic != null)
                {
                    // A non-zero thumb direction skips following for this frame only, and
                    // m_bAutoFollowing stays set.
                    Vector2 vJoystickDir = joystickLogic.ThumbDir;
                    if (vJoystickDir != Vector2.zero)
                    {
                        return;
                    }
                }

                if (OnAutoFollow())
                {
                    mViewAngleChange = true;
                }
            }
        }

        public override void SetAutoFollowTarget(bool bAutoFollow)
        {
            m_bAutoFollowing = bAutoFollow;
        }

        private float mPushFOV;
        private bool mViewAngleChange = false;
        private bool m_bAutoFollowing = false;
    }
}
