/*
 * Camera controller for photo mode. In State 0 it orbits a cached target: each frame the focus
 * point follows CacheTarget plus TranslateOffset, and drags change pitch and yaw. In any other
 * State, drags pan the focus point instead. Pans are refused at air walls or above the map's fly
 * height and are kept off ground and obstacles by raycasts. InitTargetdata moves Target into
 * CacheTarget, and SetMoveState records the pan offset when returning to State 0.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class PhotoRotateCamController : TargetCameraController, IPushableCameraController
    {
        /// <summary>
        /// Cleared whenever the user rotates or zooms.
        /// </summary>
        public bool m_bAutoFollowing;
        /// <summary>
        /// Focus point minus the cached target position. It keeps a pan when State 0 resumes
        /// following.
        /// </summary>
        public Vector3 TranslateOffset = Vector3.zero;
        private float mPushFOV;
        private Transform CacheTarget;

        /// <summary>
        /// The getter adds PushFOV; the setter stores the base value and applies base plus push.
        /// Example: set 45 with push 5 gives fov 50, and the getter reads 50.
        /// </summary>
        public override float CurFOV
        {
            get { return mCurFOV + PushFOV; }
            set
            {
                mCurFOV = value;
                mPOV.fov = mCurFOV + PushFOV;
            }
        }

        /// <summary>
        /// Distance of Camera To Focus Point
        /// </summary>
        public override float Distance
        {
            // Only the returned value is clamped. Example: if mDistance plus PushDistance exceeds
            // MaxDistance, MaxDistance is returned and mDistance is unchanged.
            get { return Mathf.Clamp(mDistance + PushDistance, CameraConst.MinDistance, CameraConst.MaxDistance); }
            set { mDistance = value; }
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

        bool mViewAngleChange = false;
        int lastTipsTime = 0;


        /// <summary>
        /// 0 means orbit-and-follow; any other value means pan mode in OnRotate.
        /// </summary>
        private int State = 0;

        public PhotoRotateCamController()
        {
            mPitchAngle = CameraConst.DefaultFreePitchAngle;
            mDistance = CameraConst.DefaultFreeDistance;
            mCurFOV = CameraConst.DefaultFreeFOV;
            mTargetFOV = CameraConst.DefaultFreeFOV;

            mPOV.fov = CameraConst.DefaultFreeFOV;
            mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }

        public override void Update()
        {
            if (EnableLerpFOV)
            {
                if (mCurFOV != mTargetFOV)
                {
                    // Moves 5% of the remaining gap per frame and snaps once within 1. Example: 60
                    // toward 40 gives 59, then 58.05.
                    mCurFOV = Mathf.Lerp(mCurFOV, mTargetFOV, 0.05f);
                    if (Mathf.Abs(mCurFOV - mTargetFOV) < 1) mCurFOV = mTargetFOV;
                    mPOV.fov = CurFOV;
                }
            }
            else
            {
                mPOV.fov = mTargetFOV;
                // Goes through the setter, so the base FOV becomes the target and push is added on
                // top.
                CurFOV = mTargetFOV;
            }

            if (mCurYOffset != mYOffset)
            {
                mCurYOffset = Mathf.Lerp(mCurYOffset, mYOffset, 0.05f);
                if (Mathf.Abs(mCurYOffset - mYOffset) < 1) mCurYOffset = mYOffset;
            }

            // Only State 0 follows the target; in pan mode the focus point stays where OnRotate
            // left it.
            if (State == 0 && CacheTarget != null) mFocusPoint = CacheTarget.position + TranslateOffset;
            if (mTarget == null && mFocusPoint == Vector3.zero) return;
            // Gestures are ignored while the camera manager is switching or scene input is
            // disabled.
            if (CameraManager.Instance.IsSwitching || GameInstance.Game.GameScene.DisableInput) return;

            mViewAngleChange = false;
            GestureDetector gestureDetector = CameraManager.Instance.GestureDetector;

            if (gestureDetector.DetectRotate) OnRotate(gestureDetector.DeltaPos);
            if (gestureDetector.DetectZoom) OnZoom(gestureDetector.DeltaZoom);

            UpdateFocusPoint();

            // The rotation is rebuilt only when OnRotate changed the angles this frame.
            if (mViewAngleChange) mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }

        /// <summary>
        /// update focus point position with offset on target
        /// </summary>
        public void UpdateFocusPoint()
        {
            if (CacheTarget != null)
            {
                YOffset = GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.CalcSpecialFocusPercent(PitchAngle);
            }
            else
            {
                YOffset = 0;
            }
        }

        /// <summary>
        /// Does nothing unless role settings are loaded, because the drag speed comes from them.
        /// </summary>
        public void OnRotate(Vector2 delta)
        {
            if (Global.Data != null && Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null)
            {
                if (State == 0)
                {
                    float value = Global.Data.roleData.sysSettingData.DragScreenSpeed;
                    
                    mPitchAngle -= delta.y * CameraConst.PitchSpeed * value;
                    mPitchAngle = Mathf.Clamp(mPitchAngle, CameraConst.MaxPitchAngle, CameraConst.MinPitchAngle);

                    mYawAngle += delta.x * CameraConst.YawSpeed * value;
                    // Wraps yaw: 365 becomes 5, and -5 becomes 355.
                    if (mYawAngle > 360) mYawAngle -= 360;
                    else if (mYawAngle < 0) mYawAngle += 360;

                    mViewAngleChange = true;
                    CameraManager.Instance.IsFightCameraSwitchBack = false;
                    // A camera drag releases a held skill joystick.
                    if (SkillJoystick.IsPressJoystick) SkillJoystickManager.instance.DragSkillJoystickVector(-1, Vector2.zero);
                    m_bAutoFollowing = false;
                }
                else
                {
                    CameraManager.Instance.mDisableFocusPointHightLerpExtern = true;
                    // Screen X maps to local Y and screen Y to negative local Z. The factor
                    // distance/N + 1 makes far cameras pan faster. The step is then rotated into
                    // world space.
                    Vector3 rawMoveStep = new Vector3(0, delta.x, -delta.y) *
                                          (mDistance / CameraConst.Photo_CameraOffsetParam_N + 1) *
                                          CameraConst.Photo_CameraOffsetParam_K;
                    Vector3 movetoPos = mFocusPoint + mPOV.rotation * rawMoveStep;

                    // The air-wall grid uses cells of 100 units. Example: x -1250, y 730 gives
                    // cell (12, 7).
                    if (GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.IsAirWall((int) -movetoPos.x/100,
                        (int) movetoPos.y/100))
                    {
                        // Either way the move is refused, but the hint shows at most once per 1000
                        // ms.
                        if (Time.milliseconds - lastTipsTime < 1000) return;
                        lastTipsTime = Time.milliseconds;
                        Super.HintMainText("Photo_31");
                        return;
                    }
                    else if (movetoPos.z > GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.MaxFlyHeight)
                    {
                        if (Time.milliseconds - lastTipsTime < 1000) return;
                        lastTipsTime = Time.milliseconds;
                        Super.HintMainText("Photo_31");
                        return;
                    }
                    
                    Vector3 onGroundMoveStep = new Vector3(0, delta.x, 0);
                    RayCastHit hitinfo;
					
                    // Casts down from 200 above the target plus YOffset. A hit keeps the focus at
                    // least 50 above ground minus YOffset.
                    if (Physics.RayCast(out hitinfo, movetoPos + new Vector3(0, 0, YOffset + 200), Vector3.down, YOffset + 500, LayerMask.CameraLayerCollision))
                    {
                        mFocusPoint.z = Mathf.Max(hitinfo.point.z - YOffset + 50,movetoPos.z);
                    }
                    else
                    {
                        mFocusPoint.z = movetoPos.z;
                    }

                    // Casts sideways along the unrotated drag direction and stops 50 short of any
                    // obstacle hit.
                    if (Physics.RayCast(out hitinfo, mFocusPoint + new Vector3(0, 0, 10), onGroundMoveStep.normalized,  onGroundMoveStep.magnitude + 50, LayerMask.CameraLayerCollision))
                    {
                        Vector3 pointOffset = hitinfo.point - onGroundMoveStep.normalized * 50;
                        mFocusPoint.x = pointOffset.x;
                        mFocusPoint.y = pointOffset.y;
                    }
                    else
                    {
                        mFocusPoint.x = movetoPos.x;
                        mFocusPoint.y = movetoPos.y;
                    }
                    // Kept current so returning to State 0 preserves the pan.
                    TranslateOffset = mFocusPoint - (CacheTarget != null? CacheTarget.position:new Vector3(0,0,0));
                }
            }
        }

        public void OnZoom(float zoom)
        {
            // Clamped to the distance range and broadcast through the CamDistance event.
            mDistance -= zoom * CameraConst.ZoomSpeed;
            mDistance = Mathf.Clamp(mDistance, CameraConst.MinDistance, CameraConst.MaxDistance);
            UIEventCenter.Instance.Execute(EventType.CamDistance, new object[] { mDistance });
            CameraManager.Instance.IsFightCameraSwitchBack = false;
            m_bAutoFollowing = false;
        }

        /// <summary>
        /// Entering State 0 from another state recomputes TranslateOffset from the current focus
        /// point.
        /// </summary>
        public void SetMoveState(int InState)
        {
            if (State != InState)
            {
                if (InState == 0)
                {
                    TranslateOffset = mFocusPoint - (CacheTarget != null ? CacheTarget.position : new Vector3(0, 0, 0));
                }
            }
            State = InState;
        }

        /// <summary>
        /// Does nothing when Target is null. Otherwise Target is cleared, and the focus is driven
        /// from then on by Update's State 0 path.
        /// </summary>
        public void InitTargetdata()
        {
            if (Target != null)
            {
                FocusPoint = Target.position;
                TranslateOffset = ZalbeRia.Vector3.zero;
                CacheTarget = Target;
                Target = null;
            }
        }
    }
}
