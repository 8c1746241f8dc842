/*
 * Chooses and plays a role sprite's idle pose, together with its wings and mount, and maps sprite
 * conditions to animation names for running, standing, wings and horses. OnEnter records which
 * conditions hold (horse, wings, guard, NPC dialog, level sequence), then starts the stand loop,
 * or a one-shot horse Relax when landing from a jump while mounted. Each Update compares those
 * records with the live sprite and replays the whole idle set when any of them differ. Update also
 * runs several deadlines on the ZalbeRia.Time.milliseconds clock: horse relax end, hit recovery,
 * the swim ripple, and the random magic-soul and wing relax moments. NewStunState calls
 * GetStandAnimationName to return a sprite to its idle clip.
 */
namespace AldaRix.GameCore
{
    public class NewStandState : RoleBaseState
    {
        /// <summary>角色受伤的声音</summary>
        public static string[][] RoleHurtSounds = null;
        /// <summary>
        /// The occupation config's leader hurt sound wins. A missing config entry or an empty path
        /// falls back to RoleHurtSounds, so that table must be assigned and cover both indices
        /// before any fallback happens.
        /// </summary>
        public static string GetRoleHurtSounds(int occEnum, int sex)
        {
            var vo = AldaRix.GameLogic.OccupationParamConfigVO.GetVoByOccEnum(occEnum);
            string soundPath = null;
            if (vo!=null)
            {
                soundPath = vo.GetLeaderHurtSounds(sex);
            }
            
            if (!string.IsNullOrEmpty(soundPath))
            {
                return soundPath;
            }

            return RoleHurtSounds[occEnum][sex];
        }

        private bool isOnHorse;
        private bool isFlying;
        private bool isGuarding;
        private bool isInSafeRegion;
        private bool isTalkingToNPC = false;
        private bool isPlayingLevelSequence = false;
        /// <summary>
        /// Millisecond time at which the HitBack clip ends; 0 means no hit recovery is pending.
        /// </summary>
        private int mHitEndTime = 0;
        /// <summary>
        /// Millisecond time at which the one-shot horse Relax ends; 0 means none is running.
        /// </summary>
        private int playRelaxEndTime = 0;
        /// <summary>
        /// Earliest millisecond time for the next swim ripple effect.
        /// </summary>
        private int mNextSwimEffectTime = 0;
        /// <summary>
        /// Due time of the next magic-soul Relax; 0 disables it until CheckMagicSoulRelax schedules
        /// one.
        /// </summary>
        private int NextMagicSoulRelax = 0;
        /// <summary>
        /// Due time of the next wing Relax, drawn at random from the WingRelaxTime range.
        /// </summary>
        private int NextWingRelaxTime = 0;
        private bool isSquating = false;
        /// <summary>
        /// Last idle clip chosen; after a squat ends, Squat_Stand blends back into this clip.
        /// </summary>
        private string mIdleActionName;

        /// <summary>
        /// Cache behind WingRelaxTime; stays null until the property is first read.
        /// </summary>
        public int[] mWingRelaxTime = null;
        /// <summary>
        /// Map codes where talking to an NPC in Atlantis action mode shows UIStand; filled from the
        /// NpcTalk_SwimMap config entry.
        /// </summary>
        private static System.Collections.Generic.List<int> NeedStandOfTalkWithNpcList = null; 
        public NewStandState(RoleActionController controller)
            : base(controller, GActions.Stand)
        {
            // The list is static, so each new instance replaces it for every instance, and
            // GetStandAnimationName can use it only after at least one constructor has run.
            NeedStandOfTalkWithNpcList = new System.Collections.Generic.List<int>(AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetIntArrData("NpcTalk_SwimMap"));
        }

        #region 静态方法

