/*
 * Plays a one-shot or looping particle through ParticleEffectManager during OnInit and finishes in
 * OnStart. Release stops the effect only if it loops or removal is forced.
 */
using ZalbeRia;
using AldaRix.GameLogic;


namespace AldaRix.GameCore
{
    public class ActParticlePlayer : ActEffectPlayerBase
    {
        bool mLoop = false;
        int mPlayerId = 0;

        ParticlePlayer mPlayer;

        public override void OnInit()
        {
            ParticleEffectVO data = mData as ParticleEffectVO;
            // Skips playback when IsYtlds is set outside IsAtlantisActionType, or when no asset
            // name is given.
            if ((data.IsYtlds && !ChangeMapModule.IsAtlantisActionType) || string.IsNullOrEmpty(data.AssetName))
                return;
            // A Duration of 0 marks a looping effect.
            mLoop = data.Duration == 0;

            if (data.HangType == EffectHangType.LastTimeTarget && mGroupPlayer.mTarget != null)
            {
                // LastTimeTarget snapshots the target's current position as the cast point.
                mGroupPlayer.mTargetPos = mGroupPlayer.mTarget.RootTrans.position;
            }

            if (mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.AttackSpeed != 1)
            {
                // playSpeed is written onto the data object itself: the caster's attack speed, or
                // 1.
                data.playSpeed = mGroupPlayer.mInvoker.AttackSpeed;
            }
            else
            {
                data.playSpeed = 1f;
            }

            mPlayer = ParticleEffectManager.PlayParticleEffect(data, mGroupPlayer.mInvoker, mGroupPlayer.mTarget, mGroupPlayer.mCastRotation, (Vector2)mGroupPlayer.mTargetPos, GroupPlayer.mIsUI);
            mPlayerId = mPlayer.ID;
        }

        protected override void OnStart()
        {
            mFinished = true;
        }

        public override void InternalUpdate()
        {
        }

        public override void OnStop()
        {
        }

        public override void Release(bool forceRemoveEffect = false)
        {
            // Timed effects are not stopped here unless forced.
            if (mLoop || forceRemoveEffect)
            {
                if(mPlayer != null)
                    ParticleEffectManager.StopParticleEffect(mPlayer.ID);
                mPlayer = null;
            }
        }
    }
}
