/*
 * Camera controller that starts from fixed safe-region values for pitch, yaw, distance and FOV,
 * and adds the push offsets of IPushableCameraController. The effective FOV is the base FOV plus
 * PushFOV. The effective distance is the base distance plus PushDistance, clamped to the global
 * min and max. Gestures change only the base values. Update returns early when there is neither a
 * target nor a focus point, and while the camera is switching or scene input is disabled.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 用于进入安全
    /// </summary>
    public class SafeRegionInitCameraController : TargetCameraController, IPushableCameraController
    {
        private float mPushFOV;

        public override float CurFOV
        {
            get
            {
                // The getter adds the push offset, while the setter stores only the base value and
                // writes base plus push to the POV. Reading after setting therefore returns the
                // set value plus PushFOV.
                return mCurFOV + PushFOV;
            }
            set
            {
                mCurFOV = value;
                mPOV.fov = mCurFOV + PushFOV;
            }
        }

        public override float Distance
        {
            get
            {
                // E.g. a base of 10 with PushDistance 3 reads as 13, unless that falls outside
                // MinDistance..MaxDistance. The setter stores only the base value.
                return Mathf.Clamp(mDistance+PushDistance, CameraConst.MinDistance, CameraConst.MaxDistance);
            }
            set
            {
                mDistance = value;
            }
        }

        /// <summary>
        /// 视角偏移范围
        /// </summary>
        public float PushFOV
        {
            get
            {
                return mPushFOV;
            }
            set
            {
                // Writes the POV FOV at once, so a push takes effect without waiting for CurFOV to
                // be set.
                mPushFOV = value;
                mPOV.fov = mCurFOV + PushFOV;
            }
        }

        /// <summary>
        /// The distance without the push offset, unlike Distance.
        /// </summary>
        public float BaseDistance
        {
            get { return mDistance; }
        }

        /// <summary>
        /// 距离偏移范围
        /// </summary>
        public float PushDistance
        {
            get;
            set;
        }

        private bool mViewAngleChange = false;

        public SafeRegionInitCameraController():base()
        {
            /*摄像机的默认属性*/
            mPitchAngle = CameraConst.DefaultFreePitchAngle;
            mYawAngle = CameraConst.SafeRegionCameraAngle;
            mDistance = CameraConst.SafeRegionCameraDistance;
            mCurFOV = CameraConst.SafeRegionCameraFov;
            mTargetFOV = CameraConst.SafeRegionCameraFov;
            mPOV.fov = CameraConst.SafeRegionCameraFov;
            // The rotation is written directly here, so the camera faces the safe-region angle
            // before the first Update.
            mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }

        public override void Update()
        {
            base.Update();

            // Returns early when there is nothing to look at: no target and a focus point of
            // exactly zero.
            if (!mTarget && mFocusPoint == Vector3.zero)
            {
                return;
            }

            if (CameraManager.Instance.IsSwitching || GameInstance.Game.GameScene.DisableInput)
                return;

            mViewAngleChange = false;
            //进行手势检测，转视角，缩放视角
            GestureDetector gd = CameraManager.Instance.GestureDetector;
            if (gd.DetectRotate)
                OnRotate(gd.DeltaPos);
            if (gd.DetectZoom)
                OnZoom(gd.DeltaZoom);
            

            if (mViewAngleChange)
                mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }

        public void OnRotate(Vector2 delta)
        {
            float speed = Global.Data.roleData.sysSettingData.DragScreenSpeed;
            mPitchAngle -= delta.y * CameraConst.PitchSpeed * speed;
            mPitchAngle = Mathf.Clamp(mPitchAngle, CameraConst.MaxPitchAngle, CameraConst.MinPitchAngle);

            mYawAngle += delta.x * CameraConst.YawSpeed*speed;
            if (mYawAngle > 360)
                mYawAngle -= 360;
            else if (mYawAngle < 0)
                mYawAngle += 360;

            mViewAngleChange = true;
        }

        public void OnZoom(float zoom)
        {
            mDistance -= zoom * CameraConst.ZoomSpeed;
            // Zoom always clamps the base distance to the 3D limits, whichever camera mode is
            // active.
            mDistance = Mathf.Clamp(mDistance, CameraConst.MinDistance, CameraConst.MaxDistance);
        }
    }
}
