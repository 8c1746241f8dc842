/*
 * Applies a hit-stop on a skill hit by changing the global Time.timeScale in phases: a slow phase
 * at the configured speed, a catch-up phase that lets scaled time meet unscaled time at the
 * effect's end, and then a restore to 1. mState tracks these phases as 0 (slow), 1 (catch-up) and
 * 2 (done). Because timeScale affects the whole game, OnStop and Release set it back to 1 whenever
 * the phase is not already 2.
 */
namespace AldaRix.GameCore.Skills.Behaviours.Players.Effects
{
    using ZalbeRia;

    public class ActAnimStunPlayer : ActEffectPlayerBase
    {
        private AnimationState mAnimState;

        private int mState = 0;
        private float mSlowEndTime;
        private AnimStunEffectVO mStunData;

        private long mRoleID;

        private GSprite mRole;

        public override void OnInit()
        {
            this.mRole = this.mGroupPlayer.mInvoker;
            this.mRoleID = this.mRole.RoleID;
        }

        public override void OnStop()
        {
            this.mRole = null;
            this.mAnimState = null;
            if (this.mState != 2)
            {
                this.mState = 2;
                Time.timeScale = 1f;
            }
        }

        protected override void OnStart()
        {
            if (((this.mRole != null) && (this.mRole.RoleID == this.mRoleID)) && (this.mRole.Animation != null))
            {
                RoleSpriteBase base2 = this.mRole as RoleSpriteBase;
                // Runs only if the sprite's HitedMagicID matches this group's skill and the sprite
                // has a current animation state; otherwise it finishes at once.
                if ((base2 == null) || (base2.HitedMagicID != this.mGroupPlayer.mSkillID))
                {
                    this.mState = 2;
                    this.mFinished = true;
                }
                else
                {
                    this.mAnimState = this.mRole.Animation.GetCurrentState();
                    if (null == this.mAnimState)
                    {
                        this.mState = 2;
                        this.mFinished = true;
                    }
                    else
                    {
                        this.mState = 0;
                        this.mStunData = this.mData as AnimStunEffectVO;
                        Time.timeScale = this.mStunData.SlowSpeed;
                        if (this.mRole.AttackSpeed != 1f)
                        {
                            // Slow phase length is measured on the unscaled clock and shortened by
                            // AttackSpeed; for example, SlowTime 0.3 at speed 1.5 gives 0.2.
                            this.mSlowEndTime = this.StartTime + (this.mStunData.SlowTime / this.mRole.AttackSpeed);
                        }
                        else
                        {
                            this.mSlowEndTime = this.StartTime + this.mStunData.SlowTime;
                        }
                    }
                }
            }
        }

        public override void InternalUpdate()
        {
            // A null state means OnStart bailed out or never ran, so there is nothing to time.
            if (null == this.mAnimState)
            {
                return;
            }
            if (this.mState == 0)
            {
                if (this.mGroupPlayer.mUnscaledTime >= this.mSlowEndTime)
                {
                    this.mState = 1;
                    // Sets the scale so both clocks reach the end together: with end 2.0, mTime
                    // 1.1 and mUnscaledTime 1.5, the scale is (2.0-1.1)/(2.0-1.5) = 1.8.
                    Time.timeScale = ((this.StartTime + this.Duration) - this.mGroupPlayer.mTime) / ((this.StartTime + this.Duration) - this.mGroupPlayer.mUnscaledTime);
                }
            }
            // Checked in the same call as the switch to state 1, so an end time that has already
            // passed finishes immediately.
            if (this.mState == 1)
            {
                if (this.mGroupPlayer.mUnscaledTime >= (this.StartTime + this.Duration))
                {
                    Time.timeScale = 1f;
                    this.mFinished = true;
                    this.mState = 2;
                }
            }
        }

        public override void Release(bool forceRemoveEffect = false)
        {
            if (this.mState != 2)
            {
                this.mState = 2;
                Time.timeScale = 1f;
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
