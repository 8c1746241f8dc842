/*
 * A free orbit camera driven by gestures. Each Update first runs the base FOV and offset easing.
 * It then stops early when there is neither a target nor a focus point, or during a camera switch
 * or input lock. Otherwise it applies rotate and zoom from CameraManager's GestureDetector, may
 * auto-follow behind the target, refreshes YOffset from the leader's body height, and writes the
 * POV rotation only when an angle changed this frame. PushFOV and PushDistance are offsets added
 * on top of the base FOV and distance.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
namespace AldaRix.GameCore
{
    /// <summary>
    /// 自由旋转视角, 暂且不做碰撞检测
    /// </summary>
    public class FreeRotateCamController : TargetCameraController, IPushableCameraController
    {
        /// <summary>
        /// The getter includes the push offset. The setter stores only the base value and writes
        /// the sum to the POV; because this property is virtual, the base Update's mPOV.fov =
        /// CurFOV includes the push as well.
        /// </summary>
        public override float CurFOV
        {
            get
            {
                return mCurFOV + mPushFOV;
            }
            set
            {
                mCurFOV = value;
                mPOV.fov = mCurFOV + mPushFOV;
            }
        }
        /// <summary>
        /// 这个函数返回的是最终效果距离,比如此时控制器距离是2000, 震动效果700, 最终效果距离是1300
        /// </summary>
        public override float Distance
        {
            get
            {
                // The sum is clamped to the CameraConst bounds, so a push cannot move the result
                // out of range, while mDistance itself is clamped only in OnZoom.
                return Mathf.Clamp(mDistance + PushDistance, CameraConst.MinDistance, CameraConst.MaxDistance);
            }
            set
            {
                mDistance = value;
            }
        }
        float mPushFOV = 0;
        /// <summary>
        /// 目标视野 = 当前视野 + 震动视野
        /// </summary>
        public float PushFOV
        {
            get
            {
                return mPushFOV;
            }
            set
            {
                // The POV FOV is updated immediately instead of waiting for the next Update.
                mPushFOV = value;
                mPOV.fov = mCurFOV + mPushFOV;
            }
        }
        /// <summary>
        /// 原本的摄像机距离
        /// </summary>
        public float BaseDistance
        {
            get
            {
                return mDistance;
            }
        }
        public float PushDistance
        {
            get;
            set;
        }
        /// <summary>
        /// 这个变量是用来降低计算量的，每帧更新摄像机的时候，如果设置过视角就进行赋值，如果没有，就不最终赋值摄像机的，毕竟摄像机一帧不动也是允许的
        /// </summary>
        bool mViewAngleChange = false;
        public FreeRotateCamController()
        {
            mPitchAngle = CameraConst.DefaultFreePitchAngle;
            mDistance = CameraConst.DefaultFreeDistance;
            mCurFOV = CameraConst.DefaultFreeFOV;
            mTargetFOV = CameraConst.DefaultFreeFOV;
            mPOV.fov = CameraConst.DefaultFreeFOV;
            // Pitch goes on the Euler y component and yaw on z, the same layout CalcPOVExplicit
            // uses.
            mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }
        public override void Update()
        {
            base.Update();
            // 在依附状态不响应操作
            if (!(mTarget) && mFocusPoint == Vector3.zero)
            {
                return;
            }
            // 在关扳的硬切换时不响应操作
            if ( CameraManager.Instance.IsSwitching || GameInstance.Game.GameScene.DisableInput ) { return; }
            // Reset each frame. Only OnRotate or a successful auto-follow set it; zoom does not,
            // because distance does not affect the rotation.
            mViewAngleChange = false;
            GestureDetector detector = CameraManager.Instance.GestureDetector;
            if ( detector.DetectRotate )
                OnRotate(detector.DeltaPos);
            if ( detector.DetectZoom )
                OnZoom(detector.DeltaZoom);
            UpdateAutoFollow();
            UpdateFocusPoint();
            if ( mViewAngleChange )
                mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }
        public void UpdateFocusPoint()
        {
            // The YOffset setter also writes mCurYOffset, so this height follows the pitch
            // directly, without the base class easing.
            if ( GameInstance.Game.GameScene.Leader != null )
                YOffset = GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.CalcSpecialFocusPercent(PitchAngle);
        }
        /// <summary>
        /// 在UI层处理拖动操作
        /// </summary>
        /// <param name="delta"></param>
        public void OnRotate(Vector2 delta)
        {
            // If the role settings are not loaded, the whole drag is ignored.
            if ( Global.Data != null && Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null )
            {
                float dragSpeed = Global.Data.roleData.sysSettingData.DragScreenSpeed;
                mPitchAngle -= delta.y * CameraConst.PitchSpeed * dragSpeed;
                // 数值上的角度是下面小上面大
                mPitchAngle = Mathf.Clamp(mPitchAngle, CameraConst.MaxPitchAngle, CameraConst.MinPitchAngle);
                mYawAngle += delta.x * CameraConst.YawSpeed * dragSpeed;
                // Wraps by a single step of 360. Example: yaw 350 plus a 20 degree drag gives 370,
                // which becomes 10.
                if ( mYawAngle > 360 )
                    mYawAngle -= 360;
                else if ( mYawAngle < 0 )
                    mYawAngle += 360;
                mViewAngleChange = true;
                // A manual drag cancels the fight camera switch-back and auto-follow. If the skill
                // joystick is held, it also re-sends a drag with -1 and a zero vector.
                CameraManager.Instance.IsFightCameraSwitchBack = false;
                if(SkillJoystick.IsPressJoystick)SkillJoystickManager.instance.DragSkillJoystickVector(-1, Vector2.zero);
                m_bAutoFollowing = false;
            }
        }

        /// <summary>
        /// 在UI层处理放缩操作
        /// </summary>
        /// <param name="zoom"></param>
        public void OnZoom(float zoom)
        {
            // A positive zoom moves the camera closer; the result is clamped to the CameraConst
            // distance bounds.
            mDistance -= zoom * CameraConst.ZoomSpeed;
            mDistance = Mathf.Clamp(mDistance, CameraConst.MinDistance, CameraConst.MaxDistance);
            CameraManager.Instance.IsFightCameraSwitchBack = false;

            m_bAutoFollowing = false;
        }
        public bool m_bAutoFollowing = false;
        /// <summary>
        /// 检测是否摇杆
        /// </summary>
        public void UpdateAutoFollow()
        {
            // Auto-follow needs a target and pauses while the joystick thumb is off centre. The
            // rotation is rewritten only when OnAutoFollow actually moves the yaw.
            if ( m_bAutoFollowing && mTarget != null )
            {
                // 判断是否角色移动或摇杆拖动
                JoystickModule joyStickLogic = GameInstance.Game.GameUI.joyStickLogic;
                if ( joyStickLogic != null )
                {
                    Vector2 dir = joyStickLogic.ThumbDir;
                    if ( dir != Vector2.zero )
                    {
                        return;
                    }
                }
                if ( OnAutoFollow() )
                    mViewAngleChange = true;
            }
        }

        /// <summary>
        /// Only stores the flag; UpdateAutoFollow reads it on the next frame.
        /// </summary>
        public override void SetAutoFollowTarget(bool bAutoFollow)
        {
            m_bAutoFollowing = bAutoFollow;
        }
    }
}
