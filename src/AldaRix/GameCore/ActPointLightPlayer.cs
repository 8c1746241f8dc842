/*
 * Drives a pooled point light through fade-in, hold and fade-out against the group player's clock.
 * OnInit works out the fade-in end, fade-out start and end times, shortened by the caster's attack
 * speed when it is not 1. OnStart checks quality settings and skip conditions, borrows a light
 * from ActEffectManager, places it and sets its intensity to 0. InternalUpdate moves mState from 1
 * to 3 and returns the light to the pool at the end, while Release returns it early.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;
namespace AldaRix.GameCore
{
    public class ActPointLightPlayer : ActEffectPlayerBase
    {
        PointLightActor mActor;
        private float mFadeInEnd = 0;
        private float mFadeOutStart = 0;
        private float mEndTime = 0;
        /// <summary>
        /// 0 before start, 1 fading in, 2 holding, 3 fading out.
        /// </summary>
        int mState = 0;
        PointLightEffectVO mPointLightData;

        public override void OnInit()
        {
            mPointLightData = mData as PointLightEffectVO;
            if (mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.AttackSpeed != 1)
            {
                // Fade lengths are divided by attack speed. A 0.2 fade-in at speed 2 lasts 0.1, so
                // with StartTime 1 the fade-in ends at 1.1.
                mFadeInEnd = StartTime + mPointLightData.FadeIn / mGroupPlayer.mInvoker.AttackSpeed;
                mEndTime = StartTime + Duration;
                mFadeOutStart = mEndTime - mPointLightData.FadeOut / mGroupPlayer.mInvoker.AttackSpeed;
            }
            else
            {
                mFadeInEnd = mData.StartTime + mPointLightData.FadeIn;
                mEndTime = mData.StartTime + mData.Duration;
                mFadeOutStart = mEndTime - mPointLightData.FadeOut;
            }

            mState = 0;

        }

        protected override void OnStart()
        {

            // Skipped on low detail settings or a low device rank, and while
            // BuffZhiMangEffectModule.IsZhiMing() is true.
            if (QualityManager.RVarDetailMode.Value < 1 || QualityManager.DeviceRank < 1)
            {
                mFinished = true;
                return;
            }

            if (BuffZhiMangEffectModule.IsZhiMing())
            {
                mFinished = true;
                return;
            }

            // Self and World placement need the caster. Other hang types set no position here.
            if (mGroupPlayer.mInvoker == null && (mPointLightData.HangType == EffectHangType.Self || mPointLightData.HangType == EffectHangType.World))
            {
                mFinished = true;
                return;
            }

            // A null from the pool ends the effect.
            mActor = ActEffectManager.GetPointLight();
            if (mActor == null)
            {
                mFinished = true;
                return;
            }
            if (mPointLightData.HangType == EffectHangType.Self)
            {

                // Self attaches to the caster's socket, so the offset is local and the light moves
                // with the caster. World places it once at the caster position plus offset.
                mActor.obj.cachedTransform.AttachTo(mGroupPlayer.mInvoker.RootTrans, EAttachMethod.SnapToTarget, mPointLightData.HangSocket);
                mActor.obj.cachedTransform.localPosition = mPointLightData.Offset;
            }
            else if (mPointLightData.HangType == EffectHangType.World)
            {
                mActor.obj.cachedTransform.position = mGroupPlayer.mInvoker.RootTrans.position + mPointLightData.Offset;

            }
            // Intensity starts at 0, and InternalUpdate ramps it up.
            mActor.light.SetLightParams(mPointLightData.LightColor, 0, mPointLightData.Range);

            mState = 1;
        }

        public override void InternalUpdate()
        {

            if (mActor == null) return;

            // The state checks are separate ifs, so one frame can pass through several states.
            if (mState == 1)
            {
                if (mGroupPlayer.mTime >= mFadeInEnd)
                {
                    mState = 2;
                }
                else
                {
                    // Ramps from 0 toward LightIntensity over FadeIn. The result is multiplied by
                    // 10 before it is applied, for example 0.5 * 10 = 5. This divides by the
                    // fade-in length, so a length of 0 would divide by zero, but state 1 is
                    // skipped once the fade-in end has passed.
                    float intens = mPointLightData.LightIntensity * (mGroupPlayer.mTime - StartTime) / (mFadeInEnd - StartTime);
                    mActor.light.intensity = intens * 10;
                }

            }
            if (mState == 2)
            {
                if (mGroupPlayer.mTime >= mFadeOutStart)
                {
                    mState = 3;
                }

            }
            if (mState == 3)
            {
                if (mGroupPlayer.mTime >= mEndTime)
                {
                    // Detaches before handing the light back. mActor becomes null, so later
                    // updates return at the top.
                    mActor.obj.cachedTransform.Detach();
                    ActEffectManager.ReleasePointLight(mActor);
                    mActor = null;
                }
                else
                {
                    // Falls from full to 0. A fade-out from 2 to 2.5 at time 2.25 gives half of
                    // LightIntensity, which is then multiplied by 10.
                    float intens = mPointLightData.LightIntensity * (1 - (mGroupPlayer.mTime - mFadeOutStart) / (mEndTime - mFadeOutStart));
                    mActor.light.intensity = intens * 10;
                }
            }
        }

        public override void OnStop()
        {

        }

        /// <summary>
        /// Returns a still-held light to the pool when the effect is cut short.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            mPointLightData = null;
            if (mActor != null)
            {
                ActEffectManager.ReleasePointLight(mActor);
                mActor = null;
            }
        }

        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        public override void SetTime(float t)
        {
        }
    }
}
