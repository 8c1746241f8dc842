/*
 * Drives a timed camera push on the current camera controller by easing its PushDistance and
 * PushFOV offsets out to a target, holding them, and easing them back to zero. OnInit works out
 * the phase boundaries from the effect data and the invoker's attack speed. OnStart resolves the
 * targets against the live camera. InternalUpdate then steps a small state machine against the
 * owning group's clock. OnStop and Release both zero the offsets so the camera is not left pushed.
 */
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class ActCamPushPlayer : ActEffectPlayerBase
    {
        /// <summary>
        /// Effect data cast from the base player's mData in OnInit; Release sets it to null.
        /// </summary>
        private CamPushEffectVO mPushData;
        /// <summary>
        /// Set in OnStart only when the current controller supports pushing; every other method
        /// checks it for null before writing offsets.
        /// </summary>
        private IPushableCameraController mCamController;
        private float mStartPushTime;
        private float mEndPushTime;
        private float mStartBackTime;
        private float mEndPlayTime;
        private float mTargetPushDistance;
        private float mTargetPushFOV;
        /// <summary>
        /// Phase: 0 ramps in, 1 holds, 2 ramps back, 3 is finished or stopped.
        /// </summary>
        private int mPushState;

        public override void OnInit()
        {
            mPushData = mData as CamPushEffectVO;
            mStartPushTime = StartTime;
            mEndPlayTime = StartTime + Duration;
            // Change and keep times are divided by attack speed, so faster attacks shorten the
            // push. For example, ChangeTime 0.2 and KeepTime 0.3 at speed 2 give mEndPushTime =
            // start + 0.1 and mStartBackTime = that + 0.15.
            if(mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.AttackSpeed != 1.0f)
            {
                mEndPushTime = mStartPushTime + mPushData.ChangeTime / mGroupPlayer.mInvoker.AttackSpeed;
                mStartBackTime = mEndPushTime + mPushData.KeepTime / mGroupPlayer.mInvoker.AttackSpeed;
            }
            else
            {
                mEndPushTime = mStartPushTime + mPushData.ChangeTime;
                mStartBackTime = mEndPushTime + mPushData.KeepTime;
            }

        }

        protected override void OnStart()
        {
            mCamController = CameraManager.Instance.CurrentController as IPushableCameraController;
            // A camera that cannot be pushed ends this player at once, and no offsets are touched.
            if(mCamController == null)
            {
                mPushState = 3;
                mFinished = true;
                return;
            }
            mPushState = 0;
            // Offsets start from zero so the ramp-in in InternalUpdate interpolates from the
            // unpushed camera.
            mCamController.PushFOV = 0.0f;
            mCamController.PushDistance = 0.0f;
            // FixedAdditive uses PushPos as the offset directly. FixedVal uses the gap between the
            // current distance and PushPos. PercentAdditive takes PushPos percent of the current
            // distance, so distance 10 with PushPos 20 gives 2.
            if(mPushData.PushPosType == CamPushType.FixedAdditive)
            {
                mTargetPushDistance = mPushData.PushPos;
            }
            else if(mPushData.PushPosType == CamPushType.FixedVal)
            {
                mTargetPushDistance = CameraManager.Instance.CurrentController.Distance - mPushData.PushPos;
            }
            else if(mPushData.PushPosType == CamPushType.PercentAdditive)
            {
                mTargetPushDistance = CameraManager.Instance.CurrentController.Distance * (mPushData.PushPos * 0.01f);
            }

            // The FOV target is resolved with the same three rules, measured against the
            // controller's TargetFOV.
            if(mPushData.PushFOVType == CamPushType.FixedAdditive)
            {
                mTargetPushFOV = mPushData.PushFOV;
            }
            else if(mPushData.PushFOVType == CamPushType.FixedVal)
            {
                mTargetPushFOV = CameraManager.Instance.CurrentController.TargetFOV - mPushData.PushFOV;
            }
            else if(mPushData.PushFOVType == CamPushType.PercentAdditive)
            {
                mTargetPushFOV = CameraManager.Instance.CurrentController.TargetFOV * (mPushData.PushFOV * 0.01f);
            }
            
        }

        public override void OnStop()
        {
            mPushState = 3;
            if(mCamController != null)
            {
                mCamController.PushFOV = 0.0f;
                mCamController.PushDistance = 0.0f;
            }
        }

        public override void InternalUpdate()
        {
            if (mCamController == null)
                return;
            if(mPushState == 0)
            {
                // Once past the ramp end, the exact targets are written so rounding in the
                // fraction cannot leave the camera short.
                if (mGroupPlayer.mTime > mEndPushTime)
                {
                    mCamController.PushFOV = mTargetPushFOV;
                    mCamController.PushDistance = mTargetPushDistance;
                    mPushState = 1;
                }
                else
                {
                    // Fraction of the ramp elapsed. With start 1.0, end 1.1 and the clock at 1.05,
                    // it gives 0.5, so half of each target is applied.
                    float per = (mGroupPlayer.mTime - mStartPushTime) / (mEndPushTime - mStartPushTime);
                    mCamController.PushFOV = mTargetPushFOV * per;
                    mCamController.PushDistance = mTargetPushDistance * per;
                }
            }
            else if (mPushState == 1)
            {
                // The hold phase writes nothing and keeps the offsets set when the ramp finished.
                if (mGroupPlayer.mTime >= mStartBackTime)
                {
                    mPushState = 2;
                }
                else
                {
                    
                }
            }
            else if(mPushState == 2)
            {
                if (mGroupPlayer.mTime > mEndPlayTime)
                {
                    mPushState = 3;
                    mFinished = true;
                    mCamController.PushFOV = 0.0f;
                    mCamController.PushDistance = 0.0f;
                }
                else
                {
                    // Fraction runs from 1 at mStartBackTime down to 0 at mEndPlayTime, so the
                    // offsets shrink linearly back toward zero.
                    float per = (mEndPlayTime - mGroupPlayer.mTime) / (mEndPlayTime - mStartBackTime);
                    mCamController.PushFOV = mTargetPushFOV * per;
                    mCamController.PushDistance = mTargetPushDistance * per;
                }
            }

            
        }

        /// <summary>
        /// Offsets are zeroed before the controller reference is dropped, so a released pooled
        /// player leaves the camera unpushed.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            mPushState = 3;
            if (mCamController != null)
            {
                mCamController.PushFOV = 0.0f;
                mCamController.PushDistance = 0.0f;
            }
            mCamController = null;
            mPushData = null;
        }
    }
}
