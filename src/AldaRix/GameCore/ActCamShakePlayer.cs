/*
 * Shakes the camera for a timed span by hooking CameraManager's post-alter event. Every
 * ShakeInterval, scaled by attack speed, InternalUpdate draws a new random offset. ShakeCamera
 * then adds that offset to each camera pose it receives. The subscription and the ShakeFollow flag
 * are set in OnStart and cleared on natural end, on OnStop, or on Release if still running.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActCamShakePlayer : ActEffectPlayerBase
    {
        private CamShakeEffectVO mShakeData;
        /// <summary>
        /// Current offset in the camera's right/up plane, replaced at each interval and read by
        /// ShakeCamera.
        /// </summary>
        private Vector2 mCurShake;
        private float mEndTime;
        /// <summary>
        /// Starts at 0, so the first update always draws an offset.
        /// </summary>
        private float mNextShakeTime;

        /// <summary>
        /// Kind of the invoker, written into camera params so shakes from different invokers can be
        /// told apart.
        /// </summary>
        GSpriteTypes SpriteType = GSpriteTypes.None;
        ShakeType type = ShakeType.ShakeOnly;
     
        public override void OnInit()
        {
            mShakeData = mData as CamShakeEffectVO;
            mEndTime = StartTime + Duration;
            mNextShakeTime = 0.0f;
            type = (ShakeType)mShakeData.shakeType;
            if (mGroupPlayer.mInvoker != null)
            {
                SpriteType = mGroupPlayer.mInvoker.SpriteType;
            }
        }

        protected override void OnStart()
        {
            CameraManager.Instance.OnPostCameraAlter += ShakeCamera;
            CameraManager.Instance.ShakeFollow = (type == ShakeType.ShakeFollow);
        }

        public override void InternalUpdate()
        {
            // On natural end the handler unsubscribes and follow mode is cleared; Release only
            // does this when it did not happen.
            if (mGroupPlayer.mTime >= mEndTime)
            {
                mFinished = true;
                CameraManager.Instance.OnPostCameraAlter -= ShakeCamera;
                CameraManager.Instance.ShakeFollow = false;
            }
            else if (mGroupPlayer.mTime >= mNextShakeTime)
            {
                if(mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.AttackSpeed != 1.0f)
                    mNextShakeTime += mShakeData.ShakeInterval / mGroupPlayer.mInvoker.AttackSpeed;
                else
                    mNextShakeTime += mShakeData.ShakeInterval;
                // Each axis is uniform in [-1, 1] scaled by ShakeVal, so ShakeVal 0.2 moves the
                // camera up to 0.2 units right/left and up/down.
                mCurShake = new Vector2(Random.value * 2.0f - 1.0f, Random.value * 2.0f - 1.0f) * mShakeData.ShakeVal;
            }
            
        }

        public override void OnStop()
        {
            CameraManager.Instance.OnPostCameraAlter -= ShakeCamera;
            CameraManager.Instance.ShakeFollow = false;
        }

        public override void Release(bool forceRemoveEffect = false)
        {
            if (!mFinished)
            {
                CameraManager.Instance.OnPostCameraAlter -= ShakeCamera;
                CameraManager.Instance.ShakeFollow = false;
            }
            mShakeData = null;
        }

        /// <summary>
        /// Once a monster's shake has marked the params as Monster, a shake from any non-monster
        /// invoker does nothing to them. The offset is rotated by the camera rotation so it moves
        /// along the view's own axes.
        /// </summary>
        public void ShakeCamera(CameraParams pov)
        {
            if (SpriteType != GSpriteTypes.Monster && pov.spriteType == GSpriteTypes.Monster)
            {
                return;
            }
            pov.spriteType = this.SpriteType;
            pov.position += pov.rotation * (Vector3.right * mCurShake.x + Vector3.up * mCurShake.y);
        }
    }
}