        /// <summary>得到跑步的动作名</summary>
        public static string GetRunAnimationName(RoleSpriteBase sprite, bool withoutHorse = false)
        {
            // Checks run in priority order: null sprite gives Run, ghost gives Walk, real mount
            // (unless withoutHorse) gives the ride clip, water gives Swim, door region gives Walk,
            // then the safe-region rules, and finally the prefixed run with the Atlantis, fog-site
            // and wing variants.
            string animName = "Run";
            //骑马
            if (sprite == null) return animName;
            if (sprite.IsInGhostState) return "Walk"; //鬼魂状态走路
            // withoutHorse lets a caller get the rider's own clip even while the sprite is really
            // mounted.
            if (sprite.HorseID > 0 && sprite.HorseControl.IsRealOnHorse && !withoutHorse)
            {
                return AldaRix.GameLogic.RideRegisterVO.GetLeaderOnHorseAnimName(sprite.HorseID);
            }

            //游泳
            if (sprite.IsInWaterRegion)
            {
                return "Swim";
            }
            if (sprite.IsInDoorRegion)
                return "Walk";
            else if (sprite.IsInSafeRegion)
            {
                // animName is still the unprefixed "Run" here, because the prefix is applied only
                // in the outside-safe-region branch.
                if (sprite.IsBianShen)
                {
                    return animName;
                }
                if (sprite.IsGuarding && AldaRix.GameLogic.SettingMapVO.IsSafeRegionAttack())
                {
                    return sprite.GetPrefixAnimName(animName);
                }
                //得到不同速度的跑步状态
                if (sprite.MoveStateInSafeRegion == 1)
                    return "SlowRun";
                // Any MoveStateInSafeRegion other than 1 or 2, including 0, walks.
                if (sprite.MoveStateInSafeRegion == 2)
                    return "SafeRun";
                else return "Walk";
            }
            else
            {
                animName = sprite.GetPrefixAnimName(animName);
                // In Atlantis action mode, unguarded sprites run with YTLDS_Swim; skill UI sprites
                // skip this rule and take the normal branches.
                if (AldaRix.GameLogic.ChangeMapModule.IsAtlantisActionType&&!sprite.IsSkillUISprite)   
                {
                    if (sprite.IsGuarding)
                    {
                        return animName;
                    }
                    else return "YTLDS_Swim";                    //更改的动画作为跑的动作
                    
                }
                else if (MapGameMode.FogSites == MapGameModeUtil.GetMapSceneUIClass())
                {
                    return animName;
                }
                else if (sprite.CurRoleData != null && sprite.CurRoleData.MyWingData != null && sprite.CurRoleData.MyWingData.equiped != 0 && !sprite.IsBianShen)
                {
                    if (sprite.IsGuarding)
                    {
                        return animName;
                    }
                    animName = "FloatRun";
                    animName = sprite.GetPrefixAnimName(animName);
                    return animName;
                }
                return animName;
            }
        }

        /// <summary>得到站立时的动作名</summary>
        public static string GetStandAnimationName(RoleSpriteBase sprite, bool withoutHorse = false)
        {
            // Ghost and null sprites get the bare "Stand". All other sprites start from the
            // prefixed stand and go through these checks in order: leader during a sequence, real
            // mount, water, first-boot preview (UIStand), safe region (SafeStand unless
            // transformed or guarding on a safe-attack map), Atlantis mode, no wings or
            // transformed or any horse ID, guarding, and finally FloatStand.
            string animName = "Stand";
            if (sprite == null || sprite.IsInGhostState)  //鬼魂状态站着
            {
                return animName;
            }

            animName = sprite.GetPrefixAnimName(animName);
            // While a sequence plays, the leader keeps the plain prefixed stand and skips the
            // mount, water and region rules.
            if (sprite.SpriteType == GSpriteTypes.Leader && AldaRix.GameFramework.GameInstance.LocalData.IsPlayingSequence)
            {
                return animName;
            }

            if (sprite.HorseID > 0 && sprite.HorseControl.IsRealOnHorse && !withoutHorse)    //坐骑状态，无论主角是否在地面。
            {
                return AldaRix.GameLogic.RideRegisterVO.GetLeaderOnHorseAnimName(sprite.HorseID);
            }
            if (sprite.IsInWaterRegion)
            {
                return "Swim_Stand";
            }

            //only in UI players
            if (sprite.SpriteType == GSpriteTypes.PreviewRole)
            {
                PreviewRoleSprite preViewRoleSprite = sprite as PreviewRoleSprite;
                if (preViewRoleSprite != null && preViewRoleSprite.isFirstInboot)
                {
                    return "UIStand";
                }
            }

            if (sprite.IsInSafeRegion)
            {
                if (sprite.IsBianShen)
                {
                    return animName;
                }
                if (sprite.IsGuarding && AldaRix.GameLogic.SettingMapVO.IsSafeRegionAttack())
                {
                    return animName;
                }

                return "SafeStand";
            }
            // This local shadows the instance field and reads the live dialog flag, since this
            // method is static.
            bool isTalkingToNPC = AldaRix.GameFramework.GameInstance.LocalData.IsOpenNpcDialog;
            if (AldaRix.GameLogic.ChangeMapModule.IsAtlantisActionType && !sprite.IsSkillUISprite)
            {
                if (sprite.IsGuarding && !isTalkingToNPC)
                {
                    return animName;
                }
                if (isTalkingToNPC)
                {
                    // This name lookup also calls UpdateWeaponState during an Atlantis NPC talk,
                    // so calling it has side effects. The map-code test then needs the sprite's
                    // CurRoleData and the static list built by a constructor.
                    sprite.UpdateWeaponState(true, false);
                    //七宝天宫待站立问题
                    if (NeedStandOfTalkWithNpcList.Contains(sprite.CurRoleData.MapCode))
                    { 
                        return "UIStand";
                    }
                }
                return "YTLDS_Swim_Stand";
            }
            else if (!(sprite.HasWings && !sprite.IsBianShen) || sprite.HorseID > 0)
            {
                // This branch is reached when the sprite has no wings, is transformed, or has any
                // HorseID > 0. The mount branch above required IsRealOnHorse, so for example a
                // winged sprite with HorseID 5 that is not really mounted gets UIStand or the
                // prefixed stand, not FloatStand.
                return isTalkingToNPC ? "UIStand" : animName;
            }
            else if (sprite.IsGuarding && !isTalkingToNPC)
            {
                return animName;
            }
            else
            {
                // Reached only by unmounted, untransformed winged sprites that are either not
                // guarding or are guarding while an NPC dialog is open.
                animName = "FloatStand";
                animName = sprite.GetPrefixAnimName(animName);
                return animName;
            }
        }

