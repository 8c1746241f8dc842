/*
 * Controls the fly game's target camera in two modes. In normal mode the player drags to turn the
 * camera, with yaw held within 90 degrees of the player's root z angle. After a delay with no
 * drag, the camera turns back toward the target. NotifyCameraToFollow can start a special mode
 * instead, which blends yaw and pitch toward the target over a set number of milliseconds. Both
 * modes share mSwitchToAutoTime as their deadline and write mPOV.rotation directly.
 */
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.FlyGame
{
    public class FlyGameCameraController : TargetCameraController
    {
        public MoveTrackSampler TargetTrackSampler;
        public FlyGamePlayer TargetPlayer;
        bool SpecialFollow = false;
        /// <summary>
        /// Length in milliseconds of the current special follow. Update divides by it to get the
        /// blend fraction.
        /// </summary>
        int SpecilaTime = 0;

        public FlyGameCameraController()
        {
            mDistance = CameraConst.MaxDistance;

            mCurYOffset = 0;
            mYOffset = 0;
        }

        bool mViewAngleChange = false;
        bool mFollowing = false;
        /// <summary>
        /// Time in milliseconds after which auto follow may start, or the end of a special follow.
        /// Zero means no deadline has been set yet.
        /// </summary>
        int mSwitchToAutoTime = 0;


        public override void Update()
        {
            // Vertical offsets are forced to zero on every frame, before the base update runs.
            mCurYOffset = 0;
            mYOffset = 0;

            base.Update();

            if (!mTarget && mFocusPoint == Vector3.zero)
            {
                return;
            }

            if (mTarget == null)
                return;

            if (CameraManager.Instance.IsSwitching || GameInstance.Game.GameScene.DisableInput)
            {
                return;
            }
            if (!SpecialFollow)
            {
                mViewAngleChange = false;
                GestureDetector gesture = CameraManager.Instance.GestureDetector;

                if (gesture.DetectRotate)
                    OnRotate(gesture.DeltaPos);

                if (mViewAngleChange)
                {
                    // Drag input is clamped again to the player's current heading, because the
                    // player may have turned since OnRotate ran.
                    mYawAngle = Mathf.Clamp(mYawAngle, TargetPlayer.RootTrans.eulerAngles.z - 90f, TargetPlayer.RootTrans.eulerAngles.z + 90f);
                    mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
                    // Each drag pushes auto follow back by CameraFollowDelay and cancels any
                    // follow in progress.
                    mSwitchToAutoTime = Time.milliseconds + CameraConst.CameraFollowDelay;
                    mFollowing = false;
                }

                if (Time.milliseconds >= mSwitchToAutoTime && mSwitchToAutoTime != 0)
                {
                    var targetAngle = mTarget.eulerAngles.z;
                    // The yaw difference is wrapped into the range -180 to 180 so the camera takes
                    // the short way round. For example, target 350 and yaw 10 give 340, which
                    // wraps to -20.
                    var angle = targetAngle - mYawAngle;
                    if (angle < -180f)
                        angle += 360f;
                    else if (angle > 180f)
                        angle -= 360f;

                    if (Mathf.Abs(angle) > CameraConst.CameraFollowMinAngle)
                    {
                        // Once it starts, following continues on later frames even after the
                        // difference falls under the minimum angle. Only a new drag sets
                        // mFollowing back to false.
                        mFollowing = true;
                    }

                    if (mFollowing)
                    {
                        OnAutoFollow();
                        mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
                    }
                }
            }
            else
            {
                if (Time.milliseconds <= mSwitchToAutoTime)
                {
                    var targetyawAngle = mTarget.eulerAngles.z;
                    // Pitch follows the target's y euler angle, and yaw follows its z angle.
                    var targetPitchAngle = mTarget.eulerAngles.y;
                    // t grows from near 0 to 1 as the deadline nears. With a SpecilaTime of 500
                    // and 200 ms left, t is 0.6. Each frame lerps from the current angle, so the
                    // camera closes in faster toward the end.
                    var t = 1 - (mSwitchToAutoTime - Time.milliseconds) / (float)SpecilaTime;
                    mYawAngle = Mathf.LerpAngle(mYawAngle, targetyawAngle, t);
                    mPitchAngle = Mathf.LerpAngle(mPitchAngle, targetPitchAngle, t);
                    mPOV.rotation = Quaternion.Euler(new Vector3(0, mPitchAngle, mYawAngle));
                }
                else
                    SpecialFollow = false;

            }
        }


        public void OnRotate(Vector2 delta)
        {
            float DragScreenSpeed= Global.Data.roleData.sysSettingData.DragScreenSpeed;
            // Drag speed is scaled by the player's drag-screen-speed setting. Pitch is kept
            // between CameraConst.MaxPitchAngle and MinPitchAngle.
            mPitchAngle -= delta.y * CameraConst.PitchSpeed * DragScreenSpeed;
            mPitchAngle = Mathf.Clamp(mPitchAngle, CameraConst.MaxPitchAngle, CameraConst.MinPitchAngle);

            mYawAngle += delta.x * CameraConst.YawSpeed * DragScreenSpeed;
            mYawAngle = Mathf.Clamp(mYawAngle, TargetPlayer.RootTrans.eulerAngles.z - 90f, TargetPlayer.RootTrans.eulerAngles.z + 90f);

            mViewAngleChange = true;
        }

        /// <summary>
        /// Uses the same guards as Update. Special mode starts only when the yaw gap is larger than
        /// maxAngle. The deadline is always moved to time milliseconds from now, so in normal mode
        /// auto follow is held off for that long too.
        /// </summary>
        public void NotifyCameraToFollow(float maxAngle, int time)
        {
            if (!mTarget && mFocusPoint == Vector3.zero)
            {
                return;
            }

            if (mTarget == null)
                return;

            if (CameraManager.Instance.IsSwitching || GameInstance.Game.GameScene.DisableInput)
            {
                return;
            }

            var targetAngle = mTarget.eulerAngles.z;
            var angle = targetAngle - mYawAngle;
            if (angle < -180f)
                angle += 360f;
            else if (angle > 180f)
                angle -= 360f;
            if (Mathf.Abs(angle) > maxAngle)
            {
                SpecialFollow = true;
            }
            SpecilaTime = time;
            mSwitchToAutoTime = Time.milliseconds + time;

        }
    }
}
