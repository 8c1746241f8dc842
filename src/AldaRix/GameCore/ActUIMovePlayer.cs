/*
 * Slides either the target or the invoker from its current local position to a configured local
 * position, starting after StartTime and taking Duration seconds. InternalUpdate interpolates each
 * frame and snaps to the end point when time runs out. Release also snaps, so an interrupted move
 * still ends at the target.
 */
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActUIMovePlayer : ActEffectPlayerBase
    {
        public GSprite mGSprite;
        public int mStartTime = 0;
        public float mMoveTime;
        public Vector3 mEndPos;
        public Vector3 mStartPos;

        public override void OnInit()
        {
            UIMoveEffectVO data = mData as UIMoveEffectVO;
            if (data == null)
            {
                mFinished = true;
                return;
            }
            // Only the exact value "monster" selects the target; any other value moves the
            // invoker.
            mGSprite = data.sprite == "monster" ? mGroupPlayer.mTarget : mGroupPlayer.mInvoker;
            if (mGSprite == null || mGSprite.RootTrans == null)
            {
                mFinished = true;
                return;
            }
            mStartTime = Time.milliseconds + (int)(this.StartTime*1000f);
            mMoveTime = Duration * 1000F;
            // The start point is captured at init, not when the move begins.
            mStartPos = mGSprite.RootTrans.localPosition;
            mEndPos = new Vector3(data.MoveX, data.MoveY, data.MoveZ);
        }

        protected override void OnStart()
        {

        }

        public override void OnStop()
        {
        }

        public override void InternalUpdate()
        {
            if(mStartTime <= 0 || Time.milliseconds < mStartTime) return;
            float costTime= Time.milliseconds - mStartTime;
            // Example: Duration 0.5 s gives mMoveTime 500. At 250 ms elapsed, the sprite sits
            // midway between start and end.
            if (costTime <= mMoveTime)
            {
                mGSprite.RootTrans.localPosition = Vector3.Lerp(mStartPos, mEndPos, costTime / mMoveTime);
            }
            else
            {
                mGSprite.RootTrans.localPosition = mEndPos;
                mStartTime = 0;
                mFinished = true;
            }
        }

        public override void Release(bool forceRemoveEffect = false)
        {
            if (mGSprite != null && mGSprite.RootTrans != null)
                mGSprite.RootTrans.localPosition = mEndPos;
        }
    }
}