        /// <summary>得到翅膀动画</summary>
        public static string GetWingAnimationName(RoleSpriteBase sprite)
        {
            // On the ground, the wing clip follows the active child state (Move or not); in the
            // air, it follows the active state. In Atlantis mode outside a safe region, wings
            // always idle.
            string animName = "Idle";
            if (sprite == null)
            {
                return animName;
            }
            if (AldaRix.GameLogic.ChangeMapModule.IsAtlantisActionType&&!sprite.IsInSafeRegion)
            {
                return animName;
            }
            if (sprite.RoleAction.IsOnGround)
            {
                if (sprite.RoleAction.ActiveChildState == GActions.Move)
                {
                    if (sprite.OnHorse) return "FloatRun";
                    if (sprite.IsInDoorRegion)
                    {
                        return "Walk";
                    }
                    //非挂机状态，有翅膀安全区内走路
                    if (sprite.IsInSafeRegion && (!sprite.IsGuarding || !AldaRix.GameLogic.SettingMapVO.IsSafeRegionAttack()))
                    {
                        // Uses the same MoveStateInSafeRegion mapping as GetRunAnimationName: 1
                        // gives SlowRun, 2 gives SafeRun, any other value gives Walk.
                        if (sprite.MoveStateInSafeRegion == 1)
                        {
                            return "SlowRun";
                        }
                        if (sprite.MoveStateInSafeRegion == 2)
                        {
                            return "SafeRun";
                        }
                        return "Walk";
                    }
                    // Outside the safe-region rule, moving wings use FloatRun when the sprite is
                    // not guarding and Run when it is; both take the wing prefix.
                    if (!sprite.IsGuarding)
                    {
                        animName = "FloatRun";
                        animName = sprite.GetWingPrefixAnimName(animName);
                    }
                    else
                    {
                        animName = "Run";
                        animName = sprite.GetWingPrefixAnimName(animName);
                    }
                }
                else
                {
                    //骑马时无IDLE动画
                    if (sprite.OnHorse) return "Idle";
                    if (sprite.IsInDoorRegion)
                    {
                        return "Idle";
                    }
                    //非挂机状态，有翅膀安全区内
                    if (sprite.IsInSafeRegion && (!sprite.IsGuarding || !AldaRix.GameLogic.SettingMapVO.IsSafeRegionAttack()))
                    {
                        // The idle safe-region branch keeps "Idle" without the wing prefix, unlike
                        // the guarding idle branch below.
                        animName = "Idle";
                    }
                    else if (!sprite.IsGuarding)
                    {
                        animName = "FloatStand";
                        animName = sprite.GetWingPrefixAnimName(animName);
                    }
                    else
                    {
                        animName = "Idle";
                        animName = sprite.GetWingPrefixAnimName(animName);
                    }
                }
                return animName;
            }
            else
            {
                // Any active state other than the three air states listed falls through to the
                // prefixed FlyIdle.
                switch (sprite.RoleAction.ActiveState)
                {
                    case GActions.AirSubState:
                        animName = "Fly";
                        animName = sprite.GetWingPrefixAnimName(animName);
                        return animName;
                    case GActions.FlySprint:
                        animName = "FlySprint";
                        animName = sprite.GetWingPrefixAnimName(animName);
                        return animName;
                    case GActions.FlyFalling:
                        animName = "FlyFalling";
                        animName = sprite.GetWingPrefixAnimName(animName);
                        return animName;
                }
                animName = "FlyIdle";
                animName = sprite.GetWingPrefixAnimName(animName);
                return animName;
            }
        }
        /// <summary>得到坐骑动作名</summary>
        public static string GetHorseAnimationName(RoleSpriteBase sprite, string defaultName = "")
        {
            // A non-empty defaultName forces the ground choice, and an empty one defers to
            // IsMoving; && binds tighter than ||. Example: defaultName "Stand" while moving gives
            // Stand. A name that is neither "Run" nor "Stand" matches neither test and falls to
            // the switch, which returns "Stand" unless an air state is active.
            if (sprite == null)
            {
                return "Stand";
            }
            if (sprite.RoleAction.IsOnGround)
            {
                if (!string.IsNullOrEmpty(defaultName) && defaultName == "Run" || string.IsNullOrEmpty(defaultName) && sprite.IsMoving)
                {
                    if (sprite.IsInSafeRegion)
                        return "SafeRun";
                    return "Run";
                }
                if (!string.IsNullOrEmpty(defaultName) && defaultName == "Stand" || string.IsNullOrEmpty(defaultName) && !sprite.IsMoving)
                {
                    return "Stand";
                }
            }
            switch (sprite.RoleAction.ActiveState)
            {
                case GActions.AirSubState:
                    // Inside the air sub-state, active flight uses Fly and hovering uses FlyIdle.
                    if (sprite.RoleAction.ActiveChildState == GActions.Flying)
                        return "Fly";
                    return "FlyIdle";
                case GActions.FlySprint:
                    return "FlySprint";
                //落下时暂无动作代替
                case GActions.FlyFalling:
                    return "Fly";
            }
            return "Stand";
        }

