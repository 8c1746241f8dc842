/*
 * Camera controller that layers push offsets over a target camera. The reported FOV is the base
 * plus PushFOV, and the reported distance is the base plus PushDistance, clamped to the camera
 * limits while the stored base stays unchanged. Each Update, after the base update, it applies
 * rotate and zoom gestures, runs auto-follow when that is enabled and ThumbDir is zero, and
 * rebuilds the view rotation only when an angle changed. A manual rotate or zoom turns auto-follow
 * off.
 */
namespace AldaRix.GameCore
{
    /// <summary>
    /// 自由镜头模式
    /// </summary>
    public class PreviewRoleCameraController : TargetCameraController, IPushableCameraController
    {
        /// <summary>
        /// Static thumbstick direction; any nonzero value skips auto-follow for that frame.
        /// </summary>
        public static ZalbeRia.Vector2 ThumbDir;
        private float mPushFOV;

        public override float CurFOV
        {
            get { return mCurFOV + PushFOV; }
            // The setter stores the base FOV but applies base plus PushFOV to the view, so the
            // push is never lost.
            set
            {
                mCurFOV = value;
                mPOV.fov = mCurFOV + PushFOV;
            }
        }

        public override float Distance
        {
            // For example, a base of 10 and a push of 5 would read as 12 if MaxDistance were 12,
            // while BaseDistance still reads 10.
            get { return ZalbeRia.Mathf.Clamp(mDistance + PushDistance, CameraConst.MinDistance, CameraConst.MaxDistance); }
            set
            {
                mDistance = value;
            }
        }

        public float PushFOV
        {
            get { return mPushFOV; }
            set
            {
                mPushFOV = value;
                mPOV.fov = mCurFOV + PushFOV;
            }
        }

        public float BaseDistance
        {
            get { return mDistance; }
        }

        public float PushDistance { get; set; }

        public bool CanZoom = true;
        //缩放变焦时回调
        public System.Action OnZoomInOut = null;

        private bool mViewAngleChange = false;

        public PreviewRoleCameraController()
        {
            mPitchAngle = CameraConst.DefaultFreePitchAngle;
            mDistance = CameraConst.DefaultFreeDistance;
            mCurFOV = CameraConst.DefaultFreeFOV;
            mTargetFOV = CameraConst.DefaultFreeFOV;
            mPOV.fov = CameraConst.DefaultFreeFOV;
            mPOV.rotation = ZalbeRia.Quaternion.Euler(new ZalbeRia.Vector3(0, mPitchAngle, mYawAngle));
        }

        public override void Update()
        {
            base.Update();

            // Gestures are ignored until there is a target or a nonzero focus point.
            if (!mTarget && mFocusPoint == ZalbeRia.Vector3.zero)
                return;

            mViewAngleChange = false;
            GestureDetector inputDetector = CameraManager.Instance.GestureDetector;
            if (inputDetector.DetectRotate)
                OnRotate(inputDetector.DeltaPos);

            if (inputDetector.DetectZoom)
                OnZoom(inputDetector.DeltaZoom);

            UpdateAutoFollow();
            if (mViewAngleChange)
                mPOV.rotation = ZalbeRia.Quaternion.Euler(new ZalbeRia.Vector3(0, mPitchAngle, mYawAngle));
        }

        public void OnRotate(ZalbeRia.Vector2 delta)
        {
            float delayPer = 1.0f;
            mPitchAngle -= delta.y * CameraConst.PitchSpeed * delayPer;
            mPitchAngle = ZalbeRia.Mathf.Clamp(mPitchAngle, CameraConst.MaxPitchAngle, CameraConst.MinPitchAngle);
            mYawAngle += delta.x * CameraConst.YawSpeed * delayPer;

            // Yaw wraps by a single turn; for example, 370 becomes 10 and -5 becomes 355.
            if (mYawAngle > 360.0f)
            {
                mYawAngle -= 360.0f;
            }
            else if (mYawAngle < 0.0f)
            {
                mYawAngle += 360.0f;
            }
            mViewAngleChange = true;
            // Manual rotation clears the fight camera switch-back flag and, while the skill
            // joystick is pressed, resets its drag with -1 and a zero vector.
            CameraManager.Instance.IsFightCameraSwitchBack = false;
            //显示摇杆的移动对于切换镜头需要还原搓招
            if (AldaRix.GameLogic.SkillJoystick.IsPressJoystick)
                AldaRix.GameLogic.SkillJoystickManager.instance.DragSkillJoystickVector(-1, ZalbeRia.Vector2.zero);
            m_bAutoFollowing = false;
        }

        public void OnZoom(float zoom)
        {
            if (!CanZoom)
                return;
            // A positive zoom moves the camera closer: distance drops by zoom times ZoomSpeed and
            // is then clamped to the limits.
            mDistance -= zoom * CameraConst.ZoomSpeed;
            mDistance = ZalbeRia.Mathf.Clamp(mDistance, CameraConst.MinDistance, CameraConst.MaxDistance);

            CameraManager.Instance.IsFightCameraSwitchBack = false;
            m_bAutoFollowing = false;

            if (OnZoomInOut != null)
            {
                OnZoomInOut();
            }
        }

        public bool m_bAutoFollowing;

        public void UpdateAutoFollow()
        {
            if (m_bAutoFollowing && mTarget != null)
            {
                //取消自动跟随
                ZalbeRia.Vector2 dir = ThumbDir;
                // Auto-follow stays enabled but does nothing while the thumbstick is pushed.
                if (dir != ZalbeRia.Vector2.zero)
                    return;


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
    }

}
