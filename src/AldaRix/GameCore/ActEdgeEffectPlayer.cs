
/*
 * Triggers an edge effect on the invoker's body once, when the player starts. It does no per-frame
 * work, and its stop and release methods only drop the sprite reference.
 */
namespace AldaRix.GameCore
{
    public class ActEdgeEffectPlayer : ActEffectPlayerBase
    {
        private GSprite mRoleSprite;
        private EdgeEffectVO mEdgeEffectVO = null;

        public override void OnInit()
        {
            mEdgeEffectVO = mData as EdgeEffectVO;
        }

        protected override void OnStart()
        {
            // A group with no invoker simply shows nothing; InternalUpdate is empty and never sets
            // mFinished itself.
            mRoleSprite = mGroupPlayer.mInvoker;
            if(mRoleSprite != null)
            {
                mRoleSprite.InvokeBodyEdgeEffect(mEdgeEffectVO);
            }
        }

        public override void InternalUpdate()
        {
        }

        public override void OnStop()
        {
            mRoleSprite = null;
        }

        public override void Release(bool forceRemoveEffect = false)
        {
            mRoleSprite = null;
        }
    }
}
