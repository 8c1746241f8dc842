/*
 * Dims the scene's environment light to the effect's LightScale for the player's span, then fades
 * it back to 1. The fade rates come from the effect's fade-in and fade-out times. The fade-out
 * start is computed in OnInit. OnStart begins the dimming unless config, a buff check or a closed
 * main camera forbid it. InternalUpdate restores the light once the fade-out start passes.
 * mStartFade marks a dimming begun and not yet undone, so OnStop and Release restore it at most
 * once.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActEnvLightPlayer : ActEffectPlayerBase
    {
        private float mFadeOutStart = 0f;
        private bool mStartFade = false;
        private EnvLightEffectVO mEnvData;

        private float FadeOut = 0f;
        private float FadeIn = 0f;

        //2015-12-30 不使用ActEnvLightClose的统一控制，之前的保存下来 -2表示未初始化
        static public int mActEnvLightClose = -2;
        //2015-12-30 返回统一控制结果
        static public bool ActEnvLightClose
        {
            get
            {
                if (mActEnvLightClose == -2)
                    mActEnvLightClose = UnifiedConfig.SpecialPara.GetIntData("ActEnvLightClose");
                return mActEnvLightClose > 0;
            }
        }


        static public int mEnvLightFucClose = -2;
        static public bool EnvLightFucClose
        {
            get
            {
                if (mEnvLightFucClose == -2)
                    mEnvLightFucClose = UnifiedConfig.SpecialPara.GetIntData("EnvLightFucClose");
                return mEnvLightFucClose > 0;
            }
        }

        public override void OnInit()
        {
            mEnvData = mData as EnvLightEffectVO;
            FadeOut = mEnvData.FadeOut;
            FadeIn = mEnvData.FadeIn;

            if (mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.AttackSpeed != 1f)
            {
                FadeOut /= mGroupPlayer.mInvoker.AttackSpeed;
                FadeIn /= mGroupPlayer.mInvoker.AttackSpeed;
                // Fade-out begins FadeOut before the player's end. For example, StartTime 1,
                // Duration 3 and FadeOut 0.5 give 3.5.
                mFadeOutStart = StartTime + Duration - FadeOut;
            }
            else
            {
                mFadeOutStart = mData.StartTime + mData.Duration - FadeOut;
            }
        }

        protected override void OnStart()
        {
            //在不开启内环境特效统一开关的情况下，使用单体控制
            if (ActEnvLightClose)
            {
                mFinished = true;
            }
            else if (BuffZhiMangEffectModule.IsZhiMing())
            {
                mFinished = true;
            }
            else if (CameraManager.Instance.IsMainCameraClose && !mGroupPlayer.mIsUI)
            {
                mFinished = true;
            }
            else
            {
                mStartFade = true;
                // Rate is the scale change spread over the fade time. LightScale 0.4 with FadeIn
                // 0.2 gives 0.6 / 0.2 = 3 per second.
                EnvironmentMgr.SetTargetEnvLightIntensityScale(mEnvData.LightScale, (1f - mEnvData.LightScale) / FadeIn);
            }

        }

        public override void InternalUpdate()
        {
            // While the main camera is closed for a non-UI group, the target is snapped back to 1
            // at rate 0 and mFinished is cleared.
            if (CameraManager.Instance.IsMainCameraClose && !mGroupPlayer.mIsUI)
            {
                mFinished = false;
                EnvironmentMgr.SetTargetEnvLightIntensityScale(1, 0f);
            }
            // The fade-back rate uses the same scale gap as the fade-in, divided by the fade-out
            // time.
            if (mGroupPlayer.mTime > mFadeOutStart)
            {
                EnvironmentMgr.SetTargetEnvLightIntensityScale(1f, (1f - mEnvData.LightScale) / FadeOut);
                mFinished = true;
                mStartFade = false;
            }
           
        }

        public override void OnStop()
        {
            if (mStartFade)
            {
                mStartFade = false;
                EnvironmentMgr.SetTargetEnvLightIntensityScale(1f, (1f - mEnvData.LightScale) / FadeOut);
            }
        }

        public override void Release(bool forceRemoveEffect = false)
        {
            if (mStartFade)
            {
                mStartFade = false;
                EnvironmentMgr.SetTargetEnvLightIntensityScale(1f, (1f - mEnvData.LightScale) / FadeOut);
            }
            mEnvData = null;
        }
    }
}
