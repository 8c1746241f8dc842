/*
 * Base class for cameras that orbit a focus point at a pitch, yaw and distance. Update eases the
 * current FOV and YOffset toward their targets and copies the target's position into mFocusPoint.
 * The Set overloads normalise angles and place the camera through CalcPOVExplicit, which rotates
 * by Euler(0, pitch, yaw) and backs off along the rotated x axis. OnAutoFollow gradually turns the
 * yaw toward the target's z heading. Subclasses call base.Update first and then apply their input.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 功能摄像机控制器
    /// </summary>
    public abstract class TargetCameraController : CameraController
    {
        #region Params
        /// <summary>
        /// 摄像机向量俯角, 余弦
        /// </summary>
        public float mPitchAngle = 0;
        /// <summary>
        /// 偏航角度, 正弦为x轴正方受，180度为x轴负方向，0度为y轴正方向
        /// </summary>
        public float mYawAngle = 135;
        /// <summary>
        /// 以FocusPoint为原点，向量俯角与方向相反 与方向向量的距离
        /// </summary>
        public float mDistance = 0;
        /// <summary>
        /// 目标视野
        /// </summary>
        public float mTargetFOV;
        /// <summary>
        /// 当前视野
        /// </summary>
        public float mCurFOV;
        /// <summary>
        /// 聚焦物, 如果有聚焦物体, 就以物体的position为准, 否则以Look(pos)的地点为聚焦点
        /// </summary>
        public Transform mTarget = null;
        /// <summary>
        /// 相机的聚焦点, 如果有聚焦物体, 就以物体的position为准, 否则以Look(pos)的地点为聚焦点
        /// </summary>
        public Vector3 mFocusPoint = Vector3.zero;
        /// <summary>
        /// 自动跟随角色转动函数当发现判断状态有变化的时候的记时
        /// </summary>
        public int mTimeChangeAngleReverse;
        /// <summary>
        /// 摄像机真实位置，在此位置以上YOffset高度的位置会被设置为摄像机聚焦点
        /// </summary>
        public float YOffset
        {
            get
            {
                return mYOffset;
            }
            // Writes both the target and current offset, so setting it jumps without easing; to
            // get easing, set CurYOffset alone to a different start value.
            set
            {
                mYOffset = value;
                mCurYOffset = value;
            }
        }
        public float CurYOffset
        {
            get
            {
                return mCurYOffset;
            }
            set
            {
                mCurYOffset = value;
            }
        }
        public float mYOffset = 0;
        public float mCurYOffset = 0;
        public bool EnableLerpFOV = true;
        #endregion
        /// <summary>
        /// 偏航角度, 正弦为x轴正方受，180度为x轴负方向，0度为y轴正方向
        /// </summary>
        public float YawAngle
        {
            get
            {
                return mYawAngle;
            }
            set
            {
                mYawAngle = value;
            }
        }
        /// <summary>
        /// 摄像机向量俯角, 余弦
        /// </summary>
        public virtual float PitchAngle
        {
            get
            {
                return mPitchAngle;
            }
            set
            {
                mPitchAngle = value;
            }
        }
        public virtual float Distance
        {
            get
            {
                return mDistance;
            }
            set
            {
                mDistance = value;
            }
        }
        public Transform Target
        {
            get
            {
                return mTarget;
            }
            set
            {
                mTarget = value;
            }
        }
        public Vector3 FocusPoint
        {
            get
            {
                // The bool test on mTarget means a missing or destroyed target falls back to the
                // stored point.
                return (mTarget) ? mTarget.position : mFocusPoint;
            }
            set
            {
                mFocusPoint = value;
            }
        }
        public float TargetFOV
        {
            get
            {
                return mTargetFOV;
            }
            set
            {
                mTargetFOV = value;
            }
        }
        public virtual float CurFOV
        {
            get
            {
                return mCurFOV;
            }
            set
            {
                mCurFOV = value;
                mPOV.fov = value;
            }
        }
        /// <summary>
        /// 由于摄像机跟随的改变要有一个直接变化的过程
        /// 这个变量表示从0进入1或者-1。正表示顺时针，-1逆时针
        /// 当进入lerp阶段后，设置为0
        /// </summary>
        public int mStateChangeAngle = 0;

        #region Functions
        public override void Update()
        {
            if (EnableLerpFOV)
            {
                if (mCurFOV != mTargetFOV)
                {
                    // Moves 5% of the remaining gap each frame, so the speed depends on frame
                    // rate. Example: 30 toward 60 gives 31.5 next frame; once within 1 it snaps to
                    // 60.
                    mCurFOV = Mathf.Lerp(mCurFOV, mTargetFOV, 0.05f);
                    if (Mathf.Abs(mCurFOV - mTargetFOV) < 1)
                        mCurFOV = mTargetFOV;
                    // CurFOV is virtual, so a subclass can add its own offset to what reaches the
                    // POV.
                    mPOV.fov = CurFOV;
                }
            }
            else
            {
                // With easing off, the FOV jumps straight to the target through the virtual
                // setter.
                mPOV.fov = mTargetFOV;
                this.CurFOV = mTargetFOV;
            }
            if (mCurYOffset != mYOffset)
            {
                // The offset is eased with the same 5% step and snaps when within 1.
                mCurYOffset = Mathf.Lerp(mCurYOffset, mYOffset, 0.05f);
                if (Mathf.Abs(mCurYOffset - mYOffset) < 1)
                    mCurYOffset = mYOffset;
            }
            if (mTarget)
                mFocusPoint = mTarget.position;
        }
        /// <summary>
        /// 这个函数的目标是把角度逐渐靠拢到mTarget角色身后
        /// 不是立即改变摄像机位置，而是渐渐移动过去，效果比较好
        /// </summary>
        /// <returns></returns>
        public bool OnAutoFollow()
        {
            // Needs a non-null mTarget. Its z Euler angle is taken as the heading to follow. The
            // difference is folded into the -180 to 180 range. Example: heading 10 with yaw 350
            // gives -340, which becomes +20.
            float tTargetAngle = mTarget.eulerAngles.z;
            float tAngleDifference = tTargetAngle - mYawAngle; // 绝对角度之差
            // 把角度间的差距总是设在0到180之间 这样才是小于180度的夹角
            if (tAngleDifference < -180f)
            {
                tAngleDifference += 360f;
            }
            else if (tAngleDifference > 180f)
            {
                tAngleDifference -= 360f;
            }

            // Direction hysteresis. The first call records the sign (0 counts as -1) and starts a
            // cooldown. During the cooldown, a difference of the opposite sign returns false
            // without moving. After the cooldown the state resets, but this frame still turns.
            if (mStateChangeAngle == 0)
            {
                mStateChangeAngle = tAngleDifference > 0 ? 1 : (-1);
                mTimeChangeAngleReverse = Time.milliseconds + CameraConst.CameraFollowChangeDirectionCD;
            }
            else
            {
                if (Time.milliseconds < mTimeChangeAngleReverse)
                {
                    if (tAngleDifference * mStateChangeAngle < 0)
                    {
                        return false;
                    }
                }
                else
                {
                    mStateChangeAngle = 0;
                }
            }

            // 当视线方向在角色背方向的两侧区域的时候使用匀速线性绕转
            if ((tAngleDifference <= CameraConst.XunLuCameraBufferBack && tAngleDifference >= -CameraConst.XunLuCameraBufferBack)
                || (tAngleDifference >= (180.0f - CameraConst.XunLuCameraBufferFace) && tAngleDifference <= (180.0f + CameraConst.XunLuCameraBufferFace)))
            {
                // Steps at a constant rate and is capped at the remaining difference so it never
                // overshoots. Example: a step of 5 with a difference of 3 moves exactly 3.
                float dstAngle = CameraConst.CameraFollowAngleSpeed * Time.deltaTime * CameraConst.XunLuCameraBufferSpeed;
                if (tAngleDifference > 0)
                { // 相机在角色身后左边，需要绕向右边
                    dstAngle = tAngleDifference > dstAngle ? dstAngle : tAngleDifference;
                }
                else
                { // 需要绕向左边
                    dstAngle = tAngleDifference < -dstAngle ? -dstAngle : tAngleDifference;
                }
                mYawAngle = mYawAngle + dstAngle;
            }
            // 当视线角度偏差从背后扩大到左侧和右侧的时候进行转动,让相机可以渐渐移动起来,而不是一下子就匀速移到位
            else
            {
                // Eases toward the heading by a fraction of the gap each frame; LerpAngle handles
                // the wrap across 0/360.
                mYawAngle = Mathf.LerpAngle(mYawAngle, tTargetAngle, Time.deltaTime * CameraConst.XunLuCameraBufferLerp);
            }
            return true;
        }
        /// <summary>
        /// Each angle is folded by at most one ±360 step. Distance goes through the virtual setter,
        /// and the offset is added on the z axis. With a null or destroyed target, the values are
        /// stored but the POV is not placed.
        /// </summary>
        public void Set(float yaw, float pitch, float distance, Transform target, float yOffset)
        {
            if (yaw > 180)
                yaw -= 360;
            else if (yaw < -180)
                yaw += 360;
            YawAngle = yaw;
            if (pitch > 180)
                pitch -= 360;
            else if (pitch < -180)
                pitch += 360;
            mPitchAngle = pitch;
            Distance = distance;
            Target = target;
            YOffset = yOffset;
            if (!target)
                return;

            CalcPOVExplicit(mYawAngle, mPitchAngle, mDistance, (mTarget.position + new Vector3(0, 0, mYOffset)));
        }
        /// <summary>
        /// The full offset vector positions the camera, but only its z part is kept as YOffset.
        /// </summary>
        public void Set(float yaw, float pitch, float distance, Transform target, Vector3 offset)
        {
            if (yaw > 180)
                yaw -= 360;
            else if (yaw < -180)
                yaw += 360;
            YawAngle = yaw;
            if (pitch > 180)
                pitch -= 360;
            else if (pitch < -180)
                pitch += 360;
            mPitchAngle = pitch;
            Distance = distance;
            Target = target;
            YOffset = offset.z;
            if (!target)
                return;

            CalcPOVExplicit(mYawAngle, mPitchAngle, mDistance, (mTarget.position + offset));
        }
        /// <summary>
        /// Stores the fixed point and then clears Target, so FocusPoint returns the stored point
        /// and not a stale target position.
        /// </summary>
        public void Set(float yaw, float pitch, float distance, Vector3 targetPos)
        {
            if (yaw > 180)
                yaw -= 360;
            else if (yaw < -180)
                yaw += 360;
            YawAngle = yaw;
            if (pitch > 180)
                pitch -= 360;
            else if (pitch < -180)
                pitch += 360;
            mPitchAngle = pitch;
            Distance = distance;
            FocusPoint = targetPos;
            Target = null;
            CalcPOVExplicit(mYawAngle, mPitchAngle, mDistance, FocusPoint);
        }
        /// <summary>
        /// The inverse of CalcPOVExplicit: from a given camera rotation and position, it derives
        /// yaw from z and pitch from y, then puts the focus point the given distance ahead along
        /// the rotated x axis. The rotate.x component affects only the POV rotation.
        /// </summary>
        public void SetPostion(Vector3 rotate, float distance, Vector3 Pos)
        {
            if (rotate.z > 180)
                mYawAngle = rotate.z - 360;
            else if (rotate.z < -180)
                mYawAngle = rotate.z + 360;
            else
                mYawAngle = rotate.z;
            if (rotate.y > 180)
                mPitchAngle = rotate.y - 360;
            else if (rotate.y < -180)
                mPitchAngle = rotate.y + 360;
            else
                mPitchAngle = rotate.y;

            mPOV.rotation = Quaternion.Euler(rotate);
            mPOV.position = Pos;
            FocusPoint = mPOV.position + mPOV.rotation * new Vector3(distance, 0, 0);
        }
        /// <summary>
        /// The camera looks along its local +x axis, so it sits distance units behind the target
        /// along that axis. Example: yaw 0, pitch 0, distance 600 and a target at the origin put
        /// the camera at (-600, 0, 0).
        /// </summary>
        public virtual void CalcPOVExplicit(float yaw, float pitch, float distance, Vector3 target)
        {
            mPOV.rotation = Quaternion.Euler(new Vector3(0, pitch, yaw));
            // 先旋转，再平移的结果
            mPOV.position = target - mPOV.rotation * new Vector3(distance, 0, 0);
        }
        #endregion
        // 虚函数，在战斗寻路摄像机设置是否自动跟随角色。
        public virtual void SetAutoFollowTarget(bool bAutoFollow)
        {
        }
    }
}
