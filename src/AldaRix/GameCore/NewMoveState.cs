/*
 * Drives a role sprite's movement state. On entry it snapshots six sprite conditions: safe region,
 * real horse riding, wings, guarding, water and door region. It then picks a run animation, starts
 * the wing and horse run animations, and sets up footstep sound and decals. Each Update follows
 * the controller's run animation speed, plays a one-off hit-back when the injure flag is raised,
 * and replays the animations whenever a snapshot differs from the sprite's current value. While
 * swimming it spawns splash particles on a timer. On exit it restores animation speed and turns
 * footsteps off.
 */
using ZalbeRia;
using AldaRix;
using AldaRix.Audio;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 状态——移动
    /// </summary>
    public class NewMoveState : RoleBaseState
    {
        /// <summary>
        /// Run animation name chosen on entry or on the last refresh; UpdateFootStepSound uses it
        /// to pick a footstep branch.
        /// </summary>
        string UpperActionName = string.Empty;
        /// <summary>
        ///  区域变化
        /// </summary>
        bool isInSafeRegion = false;
        /// <summary>
        /// 骑马变化
        /// </summary>
        bool isOnHorse = false;
        /// <summary>
        /// 翅膀变化
        /// </summary>
        bool isFlying;
        /// <summary>
        /// 防卫变化
        /// </summary>
        bool isGuarding;
        /// <summary>
        /// 游泳
        /// </summary>
        bool isSwimming;
        /// <summary>
        /// 大门
        /// </summary>
        bool isInDooring;
        /// <summary>
        /// 当前动作速度
        /// </summary>
        float mCurAnimSpeed;
        /// <summary>
        /// Millisecond time after which the next swim splash may spawn; 0 makes the first check in
        /// Update pass at once.
        /// </summary>
        int mNextSwimEffectTime = 0;
        /// <summary>
        /// Selects which of the two splash placements comes next; Update flips it after each spawn.
        /// </summary>
        bool mHandSwim = false;
        public NewMoveState(RoleActionController controller)
            : base(controller, GActions.Move)
        {

        }

        /// <summary>
        /// The snapshots taken here are what Update compares against, so a refresh only happens
        /// when a condition actually changes after entry.
        /// </summary>
        public override void OnEnter(RoleBaseState prevState)
        {
            isInSafeRegion = mSprite.IsInSafeRegion;
            isOnHorse = mSprite.HorseControl.IsRealOnHorse;
            isFlying = mSprite.HasWings;
            isGuarding = mSprite.IsGuarding;
            isSwimming = mSprite.IsInWaterRegion;
            isInDooring = mSprite.IsInDoorRegion;
            mHandSwim = false;
            mNextSwimEffectTime = 0;
            // Clears an injure flag raised before entry so Update does not play a stale hit-back
            // on its first call.
            mController.Vars.IsInjure = false;
            // Caching the speed lets Update write Animation.speed only when the controller's value
            // changes.
            mCurAnimSpeed = mController.Vars.RunAnimSpeed;            

            UpperActionName = NewStandState.GetRunAnimationName(mSprite, false);
            //调整动画播放速度
            if (mSprite.Animation)
            {
                mSprite.AnimationPlay(UpperActionName, WrapMode.Loop,false);
                if (mCurAnimSpeed != 1.0f)
                    mSprite.Animation.speed = mCurAnimSpeed;
            }
            else{
                // Without an Animation component the name and loop mode are recorded on the
                // controller instead of played.
                mController.RolePreAnimName = UpperActionName;
                mController.RolePreWrapMode = WrapMode.Loop;
            }
            mSprite.PlayWingsAnimation(NewStandState.GetWingAnimationName(mSprite), WrapMode.Loop);
            // The returned time becomes horseAnimTime; UpdateFootStepSound only takes its horse
            // branch when this is above zero.
            float horseAnimTime = mSprite.HorseControl.PlayHorseAnim("Run",WrapMode.Loop);
            //更新脚底高度
            mSprite.UpdateRootHeightOffset();

            UpdateFootStepSound(mSprite, UpperActionName, horseAnimTime);

        }
        public override void OnExit(RoleBaseState nextState)
        {
            // Exiting after the 3D object is gone does nothing, not even the speed reset.
            if (mSprite == null || mSprite.The3DGameObject == null)
                return;
            if (mSprite.Animation != null)
                mSprite.Animation.speed = 1.0f;
            if (mSprite.SpriteType == GSpriteTypes.Leader || mSprite.SpriteType == GSpriteTypes.PreviewRole)
            { 
                // Leaving into a jump keeps the safe-region counters; any other next state clears
                // them. nextState is dereferenced here, so it must be non-null for Leader and
                // PreviewRole sprites.
                if (nextState.State != GActions.Jump)
                {
                    mSprite.AutoRunTimeInSafeR = 0;
                    mSprite.MoveStateInSafeRegion = 0;
                }
                //关掉脚底声音播放
                TMAudioManager.Instance.SetFootStepActive(false, null, 0.0f);
            }
            // Decals are switched off for Leader and Other sprites, while the sound above is
            // switched off for Leader and PreviewRole.
            if (mSprite.SpriteType == GSpriteTypes.Leader || mSprite.SpriteType == GSpriteTypes.Other)
            {
                LeaderFootManager.Instance.SetFootStepDecalActive(mSprite, false, 0f, false, true);
            }
        }

        public override void Update()
        {
            //动作加速/减速
            if (mController.Vars.RunAnimSpeed != mCurAnimSpeed)
            {
                mCurAnimSpeed = mController.Vars.RunAnimSpeed;
                // OnEnter allows Animation to be missing, so it is checked here too.
                if (mSprite.Animation)
                    mSprite.Animation.speed = mCurAnimSpeed;
            }
            // The injure flag is consumed once per raise: the reaction plays, then the flag is
            // cleared below.
            if (mController.Vars.IsInjure)
            {
                //受到攻击后退

                //动画播放控制
                if (mSprite.Animation)
                {
                    // This local shadows the field, so the hit-back name never replaces the stored
                    // run animation name.
                    string UpperActionName = "HitBack";
                    UpperActionName = mSprite.GetPrefixAnimName(UpperActionName);
                    // ClampForever keeps the hit-back's last frame on the upper body instead of
                    // looping it.
                    mSprite.Animation.PlayUpper(UpperActionName, WrapMode.ClampForever);
                }
                //受伤语音
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    TMAudioManager.PlayCue2D(NewStandState.GetRoleHurtSounds(mSprite.FixOccupation, mSprite.FixRoleSex));
                }
                                
                mController.Vars.IsInjure = false;
            }
            // A mismatch in any one of the six snapshots triggers a full refresh of the body, wing
            // and horse animations and the footsteps.
            if (isOnHorse != mSprite.HorseControl.IsRealOnHorse || isFlying != mSprite.HasWings || isGuarding != mSprite.IsGuarding ||
                isInSafeRegion != mSprite.IsInSafeRegion || isSwimming != mSprite.IsInWaterRegion || isInDooring != mSprite.IsInDoorRegion)
            {
                UpperActionName = NewStandState.GetRunAnimationName(mSprite,false);                
                mSprite.AnimationPlay(UpperActionName, WrapMode.Loop,false);
                mSprite.PlayWingsAnimation(NewStandState.GetWingAnimationName(mSprite), WrapMode.Loop);
                // Stays 0 when not really on a horse, so the footstep logic cannot take its horse
                // branch.
                float horseAnimTime = 0.0f;
                if(mSprite.HorseControl.IsRealOnHorse)
                {
                    // If the horse is already running, only the clip length is read, so the
                    // horse's run cycle is not restarted.
                    if (mSprite.HorseControl.GetHorsePlayingAnim() == "Run")
                        horseAnimTime = mSprite.HorseControl.GetHorseAnimLength("Run");
                    else
                        horseAnimTime = mSprite.HorseControl.PlayHorseAnim("Run", WrapMode.Loop);
                }

                UpdateFootStepSound(mSprite, UpperActionName, horseAnimTime);

                isInDooring = mSprite.IsInDoorRegion;
                isOnHorse = mSprite.HorseControl.IsRealOnHorse;
                isFlying = mSprite.HasWings;
                isGuarding = mSprite.IsGuarding;
                isInSafeRegion = mSprite.IsInSafeRegion;
                isSwimming = mSprite.IsInWaterRegion;
                // Resetting the timer and forcing the hand-stroke splash means that, if now
                // swimming, the next swim check spawns a forward splash with sound immediately.
                mNextSwimEffectTime = 0;
                mHandSwim = true;
                mSprite.UpdateRootHeightOffset();
            }
            //游泳粒子
            if (isSwimming)
            {
                if (Time.milliseconds > mNextSwimEffectTime)
                {
                    // Gaps alternate: after a hand-stroke splash at 10000 ms the next is due after
                    // 10900, and after a root splash 500 ms later.
                    mNextSwimEffectTime = Time.milliseconds + (mHandSwim ? 900 : 500);
                    var particleCont = ParticleEffectManager.GetParticleContainer();
                    particleCont.particle.Play("ArtResources/Effect/Particle/Skill/P_SwimingOn_effect_01");
                    if (mHandSwim)
                    {
                        // The hand-stroke splash sits 150 units ahead of the root along its
                        // forward direction.
                        particleCont.tranform.position = mSprite.RootTrans.position + mSprite.RootTrans.forward * 150;
                        // The suffix from Random.Range(1, 4) picks one of the numbered stroke
                        // sound variants.
                        TMAudioManager.PlayCue2D("MISC_Mount_ZS_Swim_F0" + Random.Range(1, 4));
                    }
                    else
                        particleCont.tranform.position = mSprite.RootTrans.position;
                    mHandSwim = !mHandSwim;
                    // Each splash container is given an end time 2500 ms after it spawns.
                    particleCont.endTime = Time.milliseconds + 2500;
                }
            }
        }

        /// <summary>
        /// Returns false only when the sprite is in a safe region, not guarding and on the ground;
        /// every other combination returns true.
        /// </summary>
        public static bool IsWeaponOn(RoleSpriteBase sprite)
        {
            bool isWeapon = (sprite.IsInSafeRegion && !sprite.IsGuarding);
            isWeapon = isWeapon && sprite.RoleAction.IsOnGround;
            return !isWeapon;
        }

        /// <summary>
        /// 脚步音效 收集所有播放脚步音效的地方
        /// </summary>
        /// <param name="sprite"></param>
        /// <param name="animName"></param>
        public static void UpdateFootStepSound(GSprite sprite,string animName, float horseAnimTime)
        {
            // With no Animation component it returns early, so existing footstep sound or decals
            // are left as they are.
            if (!sprite.Animation)
                return;
            // Only Leader and PreviewRole sprites drive the footstep audio in the walk, run and
            // float branches; Swim requires them too.
            bool autoCloseStep = (sprite.SpriteType == GSpriteTypes.Leader || sprite.SpriteType == GSpriteTypes.PreviewRole);
            RoleSpriteBase src = sprite as RoleSpriteBase; 
            bool bPlaySoundStep = true;//判断是否为技能引起的动作播放
            // For transformed sprites whose BianShenID config closes footsteps, the run sound is
            // skipped and false is passed as the run decal's last argument.
            if (null!= src && (src.IsBianShen || src.IsBianShenRide) && autoCloseStep)
            {
               if(BianShenVO.CloseFootstepsSound(src.BianShenID))
                    bPlaySoundStep = false;
            }
            else if (null == src && autoCloseStep)
            {
                // Logs when a Leader or PreviewRole sprite is not a RoleSpriteBase; roleSprite is
                // then null in the decal calls below.
                Debug.LogError("GSprite to RoleSpriteBase faild");
            }

            RoleSpriteBase roleSprite = sprite as RoleSpriteBase; 
            // The prefixed run name lets a role-specific run animation match the run branch as
            // well as the plain names.
            string runAnim = "Run";
            if (roleSprite != null)
            {
                runAnim = roleSprite.GetPrefixAnimName(runAnim);
            }
            if (animName == "Walk")
            {
                var animState = sprite.Animation.GetCurrentState();
                if (animState != null)
                {
                    // The step interval is half the current clip length; a 1.2 s walk clip gives
                    // 0.6 s.
                    float time = animState.length * 0.5f;
                    if (autoCloseStep)
                        TMAudioManager.Instance.SetFootStepActive(true, "Role_Common_Footstep_Walk", time);
                    LeaderFootManager.Instance.SetFootStepDecalActive(roleSprite, true, time, false,true);
                }
            }
            else if (animName == "Run" || animName == "SafeRun" || animName == "SlowRun" || animName == runAnim)
            { 
                var animState = sprite.Animation.GetCurrentState();
                if (animState != null)
                {
                    float time = animState.length * 0.5f;
                    if (autoCloseStep && bPlaySoundStep)
                        TMAudioManager.Instance.SetFootStepActive(true, "Role_Common_Footstep_Run", time);

                    LeaderFootManager.Instance.SetFootStepDecalActive(roleSprite, true, time, false, bPlaySoundStep);
                }
            }
            else if (animName.Contains(("FloatRun")))
            {
                var animState = sprite.Animation.GetCurrentState();
                if (animState != null)
                {
                    float time = animState.length;
                    if (autoCloseStep)
                        TMAudioManager.Instance.SetFootStepActive(true, "SC_FloatRun", time);

                    if (UnifiedConfig.SpecialPara.GetIntData("FootPrintShow_Float") > 0)
                    {
                        LeaderFootManager.Instance.SetFootStepDecalActive(roleSprite, true, time, false, false);
                    }
                    else
                    {
                        LeaderFootManager.Instance.SetFootStepDecalActive(roleSprite, false, 0f, false, true);
                    }
                }
            }
            else if (animName.Contains("Swim") && autoCloseStep)
            {
                var animState = sprite.Animation.GetCurrentState();
                if (animState != null)
                {
                    float time = animState.length;
                    TMAudioManager.Instance.SetFootStepActive(true, "Role_Action_Swim", time);
                    LeaderFootManager.Instance.SetFootStepDecalActive(roleSprite, false, 0f, false, true);
                }
            }
            else if (horseAnimTime > 0f)
            {
                if (sprite.SpriteType == GSpriteTypes.Leader)
                {
                    // The cast is not null-checked here; a Leader is expected to be a
                    // RoleSpriteBase.
                    RideRegisterVO rideVO = ConfigVO<RideRegisterVO>.Instance.GetData((sprite as RoleSpriteBase).HorseID);
                    if (rideVO != null && !string.IsNullOrEmpty(rideVO.RunSound))
                    {
                        TMAudioManager.Instance.SetFootStepActive(horseAnimTime > 0f, rideVO.RunSound, horseAnimTime, true, rideVO.SoundAfterDecal);
                    }
                }
               

                // Horse decals use half the horse clip length, e.g. 0.8 s for a 1.6 s run.
                LeaderFootManager.Instance.SetFootStepDecalActive(roleSprite, true, horseAnimTime * 0.5f, true, true);
            }
            else
            {
                // Any unmatched animation with no horse time turns both footstep sound and decals
                // off, regardless of sprite type.
                TMAudioManager.Instance.SetFootStepActive(false, null, 0f);
                LeaderFootManager.Instance.SetFootStepDecalActive(roleSprite, false, 0f, false, true);
            }


        }


    }
}
