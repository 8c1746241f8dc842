/*
 * Drives a timed rim highlight on up to five skeletal parts of an assembled mesh. Start copies the
 * timing from an EdgeEffectVO, divides it by the sprite's attack speed, enables the rim keyword
 * and color on each part it finds, and records a start time. Update must then be called each
 * frame: it turns a fade-in, hold and fade-out curve into a RimIntensity value for the parts, and
 * calls Stop once the scaled duration has passed. Stop disables the keyword and drops the mesh, so
 * Update does nothing until the next Start.
 */
namespace AldaRix.GameCore
{
    using ZalbeRia;

    public class RoleEdgeEffectPlayer
    {
        AssambledMeshComponent mMeshComponent;
        EdgeEffectVO mData;
        float mStartTime;
        bool mActive;

        #region 公共

        /// <summary>
        /// Timing in seconds after attack-speed scaling; e.g. Duration 2 at AttackSpeed 2 becomes
        /// 1.
        /// </summary>
        float Duration;
        float FadeIn;
        float FadeOut;

        public void Start(EdgeEffectVO vo, AssambledMeshComponent mesh, RoleSpriteBase mSprite)
        {
            // A null mesh leaves the player inactive and returns before vo or mSprite are read.
            if (mesh == null)
            {
                mActive = false;
                return;
            }

            mData = vo;
            Duration = mData.Duration;
            FadeIn = mData.fadein;
            FadeOut = mData.fadeout;
            if (mSprite.AttackSpeed != 1.0f)
            {
                Duration /= mSprite.AttackSpeed;
                FadeIn /= mSprite.AttackSpeed;
                FadeOut /= mSprite.AttackSpeed;
            }
            // Milliseconds are converted to seconds to match the scaled timings.
            mStartTime = Time.milliseconds * 0.001f;
            mMeshComponent = mesh;

            for (int i = 0; i < 5; i++)
            {
                string tag = SkeletonUtil.GetPartTag(i);
                SkeletalMeshComponent sameshcomp = mMeshComponent.GetSkeletalMeshComponent(tag);
                if (sameshcomp)
                {
                    sameshcomp.EnableKeyword(EMaterialKeyword.C_SkillRim);
                    sameshcomp.SetMaterialColor("RimColor", mData.color);
                }
            }

            mActive = true;
        }

        public void Update()
        {
            if (!mActive)
                return;

            float elapsed = Time.milliseconds * 0.001f - mStartTime;
            if (elapsed > Duration)
            {
                Stop();
            }
            else
            {
                float rimIntensity = 0.0f;

                // E.g. Duration 2, FadeIn 0.5, FadeOut 0.5, intensity 1: elapsed 0.25 gives 0.5,
                // elapsed 1.0 gives 1, elapsed 1.75 gives (2 - 1.75) / 0.5 = 0.5.
                if (elapsed < FadeIn)
                {
                    rimIntensity = Mathf.Lerp(0.0f, mData.intensity, elapsed / FadeIn);
                }
                else if (elapsed > Duration - FadeOut)
                {
                    rimIntensity = Mathf.Lerp(0.0f, mData.intensity, (Duration - elapsed) / FadeOut);
                }
                else
                {
                    rimIntensity = mData.intensity;
                }

                for (int i = 0; i < 5; i++)
                {
                    string tag = SkeletonUtil.GetPartTag(i);
                    SkeletalMeshComponent sameshcomp = mMeshComponent.GetSkeletalMeshComponent(tag);
                    if (sameshcomp)
                    {
                        sameshcomp.SetMaterialFloat("RimIntensity", rimIntensity);
                    }
                }
            }
        }

        public void Stop(bool revertMaterial = true)
        {
            mActive = false;

            // Covers a Stop before any Start or a second Stop; mActive is cleared first either
            // way.
            if (mMeshComponent == null)
                return;

            for (int i = 0; i < 5; i++)
            {
                string tag = SkeletonUtil.GetPartTag(i);
                SkeletalMeshComponent sameshcomp = mMeshComponent.GetSkeletalMeshComponent(tag);
                if (sameshcomp)
                {
                    sameshcomp.DisableKeyword(EMaterialKeyword.C_SkillRim);
                }
            }

            mMeshComponent = null;
        }
        #endregion
    }
}
