/*
 * Drives a role's take-off into flight. On entry the leader stops ground movement, and a lift
 * animation is chosen for the horse or for the role. The length of the played clip becomes two
 * absolute deadlines. Update refreshes the root height offset after the first deadline and hands
 * control to AirSubState shortly before the second. For a flying mount or a flight-capable
 * transform, Update also raises the root linearly by a configured distance over the same window.
 * Update reads the fields that OnEnter sets, so OnEnter must run first.
 */
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using AldaRix.Audio;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class NewFlyLiftingState : RoleBaseState
    {
        /// <summary>
        /// Absolute Time.milliseconds at which the lift finishes; Update switches to AirSubState
        /// 100 ms before it.
        /// </summary>
        private int mLiftEndMillisecs;
        /// <summary>
        /// Absolute time at 40% of the lift clip, after which Update refreshes the root height
        /// offset.
        /// </summary>
        private int mUpdateHeightOffsetTime = 0;
        /// <summary>
        /// Extra height to climb during the lift. Zero means there is no scripted climb, and the
        /// leader is placed at the lifting height when the state ends instead.
        /// </summary>
        private float mFlyUpHeight = 0f;
        private float mStartHeight = 0f;
        /// <summary>
        /// Together with mFlyUpTime, this marks the climb window in milliseconds that Update uses
        /// to compute progress.
        /// </summary>
        private float mStartFlyUpTime = 0f;
        private float mFlyUpTime = 0f;

        public NewFlyLiftingState(RoleActionController controller)
            : base(controller, GActions.FlyLifting)
        {
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            if (GameFramework.Global.Data.roleData.sysSettingData.SkillJoyStickOpen)
                GameFramework.Global.JoystickModule.ResetJoystick();
            UIEventCenter.Instance.Execute(GameLogic.EventType.ResetJoyFlyPressState);

            // Only the leader stops 2D movement, sets FlyState to 1 and reports the lifting state
            // to the game. The leader also unloads a mount that cannot fly.
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                mSprite.StopMove2D();
                mSprite.CurRoleData.FlyState = 1;
                GameFramework.GameInstance.Game.SpriteSetFlyState(FlyState.Lifting,
                    new Vector3Int(mSprite.Coordinate.X, mSprite.Coordinate.Y, mSprite.Motor3D.WorldCoord.z), true);
                if (mSprite.OnHorse && !mSprite.OnFlyHorse)
                {
                    mSprite.HorseControl.UnLoadHorse(true, true);
                }
            }

            if (mSprite.OnHorse && mSprite.OnFlyHorse)
            {
                mSprite.UpdateHorsePitchAngle();
            }

            string animationName = "FlyLifting";
            string standAnimName = NewStandState.GetStandAnimationName(mSprite, false);
            // When the current stand animation is a float variant, the lift starts from the float
            // pose. IsMoving picks the running or the standing transition.
            if (standAnimName.Contains("Float"))
            {
                if (mSprite.IsMoving)
                    animationName = "FloatRunToFly";
                else
                    animationName = "FloatToFly";
            }

            float animationLength = 0f;
            if (mSprite.OnHorse && mSprite.HorseControl != null)
            {
                string horseAnimName = "FlyLifting";
                if (mSprite.IsMoving)
                    horseAnimName = "RunToFly";
                animationLength = mSprite.HorseControl.PlayHorseAnim(horseAnimName, WrapMode.ClampForever, false);

                if (mSprite.SpriteType == GSpriteTypes.Leader && mSprite.OnHorse)
                {
                    RideRegisterVO rideData = ConfigVO<RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                    if (rideData != null && !string.IsNullOrEmpty(rideData.FlyAwaySound))
                    {
                        mSprite.HorseControl.PlayHorseSound(rideData.FlyAwaySound);
                    }
                }
            }
            else
            {
                string prefixAnimName;
                // On Atlantis action maps a swim clip replaces the lift. It is played without the
                // usual prefix lookup.
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animationName = "YTLDS_Swim_High";
                    prefixAnimName = animationName;
                }
                else
                {
                    prefixAnimName = mSprite.GetPrefixAnimName(animationName);
                }
                animationLength = mSprite.AnimationPlay(prefixAnimName, WrapMode.ClampForever, false);
            }

            // The deadlines scale with the clip. For a 1.5 s clip, the height offset refresh comes
            // 600 ms after entry and the lift ends 1500 ms after entry. A zero length falls back
            // to fixed times of 400 ms and 1000 ms.
            if (animationLength > 0f)
            {
                mUpdateHeightOffsetTime = Time.milliseconds + (int)(animationLength * 400f);
                mLiftEndMillisecs = Time.milliseconds + (int)(animationLength * 1000f);
            }
            else
            {
                mUpdateHeightOffsetTime = Time.milliseconds + 400;
                mLiftEndMillisecs = Time.milliseconds + 1000;
            }

            mSprite.UpdateWingsVisibility(true);
            mSprite.UpdateWeaponState(false, false);
            mSprite.PlayWingsAnimation(animationName, WrapMode.ClampForever);
            mSprite.Motor3D.SetFlyType(EFlyType.None, false, false);

            ParticleContainer liftParticle = ParticleEffectManager.GetParticleContainer();
            liftParticle.particle.Play("ArtResources/Effect/Particle/Skill/P_ZS_FlyLifting_01", 0f, 0, 1f);
            liftParticle.tranform.SetPositionAndRotation(mSprite.RootTrans.position, mSprite.RootTrans.rotation);

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                TMAudioManager.Instance.SetFootStepActive(false);
                CriAtomStatics.PlayCue3DAsync(animationName, mSprite.RootTrans.position, mSprite.RootTrans.eulerAngles, 1f);
            }

            // With the 1500 ms example, mFlyUpTime is 1400 ms, the same point at which Update
            // leaves the state, so progress is about 1 at exit. The start height is the air-space
            // lifting height at the current position, not the current root z.
            if (RideRegisterVO.IsFlyHorse(mSprite.HorseID) || mSprite.BianShenCanFly)
            {
                mStartFlyUpTime = Time.milliseconds;
                mFlyUpTime = mLiftEndMillisecs - Time.milliseconds - 100;
                mFlyUpHeight = UnifiedConfig.SpecialPara.GetIntData("FlyHighDistance");
                Vector3 liftPos = mSprite.RootTrans.position;
                GameFramework.GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.GetLiftingHeight(ref liftPos);
                mStartHeight = liftPos.z;
            }
            else
            {
                mFlyUpHeight = 0f;
            }
        }

        public override void Update()
        {
            // Leaving 100 ms early lines up with the end of the climb window. When no climb was
            // scripted, the leader is first placed at the air-space lifting height. The rest of
            // Update still runs in this frame after SetAction.
            if (Time.milliseconds > mLiftEndMillisecs - 100)
            {
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    Vector3 liftPos = mSprite.RootTrans.position;
                    GameFramework.GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.GetLiftingHeight(ref liftPos);
                    if (mFlyUpHeight <= 0f)
                        mSprite.Motor3D.SetCurrentPosition(liftPos, false);
                }
                mController.SetAction(GActions.AirSubState);
            }

            if (Time.milliseconds > mUpdateHeightOffsetTime)
            {
                mSprite.UpdateRootHeightOffset();
                mUpdateHeightOffsetTime = 0;
            }

            if (mFlyUpHeight > 0f)
            {
                // The climb is linear: 700 ms into a 1400 ms window gives progress 0.5 and a
                // height of half mFlyUpHeight above mStartHeight. Once progress passes 1, the root
                // stays where the last frame put it.
                float progress = (Time.milliseconds - mStartFlyUpTime) / mFlyUpTime;
                if (progress <= 1f)
                {
                    float height = mFlyUpHeight * progress;
                    if (mSprite.RootTrans != null)
                    {
                        mSprite.RootTrans.position = new Vector3(mSprite.RootTrans.position.x, mSprite.RootTrans.position.y, mStartHeight + height);
                        // Copies the moved root position into the motor so that both hold the same
                        // position.
                        mSprite.Motor3D.SetCurrentPosition(mSprite.RootTrans.position, false);
                    }
                }
            }
        }

        public override bool CanChangeState(GActions targetAction)
        {
            // Returns false for every target action, so no change request checked here is accepted
            // while lifting. The state is left only through the SetAction call in Update.
            return false;
        }

        public override void OnExit(RoleBaseState nextState)
        {
            mSprite.HorseControl.PlayHorseSound("");
        }
    }
}