		/// <summary>
		/// True only when the sprite has wings and is not in a safe region, not guarding, not in
		/// water, not in Atlantis mode, not on a horse and not transformed. The sprite is
		/// dereferenced without a null check.
		/// </summary>
		public static bool IsSpriteFloat(RoleSpriteBase sprite)
		{
			return sprite.HasWings && !sprite.IsInSafeRegion && !sprite.IsGuarding && !sprite.IsInWaterRegion && !AldaRix.GameLogic.ChangeMapModule.IsAtlantisActionType &&
				!sprite.OnHorse && !sprite.IsBianShen;
		}

        #endregion

        #region RoleBaseState 接口

        /// <summary>进入状态</summary>
        public override void OnEnter(RoleBaseState prevState)
        {
            // These records are the baseline that Update compares against to detect a change that
            // needs the idle set replayed.
            isTalkingToNPC = AldaRix.GameFramework.GameInstance.LocalData.IsOpenNpcDialog;
            isPlayingLevelSequence = mController.Vars.IsPlayingLevelSequence;
            isOnHorse = mSprite.HorseControl.IsRealOnHorse;
            isFlying = mSprite.HasWings;
            isGuarding = mSprite.IsGuarding;
            this.isSquating = false;
            //角色一进入等待状态，受伤动作则设为FALSE
            mController.Vars.IsInjure = false;
            mHitEndTime = 0;

            System.Random rd;
            //从跳跃状态过来且骑马状态
            if (mSprite.OnHorse && prevState != null && prevState.State == GActions.Jump)
            {
                //放松动作在动画未播放完前不能打断
                string anim = mSprite.HorseControl.GetHorsePlayingAnim();
                // After a jump landing on horseback, Relax starts only if it is not already the
                // horse's clip, so a relax in progress is not restarted.
                if (anim != "Relax")
                {
                    // The returned clip length is scaled by 1000 onto the millisecond clock; for
                    // example, a 1.2 length ends 1200 ms from now, and Update then switches the
                    // horse to its Stand loop.
                    playRelaxEndTime = ZalbeRia.Time.milliseconds + (int)(mSprite.HorseControl.PlayHorseAnim("Relax", ZalbeRia.WrapMode.Once, false) * 1000);
                    if (mSprite.SpriteType == GSpriteTypes.Leader)
                    {
                        if (mSprite.OnHorse)
                        {
                            AldaRix.GameLogic.RideRegisterVO horseConfig = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                            if (horseConfig != null && !string.IsNullOrEmpty(horseConfig.PlaySound))
                            {
                                mSprite.HorseControl.PlayHorseSound(horseConfig.PlaySound);
                            }
                        }
                    }
                }
            }
            else
            {
                // The normal entry path clears any horse relax deadline left over from an earlier
                // entry.
                playRelaxEndTime = 0;
                mIdleActionName = GetStandAnimationName(mSprite, false);
                if (mSprite.Animation)
                {
                    // Arriving from Move in a safe region while SafeRun is playing eases in
                    // through SlowDown before the idle loop.
                    if (mSprite.IsInSafeRegion && prevState != null && prevState.State == GActions.Move && mSprite.Animation.playingClip == "SafeRun")
                        mSprite.AnimationPlaySequence("SlowDown", mIdleActionName, ZalbeRia.WrapMode.Loop);
                    else
                        mSprite.AnimationPlay(mIdleActionName, ZalbeRia.WrapMode.Loop);
                }
                else
                {
                    // Without an Animation component, the clip name and loop mode are recorded on
                    // the controller instead of being played.
                    mController.RolePreAnimName = mIdleActionName;
                    mController.RolePreWrapMode = ZalbeRia.WrapMode.Loop;
                }
                float wingAnimLen = 0f;
                if (mSprite.ShouldShowWing())
                {
                    string wingAnimName = GetWingAnimationName(mSprite);
                    // If the wings already play this clip, only its length is read, so the wing
                    // loop is not restarted.
                    if (mSprite.GetWingsPlayingAnim() == wingAnimName)
                    {
                        wingAnimLen = mSprite.GetWingsPlayingAnimLength(wingAnimName);
                    }
                    else
                    {
                        wingAnimLen = mSprite.PlayWingsAnimation(wingAnimName, ZalbeRia.WrapMode.Loop);
                    }
                }

                // The floating footstep loop is active only for leader and preview sprites in a
                // FloatStand clip, and only when the wing clip length is positive.
                if ((mSprite.SpriteType == GSpriteTypes.Leader || mSprite.SpriteType == GSpriteTypes.PreviewRole) && mIdleActionName.Contains("FloatStand"))
                {
                    AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(wingAnimLen > 0, "SC_FloatStand", wingAnimLen, false, false);
                }

                float lenOfhorse = 0f;
                // The horse Stand is requested on every normal entry; the stand sound is set only
                // for the leader, when really on the horse and the returned length is positive.
                lenOfhorse = mSprite.HorseControl.PlayHorseAnim("Stand", ZalbeRia.WrapMode.Loop, false);
                if (mSprite.SpriteType == GSpriteTypes.Leader && lenOfhorse > 0f && mSprite.OnHorse)
                {
                    AldaRix.GameLogic.RideRegisterVO horseConfig = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                    if (horseConfig != null && !string.IsNullOrEmpty(horseConfig.StandSound))
                    {
                        AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(lenOfhorse > 0, horseConfig.StandSound, lenOfhorse, false, false);
                    }
                }

                mSprite.UpdateRootHeightOffset();
            }
            CheckMagicSoulRelax();
            rd = new System.Random();
            // Both relax timers are scheduled on every entry, including the horse-relax path.
            // Random.Next excludes its upper bound, so the default {5000, 10000} gives a delay of
            // 5000–9999 ms.
            NextWingRelaxTime = ZalbeRia.Time.milliseconds + rd.Next(WingRelaxTime[0], WingRelaxTime[1]);
        }
        public void CheckMagicSoulRelax()
        {
            // Resetting to 0 first disables magic-soul relax unless the sprite is transformed and
            // the hotfix module reports the magic-soul buff for its BianShenID.
            NextMagicSoulRelax = 0;
            if (mSprite.IsBianShen && true== (bool)AldaRix.GameLogic.HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "IsMagicSoulBuff", mSprite.BianShenID))
            {
                int[] t = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetIntArrData("MagicSoul_SceneShowTimeInterval");
                // Only an exact pair from config is used as the [min, max) delay; otherwise
                // 10000–14999 ms applies.
                if (t != null && t.Length == 2)
                {
                    System.Random rd = new System.Random();
                    NextMagicSoulRelax = ZalbeRia.Time.milliseconds + rd.Next(t[0], t[1]);
                }
                else
                {
                    System.Random rd = new System.Random();
                    NextMagicSoulRelax = ZalbeRia.Time.milliseconds + rd.Next(10000, 15000);
                }
            }
        }
        public int[] WingRelaxTime 
        {
            get
            {
                // Filled on first read: the defaults are replaced only by a config array of
                // exactly two ints, and the result stays cached for this instance.
                if (mWingRelaxTime == null)
                {
                    mWingRelaxTime = new int[] { 5000, 10000 };  //默认值
                    int[] t = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetIntArrData("SceneWingRelaxInterval");
                    if (t != null && t.Length == 2)
                    {
                        mWingRelaxTime[0] = t[0];
                        mWingRelaxTime[1] = t[1];
                    }
                }
                return mWingRelaxTime;
            }
        }
        /// <summary>退出状态</summary>
        public override void OnExit(RoleBaseState nextState)
        {
            // A squat still active on exit is closed with Squat_Stand into the stored idle clip,
            // or the idle clip is recorded on the controller when no Animation component exists.
            if (isSquating)
            {
                this.isSquating = false;
                if (mSprite.Animation)
                    mSprite.Animation.PlaySequence("Squat_Stand", mIdleActionName, ZalbeRia.WrapMode.Loop);
                else
                {
                    mController.RolePreAnimName = mIdleActionName;
                    mController.RolePreWrapMode = ZalbeRia.WrapMode.Loop;
                }
            }
            // Leader and preview sprites clear the horse sound with an empty name and switch off
            // the footstep loop started by this state.
            if (mSprite.SpriteType == GSpriteTypes.Leader || mSprite.SpriteType == GSpriteTypes.PreviewRole)
            {
                //奔跑队列状态
                mSprite.HorseControl.PlayHorseSound("");
                AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(false, null, 0f);
            }
        }

