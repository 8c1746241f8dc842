/*
 * Camera for the login screen. It orbits a fixed focus point, and a drag spins the role model
 * instead of the camera. Zoom changes the distance and derives YOffset from it. At or below
 * DefaultDistance, YOffset rises linearly from MinOffsetY (at DefaultDistance) to MaxOffsetY (at
 * MinDistance); farther out it stays at MinOffsetY. This formula is repeated in SetMaxoffsetY,
 * editor scrolling, SelectUpdate and OnZoom, and applies only while MinOffsetY differs from
 * MaxOffsetY.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.GameLogic;
namespace AldaRix.GameCore
{
    /// <summary>
    /// 登录的相机控制器
    /// </summary>
    public class LoginCameraController : TargetCameraController
    {
        /// <summary>
        /// 切换镜头时 主角
        /// </summary>
        public GameObject CurrentRole;
        public override bool AvoidJoystick
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Called after a gesture zoom while the two offsets differ. Editor wheel scrolling does
        /// not call it.
        /// </summary>
        public Action OnZoomInOut = null;

        public float MinViewAngle = -86f;
        public float MaxViewAngle = 0;
        public float DefaultDistance = 30;
        public float MinDistance = 30;
        public float MaxDistance = 600;

        public float ZoomSpeed = 1000;
        public float UpDownSpeed = 30;
        public float RotateSpeed = 60;
        public bool LockRotation = false;
        public bool LockZoom = false;

        public bool LookAtCamera = true;

        public bool LockRotationVerical = false;
        /// <summary>
        /// 这个变量是用来降低计算量的，每帧更新摄像机的时候，如果设置过视角就进行赋值，如果没有，就不最终赋值摄像机的，毕竟摄像机一帧不动也是允许的
        /// </summary>
        bool mViewAngleChange = false;
        public bool SelectUpdate = false;
        public LoginCameraController()
        {
            mPitchAngle = -26f;
            mYawAngle = -64f;
            mDistance = 600;
            YOffset = 100;
            TargetFOV = 45;
            CurFOV = 45;
            // Here yaw goes in the Euler y component and pitch in z, while Update writes pitch in
            // y and yaw in z.
            mPOV.rotation = Quaternion.Euler(new Vector3(0, mYawAngle, mPitchAngle));
        }
        /// <summary>
        /// cameraY becomes the pitch and cameraZ the yaw. It also sets the distance bounds and the
        /// offset range, and clears Target so the fixed point is used. The POV is placed
        /// immediately, with the offset added on the z axis. Only TargetFOV is set, so the base
        /// Update eases the current FOV toward it.
        /// </summary>
        public void SetDefaultValue(float cameraY, float cameraZ, float cameraFov, float cameraDefaultDistance, float cameraMinDistance, float cameraTargetOffsetY, float cameraMaxDistance, float cameraTargetOffsetYMax, Vector3 targetPos)
        {
            mPitchAngle = cameraY;
            mYawAngle = cameraZ;
            TargetFOV = cameraFov;
            mDistance = cameraDefaultDistance;
            DefaultDistance = cameraDefaultDistance;
            MinDistance = cameraMinDistance;
            MaxDistance = cameraMaxDistance;
            YOffset = cameraTargetOffsetY;
            MinOffsetY = cameraTargetOffsetY;
            MaxOffsetY = cameraTargetOffsetYMax;
            FocusPoint = targetPos;
            Target = null;
            CalcPOVExplicit(mYawAngle, mPitchAngle, mDistance, targetPos + new Vector3(0, 0, mYOffset));
        }
        public float MinOffsetY = 30;
        public float MaxOffsetY = 600;
        /// <summary>
        /// Ignores 0 and the value already stored, and stores value + 5. Example: value 200 gives
        /// MaxOffsetY 205. With Min 30, Default 300, MinDistance 30 and a distance of 165, the
        /// fraction is (300-165)/270 = 0.5, so YOffset = 30 + 0.5 × 175 = 117.5.
        /// </summary>
        public void SetMaxoffsetY(float value)
        {
            if (value != 0 && value != MaxOffsetY)
            {
                MaxOffsetY = value + 5;
                // 检测当前的distance 来更新 YOffset
                if (MinOffsetY != MaxOffsetY)
                {
                    if (mDistance <= DefaultDistance)
                    {
                        YOffset = (MinOffsetY + ((DefaultDistance - mDistance) / (DefaultDistance - MinDistance)) * (MaxOffsetY - MinOffsetY));
                    }
                    else
                    {
                        YOffset = MinOffsetY;
                    }
                }
            }
        }
        public override void Update()
        {
            base.Update();
            // Mouse wheel zoom runs only in the editor. It is scaled by 600 times
            // CameraConst.ZoomSpeed and does not call OnZoomInOut.
            if (ZalbeRia.Application.isEditor)
            {
                if (!LockZoom)
                {
                    float scroll = Input.GetAxis("Mouse ScrollWheel");
                    if (scroll != 0)
                    {
                        mDistance -= scroll * 600f * CameraConst.ZoomSpeed;
                        mDistance = Mathf.Clamp(mDistance, MinDistance, MaxDistance);
                        if (MinOffsetY != MaxOffsetY)
                        {
                            if (mDistance <= DefaultDistance)
                            {
                                YOffset = (MinOffsetY + ((DefaultDistance - mDistance) / (DefaultDistance - MinDistance)) * (MaxOffsetY - MinOffsetY));
                            }
                            else
                            {
                                YOffset = MinOffsetY;
                            }
                        }
                    }
                }
            }
            // When set, YOffset is recomputed every frame even without input, so it follows
            // distance changes made elsewhere.
            if (SelectUpdate)
            {
                if (MinOffsetY != MaxOffsetY)
                {
                    if (mDistance <= DefaultDistance)
                    {
                        YOffset = (MinOffsetY + ((DefaultDistance - mDistance) / (DefaultDistance - MinDistance)) * (MaxOffsetY - MinOffsetY));
                    }
                    else
                    {
                        YOffset = MinOffsetY;
                    }
                }
            }
            // The gesture handling follows the same pattern as the free camera. Here, though,
            // rotation never changes the camera angles, so the rotation is only rewritten from the
            // unchanged angles.
            mViewAngleChange = false;
            GestureDetector detector = CameraManager.Instance.GestureDetector;
            if (detector.DetectRotate)
                OnRotate(detector.DeltaPos);
            if (detector.DetectZoom)
                OnZoom(detector.DeltaZoom);
            if (mViewAngleChange)
                mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }

        /// <summary>
        /// Spins CurrentRole around its z axis by the horizontal drag; vertical drag is ignored.
        /// The flag is set even when no role is assigned.
        /// </summary>
        private void OnRotate(Vector2 delta)
        {
            if (!LockRotation)
            {
                if (CurrentRole)
                {
                    // 登录界面拖动时旋转角色
                    float spinAng = delta.x * CameraConst.GazeRotationSpeedScale;
                    Vector3 tEuler = CurrentRole.cachedTransform.eulerAngles;
                    float fAngle = tEuler.z;
                    fAngle -= spinAng;
                    CurrentRole.cachedTransform.rotation = Quaternion.Euler(tEuler.x, tEuler.y, fAngle);
                    // Passes the same spin to the gaze controller, so the role's gaze reacts to
                    // the drag.
                    if(LookAtCamera)
                    {
                        RoleGazeController.OnGazeDragHandle(CurrentRole, spinAng);
                    }
                }
                mViewAngleChange = true;
            }
        }

        /// <summary>
        /// Uses this controller's own distance bounds rather than the CameraConst bounds, and
        /// notifies OnZoomInOut only when the offsets differ.
        /// </summary>
        private void OnZoom(float zoom)
        {
            if (!LockZoom)
            {
                mDistance -= zoom * CameraConst.ZoomSpeed;
                mDistance = Mathf.Clamp(mDistance, MinDistance, MaxDistance);
                if (MinOffsetY != MaxOffsetY)
                {
                    if (mDistance <= DefaultDistance)
                    {
                        YOffset = (MinOffsetY + ((DefaultDistance - mDistance) / (DefaultDistance - MinDistance)) * (MaxOffsetY - MinOffsetY));
                    }
                    else
                    {
                        YOffset = MinOffsetY;
                    }

                    if (OnZoomInOut != null)
                    {
                        OnZoomInOut();
                    }
                }
            }
        }
    }
}
