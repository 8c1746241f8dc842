/*
 * Camera for the NPC dialog screen. It ignores input during a camera switch, and a drag rotates
 * pitch and yaw with the same clamping and wrapping as the free camera. There is no zoom. The POV
 * rotation is written only on frames where a drag was applied.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    /// <summary>
    /// NPC对话界面相机控制器
    /// </summary>
    public class NPCTalkCameraController : TargetCameraController
    {
        public override bool AvoidJoystick
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 这个变量是用来降低计算量的，每帧更新摄像机的时候，如果设置过视角就进行赋值，如果没有，就不最终赋值摄像机的，毕竟摄像机一帧不动也是允许的
        /// </summary>
        bool mViewAngleChange = false;
        public bool IsCanRotateCamera = true;

        public NPCTalkCameraController()
        {
        }

        public override void Update()
        {
            base.Update();

            if ( CameraManager.Instance.IsSwitching ) { return; }
            mViewAngleChange = false;
            GestureDetector detector = CameraManager.Instance.GestureDetector;
            if ( detector.DetectRotate )
                OnRotate(detector.DeltaPos);

            if ( mViewAngleChange )
                mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }

        /// <summary>
        /// 在UI层处理拖动操作
        /// </summary>
        /// <param name="delta"></param>
        public void OnRotate(Vector2 delta)
        {
            // Dead zone: a squared length under 100 means any drag shorter than 10 units is
            // ignored.
            if (delta.sqrMagnitude < 100)
            {
                return;
            }

            if ( !IsCanRotateCamera ) { return; }

            // The drag speed is read without null checks, so the role settings must be loaded
            // whenever a large enough drag arrives.
            float dragSpeed = Global.Data.roleData.sysSettingData.DragScreenSpeed;
            mPitchAngle -= delta.y * CameraConst.PitchSpeed * dragSpeed;
            // 数值上的角度是下面小上面大
            mPitchAngle = Mathf.Clamp(mPitchAngle, CameraConst.MaxPitchAngle, CameraConst.MinPitchAngle);

            mYawAngle += delta.x * CameraConst.YawSpeed * dragSpeed;
            if ( mYawAngle > 360 )
                mYawAngle -= 360;
            else if ( mYawAngle < 0 )
                mYawAngle += 360;
            mViewAngleChange = true;
        }
    }
}
