/*
 * Camera controller for interactions that only applies drag and pinch gestures on top of the base
 * TargetCameraController. Each Update returns early while the camera manager is switching, then
 * rotates or zooms. It rebuilds the POV rotation only in frames where a rotation happened. In 3D
 * mode the pitch follows the drag within clamps; otherwise the pitch is pinned to
 * DefaultFixedPitchAngle and only the yaw moves.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 仅用于交互时进行俯仰角调整的控制器
    /// </summary>
    public class InterActionCameraController : TargetCameraController
    {
        public override bool AvoidJoystick
        {
            get { return false; }
        }

        private bool mViewAngleChange = false;

        public InterActionCameraController()
            : base()
        {
        }

        public override void Update()
        {
            base.Update();

            if (CameraManager.Instance.IsSwitching)
                return;

            // Reset each frame. Only OnRotate sets it, so a zoom alone does not rewrite the
            // rotation.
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
            bool bUse3d = CameraManager.Instance.Use3DCamera;

            if (bUse3d)
            {
                // 俯仰角
                mPitchAngle -= delta.y * CameraConst.PitchSpeed * speed;
                mPitchAngle = Mathf.Clamp(mPitchAngle, CameraConst.MaxPitchAngle, CameraConst.MinPitchAngle);
            }
            else
            {
                mPitchAngle = CameraConst.DefaultFixedPitchAngle;
            }
            // Yaw wraps by one 360 step, e.g. 355 plus a 10-degree drag becomes 5.
            mYawAngle += delta.x * CameraConst.YawSpeed*speed;
            if (mYawAngle > 360)
                mYawAngle -= 360;
            else if (mYawAngle < 0)
                mYawAngle += 360;

            mViewAngleChange = true;
        }

        public void OnZoom(float zoom)
        {
            // A positive zoom moves the camera closer. The limits differ between 3D and fixed
            // camera modes.
            mDistance -= zoom * CameraConst.ZoomSpeed;
            bool bUse3d = CameraManager.Instance.Use3DCamera;
            mDistance = Mathf.Clamp(mDistance,
                bUse3d ? CameraConst.MinDistance : CameraConst.FixedMinDistance,
                bUse3d ? CameraConst.MaxDistance : CameraConst.FixedMaxDistance);
        }
    }
}