        /// <summary>状态更新</summary>
        public override void Update()
        {
            // The change is measured before the field is overwritten so the replay check below can
            // react to it. While a sequence plays, every later step, including injury handling and
            // timers, is skipped.
            bool playingSequenceChanged = isPlayingLevelSequence != mController.Vars.IsPlayingLevelSequence;
            if (playingSequenceChanged)
                isPlayingLevelSequence = mController.Vars.IsPlayingLevelSequence;
            //播放序列帧时不会根据状态来播放动作
            if (isPlayingLevelSequence)
                return;
            //检查放松动作完成否
            if (playRelaxEndTime > 0 && mSprite.OnHorse && ZalbeRia.Time.milliseconds > playRelaxEndTime)
            {
                // Relax ends only while still mounted; if the rider is off the horse,
                // playRelaxEndTime stays set until the sprite is mounted again.
                float lenOfhorse = 0f;
                lenOfhorse = mSprite.HorseControl.PlayHorseAnim("Stand", ZalbeRia.WrapMode.Loop, false);
                if (mSprite.SpriteType == GSpriteTypes.Leader && lenOfhorse > 0f && mSprite.OnHorse)
                {
                    AldaRix.GameLogic.RideRegisterVO horseConfig = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                    if (horseConfig != null && !string.IsNullOrEmpty(horseConfig.StandSound))
                    {
                        AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(lenOfhorse > 0, horseConfig.StandSound, lenOfhorse, false, false);
                    }
                }
                playRelaxEndTime = 0;
            }
            //受伤恢复时间检查
            if (mHitEndTime > 0 && !(ZalbeRia.Time.milliseconds < mHitEndTime))
            {
                // Recovery starts once the time reaches mHitEndTime. The idle name is chosen again
                // because conditions may have changed during the hit, and no clips are replayed
                // while squatting.
                mHitEndTime = 0;
                // 受击需要根据静止态.
                mIdleActionName = GetStandAnimationName(mSprite, false);
                if (!isSquating)
                {
                    mSprite.AnimationPlay(mIdleActionName, ZalbeRia.WrapMode.Loop, false);
                    float wingAnimLen = 0f;

                    if (mSprite.ShouldShowWing())
                    {
                        wingAnimLen = mSprite.PlayWingsAnimation(GetWingAnimationName(mSprite), ZalbeRia.WrapMode.Loop);
                    }

                    if ((mSprite.SpriteType == GSpriteTypes.Leader || mSprite.SpriteType == GSpriteTypes.PreviewRole) && mIdleActionName.Contains("FloatStand"))
                    {
                        AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(wingAnimLen > 0, "SC_FloatStand", wingAnimLen, false, false);
                    }

                    float lenOfhorse = 0f;
                    lenOfhorse = mSprite.HorseControl.PlayHorseAnim("Stand", ZalbeRia.WrapMode.Loop, false);
                    if ((mSprite.SpriteType == GSpriteTypes.Leader) && lenOfhorse > 0f && mSprite.OnHorse)
                    {
                        AldaRix.GameLogic.RideRegisterVO horseConfig = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                        if (horseConfig != null && !string.IsNullOrEmpty(horseConfig.StandSound))
                        {
                            AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(lenOfhorse > 0, horseConfig.StandSound, lenOfhorse, false, false);
                        }
                    }
                }
            }
            //受伤则播放受伤动作
            if (mController.Vars.IsInjure && !AldaRix.GameFramework.GameInstance.LocalData.IsOpenNpcDialog)
            {
                // Flagged hits wait while an NPC dialog is open, since the flag is cleared only
                // inside this branch. Without an Animation component the hit is cleared without
                // playing.
                if (mSprite.Animation != null)
                {
                    // When mounted, HitBack plays on the upper body only, leaving the mount pose
                    // untouched. ClampForever holds the last frame until the recovery step above
                    // swaps back to idle.
                    if(mSprite.HorseControl.IsRealOnHorse)
                    {
                        mHitEndTime = ZalbeRia.Time.milliseconds + (int)(mSprite.Animation.PlayUpper("HitBack", ZalbeRia.WrapMode.ClampForever)*1000);
                    }
                    else
                    {
                        string animName = "HitBack";
                        animName = mSprite.GetPrefixAnimName(animName);
                        mHitEndTime = ZalbeRia.Time.milliseconds + (int)(mSprite.AnimationPlay(animName, ZalbeRia.WrapMode.ClampForever) * 1000);
                    }
         
                    if (mSprite.SpriteType == GSpriteTypes.Leader)
                    {
                        // Only the leader plays the 2D hurt sound, looked up by its occupation and
                        // sex.
                        AldaRix.Audio.TMAudioManager.PlayCue2D(GetRoleHurtSounds(mSprite.FixOccupation, mSprite.FixRoleSex), 1.0f);
                    }
                      
                }
                mController.Vars.IsInjure = false ;
            }

            // The squat state follows the controller's IsSquat flag, with transition clips in each
            // direction.
            if (this.isSquating != mController.Vars.IsSquat)
            {
                this.isSquating = mController.Vars.IsSquat;
                if (this.isSquating)
                    mSprite.AnimationPlaySequence("Stand_Squat", "SquatLoop", ZalbeRia.WrapMode.Loop);
                else
                    mSprite.AnimationPlaySequence("Squat_Stand", mIdleActionName, ZalbeRia.WrapMode.Loop);
            }

            // 状态变化或翅膀重新加载后重新播放待机动作
            if ((this.isOnHorse != mSprite.HorseControl.IsOnHorse || this.isFlying != mSprite.HasWings || this.isGuarding != mSprite.IsGuarding || isInSafeRegion != mSprite.IsInSafeRegion ||
                 this.isTalkingToNPC != AldaRix.GameFramework.GameInstance.LocalData.IsOpenNpcDialog || playingSequenceChanged) || mSprite.IsWingReLoadCompleteed || mSprite.IsWingVisibleReSet)
            {
                // This check compares HorseControl.IsOnHorse, while OnEnter recorded
                // IsRealOnHorse. A leader bound to a sequence returns before the records and wing
                // flags are refreshed, so the check fires again every frame until it is unbound.
                if (AldaRix.GameFramework.GameInstance.LocalData.IsLeaderBindToSequence && mSprite.SpriteType == GSpriteTypes.Leader)
                    return;
                mIdleActionName = GetStandAnimationName(mSprite, false);
                if (!isSquating)
                {
                    if (AldaRix.GameFramework.GameInstance.LocalData.IsOpenNpcDialog)
                    {
                        ZalbeRia.Debug.LogWarning("isTalkingToNPC................. ");
                        mSprite.AnimationPlay(mIdleActionName, ZalbeRia.WrapMode.Loop, true);
                    }
                    else
                    {
                        mSprite.AnimationPlay(mIdleActionName, ZalbeRia.WrapMode.Loop, false);
                    }
                    float wingAnimLen = 0f;
                    if (mSprite.ShouldShowWing())
                    {
                        wingAnimLen = mSprite.PlayWingsAnimation(GetWingAnimationName(mSprite), ZalbeRia.WrapMode.Loop);
                    }

                    if ((mSprite.SpriteType == GSpriteTypes.Leader || mSprite.SpriteType == GSpriteTypes.PreviewRole) && mIdleActionName.Contains("FloatStand"))
                    {
                        AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(wingAnimLen > 0, "SC_FloatStand", wingAnimLen, false, false);
                    }

                    float lenOfhorse = 0f;
                    lenOfhorse = mSprite.HorseControl.PlayHorseAnim("Stand", ZalbeRia.WrapMode.Loop, false);
                    if (mSprite.SpriteType == GSpriteTypes.Leader && lenOfhorse > 0f && mSprite.OnHorse)
                    {
                        AldaRix.GameLogic.RideRegisterVO horseConfig = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                        if (horseConfig != null && !string.IsNullOrEmpty(horseConfig.StandSound))
                        {
                            AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(lenOfhorse > 0, horseConfig.StandSound, lenOfhorse, false, false);
                        }
                    }
                }
                // Records and wing flags are refreshed even while squatting, so a change during a
                // squat is not replayed later; only mIdleActionName reflects it, when the squat
                // ends.
                isTalkingToNPC = AldaRix.GameFramework.GameInstance.LocalData.IsOpenNpcDialog;
                isOnHorse = mSprite.HorseControl.IsOnHorse;
                isFlying = mSprite.HasWings;
                isGuarding = mSprite.IsGuarding;
                isInSafeRegion = mSprite.IsInSafeRegion;
                mSprite.IsWingReLoadCompleteed = false;
                mSprite.IsWingVisibleReSet = false;

                mSprite.UpdateRootHeightOffset();
            }
            if (mSprite.RoleAction.IsOnGround && mSprite.IsInWaterRegion && (ZalbeRia.Time.milliseconds > mNextSwimEffectTime))
            {
                // A ripple spawns every 1667 ms while standing in water on the ground. Each one
                // lasts 2500 ms, so consecutive ripples overlap by about 833 ms.
                mNextSwimEffectTime = ZalbeRia.Time.milliseconds + 1667;
                ParticleContainer effect = ParticleEffectManager.GetParticleContainer();
                effect.particle.Play("ArtResources/Effect/Particle/Skill/P_SwimWaiting_effect_01", 0, 0, 1);
                effect.tranform.position = mSprite.RootTrans.position;
                effect.endTime = ZalbeRia.Time.milliseconds + 2500;
            }
            if (NextMagicSoulRelax > 0 && ZalbeRia.Time.milliseconds > NextMagicSoulRelax)
            { 
                // Relax plays only if the sprite is still transformed, has a Relax clip and still
                // holds the buff. CheckMagicSoulRelax then either schedules the next time or sets
                // it to 0, which stops this timer.
                if(mSprite.IsBianShen && mSprite.GetAnimationLength("Relax") > 0f&& true == (bool)AldaRix.GameLogic.HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "IsMagicSoulBuff", mSprite.BianShenID))
                    mSprite.AnimationPlaySequence("Relax", GetStandAnimationName(mSprite, false), ZalbeRia.WrapMode.Loop);
                CheckMagicSoulRelax();
            }
            if (NextWingRelaxTime > 0 && ZalbeRia.Time.milliseconds > NextWingRelaxTime)
            {
                System.Random rd = new System.Random();
                // The next wing relax is scheduled before checking for a Relax clip, so this timer
                // never stops while the state is active.
                NextWingRelaxTime = ZalbeRia.Time.milliseconds + rd.Next(WingRelaxTime[0], WingRelaxTime[1]);
                //待机动画播放完成
                if (mSprite.GetWingsPlayingAnimLength("Relax") > 0f)
                {
                    mSprite.PlayWingsAnimSequence("Relax", GetWingAnimationName(mSprite), ZalbeRia.WrapMode.Loop);
                }
            }
        }

        #endregion
    }
}
