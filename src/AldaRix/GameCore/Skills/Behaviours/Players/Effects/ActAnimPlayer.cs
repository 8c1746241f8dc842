/*
 * Plays a skill's body animation on the invoking sprite and reports finished once the group clock
 * passes a computed end time. OnInit picks the clip name and works out a length scaled by attack
 * speed, OnStart plays the clip, and InternalUpdate checks the end time. OnStop or Release set the
 * non-monster playback speed back to 1.
 */
namespace AldaRix.GameCore.Skills.Behaviours.Players.Effects
{
    using ZalbeRia;

    public class ActAnimPlayer : ActEffectPlayerBase
    {
        private float mEndTime;

        /// <summary>
        /// RoleID captured at init; OnStart plays only if the sprite still reports this ID.
        /// </summary>
        private long mRoleID;

        private GSprite mRole;
        private float mAnimLength;

        private string mAnimName;

        /// <summary>
        /// Reads StartTime, so the start time must already be assigned when this runs.
        /// </summary>
        public override void OnInit()
        {
            this.mRole = this.mGroupPlayer.mInvoker;
            this.mRoleID = this.mRole.RoleID;
            // mData is expected to be an AnimEffectVO; any other type leaves mData null here.
            AnimEffectVO mData = this.mData as AnimEffectVO;
            this.mAnimName = mData.AssetName;
            // The run variant replaces the base name only when it is non-empty and the sprite is
            // moving at init time.
            if (!string.IsNullOrEmpty(mData.RunAssetName) && this.mRole.IsMoving)
            {
                this.mAnimName = mData.RunAssetName;
            }
            RoleSpriteBase mRole = this.mRole as RoleSpriteBase;
            if (mRole != null)
            {
                this.mAnimName = mRole.GetPrefixAnimName(this.mAnimName);
            }
            // A positive configured duration takes precedence over the clip length, and either one
            // is divided by AttackSpeed. Example: 1.2 s at speed 1.5 gives 0.8 s, ending at
            // StartTime + 0.8.
            if (mData.Duration > 0f)
            {
                float duration = mData.Duration;
                if (this.mRole.AttackSpeed != 1f)
                {
                    duration /= this.mRole.AttackSpeed;
                }
                this.mEndTime = this.StartTime + duration;
                this.mAnimLength = duration;
            }
            else
            {
                RoleSpriteBase base3 = this.mRole as RoleSpriteBase;
                // Sprites with mBSAnimtor look up the clip under the MH_ prefix. A missing
                // Animation gives length 0, so the effect finishes on the first update past
                // StartTime.
                if ((base3 != null) && (base3.mBSAnimtor != null))
                {
                    this.mAnimLength = (this.mRole.Animation != null) ? this.mRole.Animation.GetClipLength("MH_" + this.mAnimName) : 0f;
                }
                else
                {
                    this.mAnimLength = (this.mRole.Animation != null) ? this.mRole.Animation.GetClipLength(this.mAnimName) : 0f;
                }
                if (this.mRole.AttackSpeed != 1f)
                {
                    this.mAnimLength /= this.mRole.AttackSpeed;
                }
                this.mEndTime = this.StartTime + this.mAnimLength;
            }
        }

        public override void OnStop()
        {
            if ((this.mRole != null) && (this.mRole.SpriteType != GSpriteTypes.Monster) && (this.mRole.Animation != null))
            {
                this.mRole.Animation.speed = 1f;
            }
        }

        protected override void OnStart()
        {
            if (((this.mRole != null) && (this.mRole.RoleID == this.mRoleID)) && (this.mRole.Animation != null))
            {
                // Monsters play through MonsterSprite.Play with no speed change, which is why
                // OnStop and Release leave monster speed alone.
                if (this.mRole.SpriteType == GSpriteTypes.Monster)
                {
                    (this.mRole as MonsterSprite).Play(this.mAnimName, ((this.mData as AnimEffectVO).IsLoop ? WrapMode.Loop : WrapMode.ClampForever), false);
                    return;
                }
                // Non-monster playback speed follows AttackSpeed, so the clip runs over the scaled
                // length computed in OnInit.
                if (this.mRole.AttackSpeed != 1f)
                {
                    this.mRole.Animation.speed = this.mRole.AttackSpeed;
                }
                RoleSpriteBase base2 = this.mRole as RoleSpriteBase;
                if (base2 != null)
                {
                    base2.AnimationPlay(this.mAnimName, ((this.mData as AnimEffectVO).IsLoop ? WrapMode.Loop : WrapMode.ClampForever), false);
                }
                else
                {
                    this.mRole.Animation.Play(this.mAnimName, ((this.mData as AnimEffectVO).IsLoop ? WrapMode.Loop : WrapMode.ClampForever), false);
                }
            }
        }

        public override void InternalUpdate()
        {
            if (this.mGroupPlayer.mTime > this.mEndTime)
            {
                this.mFinished = true;
            }
        }

        /// <summary>
        /// Resets speed as OnStop does and drops the sprite reference, after which OnStart and
        /// OnStop do nothing.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (((this.mRole != null) && (this.mRole.Animation != null)) && (this.mRole.SpriteType != GSpriteTypes.Monster))
            {
                this.mRole.Animation.speed = 1f;
            }
            this.mRole = null;
        }

        /// <summary>
        /// Pause, Resume and SetTime do nothing for this effect.
        /// </summary>
        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        public override void SetTime(float t)
        {
        }

        public override float Duration
        {
            get
            {
                return this.mAnimLength;
            }
        }

        /// <summary>
        /// A negative stored start is replaced; otherwise the assigned value is added to it.
        /// Example: stored 0.2 and assigned 1.0 gives 1.2, and each later assignment adds again.
        /// </summary>
        public override float StartTime
        {
            set
            {
                if (base.m_startTime < 0f)
                {
                    base.m_startTime = value;
                    return;
                }
                base.m_startTime = value + base.m_startTime;
            }
        }
    }
}
