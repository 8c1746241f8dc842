/*
 * Gives a sprite a buff status look (override material, shader and decoration effect) for a window
 * timed in Time.milliseconds. OnInit picks the sprite and turns StartTime and Duration into
 * absolute start and end deadlines. InternalUpdate, once the start passes, looks up the
 * BuffStatusEffectVO and applies it. Once the end passes, it finishes and calls OnStop, which
 * reverts each part. A buff with no positive Duration is applied and then left on.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class ActUIBuffPlayer : ActEffectPlayerBase
    {
        private bool isLoop = false;

        public override void OnInit()
        {
            mUIBuffVO = Data as UIBuffVO;
            // isLeader picks the caster, and otherwise the target.
            mCurrentSprite = mUIBuffVO.isLeader ? mGroupPlayer.mInvoker : mGroupPlayer.mTarget;
            // Seconds become absolute deadlines. StartTime 0.5 and Duration 2 at 10000 ms give
            // 10500 and 12500.
            startTime = (int)(StartTime * 1000) + Time.milliseconds;
            endTime = (int)((StartTime + Duration)*1000) + Time.milliseconds;
            // A Duration of 0 or less marks a look that is applied and then left on.
            isLoop = mUIBuffVO.Duration <= 0;
        }

        public void SetSpriteEffect()
        {
            if (!string.IsNullOrEmpty(effectVO.ReplaceMaterial))
            {
                mCurrentSprite.SetOverrideMaterial(effectVO.ReplaceMaterial);
            }

            // The shader is set only when it differs from the current override.
            if (effectVO.ShaderID > 0 && effectVO.ShaderID != mCurrentSprite.GetOverrideShaderID())
            {
                mCurrentSprite.SetOverrideShaderID(effectVO.ShaderID);
            }

            if (effectVO.DecorationID > 0)
            {
                mCurrentSprite.AddEffect(effectVO.DecorationID);
            }
        }
        

        protected override void OnStart()
        {
            
        }

        public override void InternalUpdate()
        {
            if (startTime > 0 && Time.milliseconds > startTime)
            {
                // Zeroing startTime makes the apply step run once.
                startTime = 0;
                effectVO = ConfigVO<BuffStatusEffectVO>.Instance.GetData(mUIBuffVO.BuffStatusEffectId);
                if (effectVO == null || mCurrentSprite ==null)
                {
                    mFinished = true;
                    return;
                }

                SetSpriteEffect();
                // A looping buff finishes right after applying, without OnStop reverting it.
                if (isLoop)
                    mFinished = true;
            }

            // A looping buff with a non-positive Duration never reaches this.
            // Otherwise it removes the look.
            if (!isLoop && endTime > 0 && Time.milliseconds > endTime)
            {
                mFinished = true;
                OnStop();
            }
        }
        #region SpriteMaterialVisitor(SetMaterial/SetColor...etc)
        //结束后还原材质、Shader和特效.
        public override void OnStop()
        {
            if (mCurrentSprite !=null && effectVO !=null)
            {
                if (effectVO.DecorationID > 0)
                    mCurrentSprite.RemoveEffect(effectVO.DecorationID);

                if (!string.IsNullOrEmpty(effectVO.ReplaceMaterial))
                    mCurrentSprite.SetOverrideMaterial(null);

                // The shader is reset only if it is still this buff's, so a shader set by
                // something else since then is kept.
                if (effectVO.ShaderID > 0 && effectVO.ShaderID == mCurrentSprite.GetOverrideShaderID())
                    mCurrentSprite.SetOverrideShaderID(0);
            }
            // Clearing the sprite makes a second OnStop do nothing.
            mCurrentSprite = null;

        }
        #endregion

        #region Getter Setter
        
        GSprite mCurrentSprite =null;
        UIBuffVO mUIBuffVO = null;
        BuffStatusEffectVO effectVO = null;
        
        //黑化时间
        int startTime =0;
        int endTime = 0;
        #endregion

        #region
        public override void Pause()
        {
            
        }

        /// <summary>
        /// Empty, so the look is reverted only through OnStop.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            
        }

        public override void Resume()
        {
            
        }

        public override void SetTime(float t)
        {
            
        }
        #endregion
    }
}
