/*
 * Keeps the camera yaw pointed from the followed target toward a monster transform, and eases the
 * pitch toward a fixed boss pitch. Each Update computes the target-to-monster angle in the XY
 * plane and lets CheckCameraState detect a touch that has just ended. It then either eases from
 * saved angles over CameraConst.SwitchLerpTime after a manual drag, eases after a large yaw gap,
 * or snaps the yaw straight to the angle. Outside the post-drag ease, rotate and zoom gestures are
 * applied. The POV rotation is rebuilt only in frames where an angle changed.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 专注怪物相机控制器
    /// </summary>
    public class FocusMonsterCameraController : TargetCameraController
    {
        public Transform MonsterTrans
        {
            get { return mMonsterTrans; }
            set { mMonsterTrans = value; }
        }
        /// <summary>
        /// Update resets this to false each frame and writes mPOV.rotation only when the lerp
        /// branches or OnRotate set it.
        /// </summary>
        public bool mViewAngleChange = false;

        public Transform mMonsterTrans;

        /// <summary>
        /// 是否是自动切换从而回正视角
        /// </summary>
        public bool mIsManual = false;

        /// <summary>
        /// 是否触摸开始了
        /// </summary>
        public bool mIsTouchStart = false;

        /// <summary>
        /// 视角改变的开始时间
        /// </summary>
        public float mStartLerpTime = 0;
        /// <summary>
        /// Start angles for an ease, captured when it begins. They may be shifted by ±360 so the
        /// lerp takes the short way round.
        /// </summary>
        public float mPrevYawAngle = 0;
        public float mPrevPithcAngle = 0;
        /// <summary>
        /// Marks the automatic ease started when the yaw is more than 180 degrees away from the
        /// monster angle.
        /// </summary>
        public bool mLerp = false;

        public FocusMonsterCameraController()
            : base()
        {
        }

        public override void Update()
        {
            base.Update();

            if (!mTarget)
                return;

            mViewAngleChange = false;
            //计算角度
            Vector2 leader = new Vector2(mTarget.position.x, mTarget.position.y);
            Vector2 monster = new Vector2(mMonsterTrans.position.x, mMonsterTrans.position.y);
            Vector2 target = monster - leader;
            float angle = Mathf.Atan2(target.y, target.x) * Mathf.Rad2Deg;

            // Runs before the mIsManual test, so a touch that ends this frame starts the ease in
            // the same frame.
            CheckCameraState();

            if (mIsManual)
            {
                //计算插值因子
                float second = (Time.milliseconds - mStartLerpTime) * 0.001f;

                if (second >= CameraConst.SwitchLerpTime)
                    mIsManual = false;
                else
                {
                    // Shifts the start angle by 360 so the lerp covers at most 180 degrees. E.g.
                    // start -170 and target 170 differ by 340, so the start becomes 190 and the
                    // camera turns only 20 degrees.
                    if ((angle - mPrevYawAngle) > 180)
                        mPrevYawAngle += 360;
                    else if ((angle - mPrevYawAngle) < -180)
                        mPrevYawAngle -= 360;

                    if ((CameraConst.BossCameraFixPitchAngle - mPrevPithcAngle) > 180)
                        mPrevPithcAngle += 360;
                    else if ((CameraConst.BossCameraFixPitchAngle - mPrevPithcAngle) < -180)
                        mPrevPithcAngle -= 360;


                    // The fraction of the ease completed, rising from 0 toward 1. E.g. if
                    // SwitchLerpTime were 0.3, after 0.15 s both angles would sit halfway between
                    // their start and end values.
                    float delta = second / CameraConst.SwitchLerpTime;
                    mYawAngle = Mathf.Lerp(mPrevYawAngle, angle, delta);
                    mPitchAngle = Mathf.Lerp(mPrevPithcAngle, CameraConst.BossCameraFixPitchAngle, delta);
                    mViewAngleChange = true;
                }
            }
            else
            {
                // Follow logic runs only while no finger is down; the gestures below still rotate
                // and zoom during a touch.
                if (!CameraManager.Instance.GestureDetector.IsTouching && !mIsManual)
                {
                    // A gap over 180 appears when the angles sit on opposite sides of the wrap,
                    // e.g. yaw 179 and angle -179, or when OnRotate has left the yaw in 0..360.
                    // Instead of snapping, an ease is started from the current angles.
                    if (Mathf.Abs(mYawAngle - angle) > 180)
                    {
                        mLerp = true;
                        mPrevYawAngle = mYawAngle;
                        mPrevPithcAngle = mPitchAngle;
                        mStartLerpTime = Time.milliseconds;
                    }
                    else if ((Time.milliseconds - mStartLerpTime) * 0.001f >= CameraConst.SwitchLerpTime)
                    {
                        mLerp = false;
                    }

                    if (mLerp)
                    {
                        //计算插值因子
                        float second = (Time.milliseconds - mStartLerpTime) * 0.001f;

                        if (second >= CameraConst.SwitchLerpTime)
                            mLerp = false;
                        else
                        {
                            if ((angle - mPrevYawAngle) > 180)
                                mPrevYawAngle += 360;
                            else if ((angle - mPrevYawAngle) < -180)
                                mPrevYawAngle -= 360;

                            if ((CameraConst.BossCameraFixPitchAngle - mPrevPithcAngle) > 180)
                                mPrevPithcAngle += 360;
                            else if ((CameraConst.BossCameraFixPitchAngle - mPrevPithcAngle) < -180)
                                mPrevPithcAngle -= 360;


                            float delta = second / CameraConst.SwitchLerpTime;
                            mYawAngle = Mathf.Lerp(mPrevYawAngle, angle, delta);
                            mPitchAngle = Mathf.Lerp(mPrevPithcAngle, CameraConst.BossCameraFixPitchAngle, delta);
                            mViewAngleChange = true;
                        }
                    }
                    else
                    {
                        // Without an ease, the yaw tracks the monster every frame and the pitch
                        // keeps its current value.
                        mYawAngle = angle;
                        mViewAngleChange = true;
                    }
                }
                //进行手势检测，转视角，缩放视角
                GestureDetector gd = CameraManager.Instance.GestureDetector;
                if (gd.DetectRotate)
                    OnRotate(gd.DeltaPos);
                if (gd.DetectZoom)
                    OnZoom(gd.DeltaZoom);
            }



            // Pitch is passed as the Y component and yaw as Z, the same layout used by the other
            // camera controllers here.
            if (mViewAngleChange)
                mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
        }

        public void OnRotate(Vector2 delta)
        {
            // Drag deltas are scaled by the user's DragScreenSpeed setting. Pitch is clamped with
            // MaxPitchAngle as the lower bound and MinPitchAngle as the upper, and yaw is wrapped
            // by a single 360 step into 0..360.
            float speed = Global.Data.roleData.sysSettingData.DragScreenSpeed;
            // 俯仰角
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
            // A positive zoom shortens the distance. The clamp range depends on whether the 3D
            // camera is in use.
            mDistance -= zoom * CameraConst.ZoomSpeed;

            bool bUse3d = CameraManager.Instance.Use3DCamera ;
            mDistance = Mathf.Clamp(mDistance, 
                bUse3d ? CameraConst.MinDistance : CameraConst.FixedMinDistance, 
                bUse3d ? CameraConst.MaxDistance : CameraConst.FixedMaxDistance);
        }

        /// <summary>
        /// Turns a finished touch into a manual ease. While a finger is down it sets mIsTouchStart.
        /// On the first frame without a touch it sets mIsManual, records the start time and saves
        /// the current angles. While an ease is running it returns at once, so touches during the
        /// ease are not recorded.
        /// </summary>
        public void CheckCameraState()
        {
            if (mIsManual)
                return;

            if (CameraManager.Instance.GestureDetector.IsTouching)
            {
                mIsTouchStart = true;
            }
            else
            {
                if (mIsTouchStart)
                {
                    mIsManual = true;
                    mIsTouchStart = false;
                    mStartLerpTime = Time.milliseconds;
                    mPrevYawAngle = mYawAngle;
                    mPrevPithcAngle = mPitchAngle;
                }
            }
        }

        /// <summary>
        /// Performs the same calculation Update does inline: the angle in degrees from leader to
        /// monster via Atan2.
        /// </summary>
        public float CalcYawAngle(Vector2 leader, Vector2 monster)
        {
            Vector2 target = monster - leader;
            float angle = Mathf.Atan2(target.y, target.x) * Mathf.Rad2Deg;
            return angle;
        }
    }
}
