/*
 * 技能表现UI的动画播放选件
 * */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActUIAnimPlayer : ActEffectPlayerBase
    {

        private float mEndTime;

        /// <summary>
        /// Absolute Time.milliseconds timestamp at which the clip starts; it is reset to 0 when it
        /// fires so the start branch runs once.
        /// </summary>
        private float mStartTime;

        private GSprite mMonster;

        private GSprite mAttacker;

        private bool mIsShanBai = false;

        private bool mIsLoop = false;

        private string mAnimName;

        private int mHitEffect;

        /// <summary>
        /// Set when the target has no Animation at Init, when the target reference is gone during
        /// an update, or when the end time has passed.
        /// </summary>
        public bool IsFinish = false;

        public bool IsPlay = false;

        public override void OnInit()
        {
        }

        protected override void OnStart()
        {

        }

        /// <summary>
        /// Puts the attacker's animation speed back to 1, undoing the speed-up applied when the
        /// clip started.
        /// </summary>
        public override void OnStop()
        {
            if (mMonster != null && mAttacker.Animation != null)
            {
                mAttacker.Animation.speed = 1f;
            }
        }


        /// <summary>
        /// Converts the config's seconds and the delay in milliseconds into absolute millisecond
        /// timestamps. When AttackSpeed is not 1, the delay, start and duration are all divided by
        /// it. Example: AttackSpeed 2, StartTime 0.5 s, Duration 1 s, delayTime 200 gives a delay
        /// of 100, StartTime 0.25 and Duration 0.5, so mStartTime = now + 350 and mEndTime = now +
        /// 850. When AttackSpeed is 1, the inherited StartTime and Duration are used as they are.
        /// </summary>
        public void Init(UIAnimEffectVO animData, int delayTime, GSprite attacker, GSprite target)
        {
            mMonster = target;
            mAttacker = attacker;
            // Without a target animation, nothing is scheduled and both timestamps stay 0, so
            // OnUpdatePlay never plays anything.
            if (mMonster == null || mMonster.Animation == null)
            {
                IsFinish = true;
            }
            else
            {
                mAnimName = animData.AssetName;
                mHitEffect = animData.HitEffect;
                mIsShanBai = animData.IsShanBai;
                mIsLoop = animData.IsLoop;
                if (attacker.AttackSpeed != 1f)
                {
                    // The cast truncates, so the scaled delay loses any fractional millisecond.
                    delayTime = (int)(delayTime / attacker.AttackSpeed);
                    StartTime = animData.StartTime / attacker.AttackSpeed;
                    Duration = animData.Duration / attacker.AttackSpeed;
                }
                mStartTime = (int)(StartTime * 1000f) + delayTime + Time.milliseconds;
                mEndTime = (int)((StartTime + Duration) * 1000f) + delayTime + Time.milliseconds;
                // A non-positive configured duration means the end comes from the clip's own
                // length. Example: a 1.2 s clip at AttackSpeed 1.5 lasts 0.8 s, so mEndTime =
                // mStartTime + 800. If the clip length is not positive, the earlier end value
                // stays.
                if (animData.Duration <= 0)
                {
                    float endTimeLen = mMonster.Animation.GetClipLength(mAnimName);
                    if (endTimeLen > 0)
                    {
                        if (attacker.AttackSpeed != 1f) endTimeLen /= attacker.AttackSpeed;
                        mEndTime = mStartTime + endTimeLen * 1000f;
                    }
                }
            }
        }

        /// <summary>
        /// Polled every frame by the caller. It returns true only on the frame the clip starts. The
        /// end check runs only on frames where the start branch did not fire.
        /// </summary>
        public bool OnUpdatePlay()
        {
            if (mMonster == null)
            {
                IsFinish = true;
                return false;
            }
            if (mStartTime > 0 && Time.milliseconds > mStartTime && mMonster.Animation != null)
            {
                mStartTime = 0;
                // "Stand" is played looping first, then the configured clip. Non-looping clips use
                // ClampForever, so they hold their last frame until the end branch plays "Stand"
                // again.
                mMonster.Animation.Play("Stand", WrapMode.Loop, false);
                mMonster.Animation.Play(mAnimName, mIsLoop ? WrapMode.Loop : WrapMode.ClampForever, false);
                if (mIsShanBai)
                {
                    mMonster.InvokeBodyFlash();
                }

                // The hit effect spawns only for the clip named "Hit" with a positive effect id.
                // It is placed on the target and rotated to face the attacker in the XY plane,
                // with Z zeroed.
                if (mAnimName == "Hit" && mHitEffect > 0)
                {
                    ActEffectManager.Instance.PlayAct(mHitEffect, 0, mMonster, 0, mMonster.RootTrans.position,
                        Vector3.zero,
                        Quaternion.LookRotation(new Vector3(mAttacker.RootTrans.position.x - mMonster.RootTrans.position.x,
                            mAttacker.RootTrans.position.y - mMonster.RootTrans.position.y, 0)));
                }
                IsPlay = true;
                // The attacker's animation runs at its attack speed while this clip plays. It is
                // reset at the end, in OnStop and in Release.
                if (mAttacker.AttackSpeed != 1f && mAttacker.Animation != null)
                {
                    mAttacker.Animation.speed = mAttacker.AttackSpeed;
                }
                return true;
            }
            else
            {
                if (mEndTime > 0 && Time.milliseconds > mEndTime)
                {
                    mEndTime = 0;
                    IsFinish = true;
                    if (mAttacker.AttackSpeed != 1f && mAttacker.Animation != null)
                    {
                        mAttacker.Animation.speed = 1f;
                    }
                    if (mMonster.Animation != null)
                    {
                        mMonster.Animation.Play("Stand", WrapMode.Loop, false);
                    }
                }
                return false;
            }
        }

        public override void InternalUpdate()
        {
        }

        /// <summary>
        /// Restores the attacker's speed and drops both sprite references. A later OnUpdatePlay
        /// then marks the player finished.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mMonster != null && mAttacker.Animation != null)
            {
                mAttacker.Animation.speed = 1f;
            }
            mMonster = null;
            mAttacker = null;
        }
    }
}
