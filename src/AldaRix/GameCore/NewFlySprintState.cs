/*
 * Runs a two-stage flight sprint. OnEnter starts the sprint clip sequence on the horse or the
 * role. For the leader it also sets the stage-one speed and FOV, the blur post-effect and an act
 * effect. Update works from stored absolute times: it plays the closing clip once, advances
 * SprintState after the first clip, ramps the blur in and out, and switches to stage-two speed and
 * FOV. It leaves for AirSubState when the second stage ends. Update also tracks water cells under
 * the role and shows three spray particles near the surface. OnExit undoes the leader's speed,
 * camera and effect changes and releases any particles.
 */
using System.Collections.Generic;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using AldaRix.GameData;
using AldaRix.Grid;
using ZalbeRia;
using AldaRix.Audio;

namespace AldaRix.GameCore
{
    public class NewFlySprintState : RoleBaseState
	{
        /// <summary>
        /// Static post-effect material path shared by every instance. The first constructor chooses
        /// it once, based on SystemInfo.useES3x.
        /// </summary>
        public static string SprintPostEffectPath;
        //为了切换状态方便，记录具体时间点以判断状态是否该变化
        private int mSprint1EndTime;
        /// <summary>
        /// End of the second stage. When it is reached, Update restores the default speed and FOV
        /// and leaves the state. The closing clip and the blur fade are timed backwards from this
        /// value.
        /// </summary>
        private int mSprint2EndTime;
        /// <summary>
        /// Time at which the closing clip starts: mSprint2EndTime minus the clip length, so the
        /// clip finishes as the sprint does.
        /// </summary>
        private int mSprintEndAnimPlayTime;
        /// <summary>
        /// mMaxEffectTime ends the blur ramp-up. mEndEffectTime starts the ramp-down one lerp
        /// duration before mSprint2EndTime.
        /// </summary>
        private int mMaxEffectTime;
        private int mEndEffectTime;
        /// <summary>
        /// 0 during stage one and 1 once stage-two speed and FOV have been applied. This makes the
        /// stage switch run only once per entry.
        /// </summary>
        private int mFlyStage = 0;
        private ActEffectGroupPlayer mActPlayer;
        private ParticleContainer mSprintWaterParticle1;
        private ParticleContainer mSprintWaterParticle2;
        private ParticleContainer mSprintWaterParticle3;
        /// <summary>
        /// Last grid cell (world coordinate divided by 100) for which the water state was
        /// evaluated.
        /// </summary>
        private Vector3Int mLastWorldGrid;
        /// <summary>
        /// Water surface z recorded when the role enters a water region. It is reused as the
        /// particle height until the next entry into water.
        /// </summary>
        private float mWaterHeight;
        private bool mIsInWaterGrid;
        private bool mIsNearWaterSurface;
        /// <summary>
        /// True while the closing clip is still pending; Update clears it once the clip is played.
        /// </summary>
        private bool mEndAnimPlaying;
        /// <summary>
        /// Absolute time at which the first sprint clip ends. Update then adds one to SprintState
        /// and sets this field to 0, so the bump fires once.
        /// </summary>
        public int FirstAnimEndTime = 0;

        public NewFlySprintState(RoleActionController controller)
			: base(controller, GActions.FlySprint)
		{
            if (SprintPostEffectPath == null)
            {
                SprintPostEffectPath = !SystemInfo.useES3x ? 
                    "/Game/ArtShare/SpecialEffectMaterials/FlySprintPostEffect_Inst.FlySprintPostEffect_Inst" : 
                    "/Game/ArtShare/SpecialEffectMaterials/FlySprintPostEffect_Inst_m.FlySprintPostEffect_Inst_m";
            }
        }

        public override void OnEnter(RoleBaseState prevState)
		{
            // A leader sprint starts at SprintState 1. ReEnter expects this overwrite and restores
            // its own value afterwards.
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                mController.SprintState = 1;
                mSprite.CurRoleData.FlyState = 1;
                GameFramework.GameInstance.Game.SpriteSetFlyState(FlyState.Sprint_1, mSprite.Motor3D.WorldCoord, true);
            }

            mIsInWaterGrid = false;
            mIsNearWaterSurface = false;
            mFlyStage = 0;

            string animationName = "FlySpring01";
            string animationName2 = "FlySpring02";

            if (mSprite.OnHorse && mSprite.HorseControl != null)
            {
                mSprite.HorseControl.PlayHorseSequence(animationName, animationName2);
                float horseanimationLength = mSprite.HorseControl.GetHorseAnimLength("FlySpring03");
                int horseAnimTime = (int)(horseanimationLength * 1000);

                mSprintEndAnimPlayTime = mSprint2EndTime - horseAnimTime;
                // For a horse, the closing clip is scheduled only when it has a nonzero length and
                // the map is not an Atlantis action map.
                mEndAnimPlaying = horseAnimTime > 0 && !ChangeMapModule.IsAtlantisActionType;

                if (mSprite.SpriteType == GSpriteTypes.Leader && mSprite.OnHorse)//骑乘加速
                {
                    RideRegisterVO rideData = ConfigVO<RideRegisterVO>.Instance.GetData(mSprite.HorseID);
                    if (rideData != null && !string.IsNullOrEmpty(rideData.DashSound))
                    {
                        mSprite.HorseControl.PlayHorseSound(rideData.DashSound);
                    }
                }
            }
            else
            {
                string prefixAnimName, prefixAnimName2;
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animationName = "YTLDS_SwimtoFast";
                    animationName2 = "YTLDS_Swim_Fast";
                    mEndAnimPlaying = true;

                    prefixAnimName = animationName;
                    prefixAnimName2 = animationName2;
                }
                else
                {
                    mEndAnimPlaying = true;
                    prefixAnimName = mSprite.GetPrefixAnimName(animationName);
                    prefixAnimName2 = mSprite.GetPrefixAnimName(animationName2);
                }

                if (mSprite.Animation != null)
                {
                    mSprite.AnimationPlaySequence(prefixAnimName, prefixAnimName2);
                    string wrapAnim3 = "FlySpring03";
                    if (ChangeMapModule.IsAtlantisActionType)
                    {
                        wrapAnim3 = "YTLDS_FasttoSwim";
                    }

                    wrapAnim3 = mSprite.GetPrefixAnimName(wrapAnim3);
                    // Uses the same backward timing as the horse branch, with the length of the
                    // prefixed closing clip.
                    mSprintEndAnimPlayTime = mSprint2EndTime - (int)(mSprite.Animation[wrapAnim3].length * 1000);

                    // OnEnter sets FirstAnimEndTime only here, when the role plays its own clip
                    // sequence through its Animation component.
                    FirstAnimEndTime = Time.milliseconds + (int)(mSprite.Animation[prefixAnimName].length * 1000);
                }
                else
                {
                    // Without an Animation component, the looping clip name and wrap mode are
                    // stored on the controller instead. The closing clip is then assumed to take
                    // 500 ms.
                    mController.RolePreAnimName = animationName2;
                    mController.RolePreWrapMode = WrapMode.Loop;
                    mSprintEndAnimPlayTime = mSprint2EndTime - 500;
                }
            }
            

            mSprite.PlayWingsAnimSequence(animationName, animationName2);
            mSprite.Motor3D.SetFlyType(EFlyType.Fly, false, false);
            mSprite.UpdateRootHeightOffset();

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // Stage-one speed is looked up by occupation and then indexed by FlySprintState.
                // With a path flight type the velocity follows the path direction; otherwise it
                // follows the root's facing.
                List<int[]> attrArray = FlyConst.ListAllOccSprintSpeed1[mSprite.Occupation];
                mSprite.FlySpeed = attrArray[0][mSprite.FlySprintState];
                if (mSprite.Motor3D.FlyType != EFlyType.Path)
                    mSprite.Motor3D.SetVelocity(mSprite.RootTrans.forward * mSprite.FlySpeed);
                else
                    mSprite.Motor3D.SetVelocity(mSprite.Motor3D.CurFlyDir * mSprite.FlySpeed);

                GameFramework.GameInstance.Game.SpriteFly(mSprite.Motor3D.WorldCoord, mSprite.Motor3D.Velocity, 0);

                CameraManager.Instance.CurrentController.TargetFOV = FlyConst.SprintFOV1[0][mSprite.FlySprintState];
                // Blur starts at 0 and Update ramps it. Turbulence is set once for the sprint
                // level.
                CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 1f);
                CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "BlurScale", 0f);
                CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "TurbScale", FlyConst.SprintEffectTurbScale[mSprite.FlySprintState]);
                // Ramp window example: with a 300 ms lerp time, blur reaches full strength 300 ms
                // after entry and starts fading 300 ms before mSprint2EndTime.
                mMaxEffectTime = Time.milliseconds + FlyConst.SprintEffectLerpTime[mSprite.FlySprintState];
                mEndEffectTime = mSprint2EndTime - FlyConst.SprintEffectLerpTime[mSprite.FlySprintState];

                mActPlayer = ActEffectManager.Instance.PlayAct(14, 0, mSprite, null);
                TMAudioManager.Instance.SetFootStepActive(false);
                TMAudioManager.PlayCue3D("FlySpring01", mSprite);
            }
		}
        public override void ReEnter()
        {
            int saveSprintState = mController.SprintState;
            OnEnter(this); //会重置SprintState等状态，需要暂时记录一下加速等级，重新进入后恢复录制数据
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                mController.SprintState = saveSprintState;
                // Moves to the next odd value: a saved 1 becomes 2 and then 3, and a saved 2
                // becomes 3. The result is always odd, like the 1 that OnEnter writes, while
                // Update's first-clip bump makes it even.
                mController.SprintState++;
                if (mController.SprintState % 2 == 0) mController.SprintState++;
            }
        }
        public override void OnExit(RoleBaseState nextState)
        {
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                mSprite.HorseControl.PlayHorseSound("");
                // Leaving before the second stage ends means Update never restored the default
                // speed, post-effect weight and FOV, so they are restored here.
                if (Time.milliseconds < mSprint2EndTime)
                {
                    mSprite.FlySpeed = FlyConst.GetDefaultFlySpeed(mSprite);
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
                    CameraManager.Instance.CurrentController.TargetFOV = CameraManager.Instance.Use3DCamera ?
                    CameraConst.DefaultFreeFOV : CameraConst.DefaultFixedFOV;
                }
                if (RoleActionController.LeaderLoopSoundPlayer != null)
                {
                    RoleActionController.LeaderLoopSoundPlayer.Stop();
                }
                if (mActPlayer != null)
                {
                    mActPlayer.Stop();
                    mActPlayer = null;
                }
                CameraManager.Instance.SwitchToNormalCamera();
                // Every leader exit reports the sprint level to SkillManager and then clears
                // SprintState to 0, whether the sprint finished or was cut short.
                SkillManager.UseSprintSkill(mSprite.FlySprintState, 0);
                mController.SprintState = 0;
            }
            // The three water particles are always acquired and released together, so checking the
            // first one is enough.
            if (mSprintWaterParticle1 != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(mSprintWaterParticle1);
                ParticleEffectManager.ReleaseParticleContainer(mSprintWaterParticle2);
                ParticleEffectManager.ReleaseParticleContainer(mSprintWaterParticle3);
                mSprintWaterParticle1 = null;
                mSprintWaterParticle2 = null;
                mSprintWaterParticle3 = null;
            }
        }

		public override void Update()
		{
            int currTime = Time.milliseconds;

            //结束动画，播放一次迅影动作，在到达结束时间前mSprintEndAnimPlayTime播放~4s
            if (mEndAnimPlaying && currTime > mSprintEndAnimPlayTime)
            {
                string wrapAnim3 = "FlySpring03";
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    wrapAnim3 = "YTLDS_FasttoSwim";
                }

                // When the sprite has no Animation component, only the wing clip is played.
                if (mSprite.Animation != null)
                {
                    // A rider plays the fixed FlySpring03 clip on the horse, even on Atlantis maps
                    // where the role's clip name would be swapped.
                    if (mSprite.OnHorse)
                    {
                        mSprite.HorseControl.PlayHorseAnim("FlySpring03");
                    }
                    else
                    {
                        string prefixAnimName = mSprite.GetPrefixAnimName(wrapAnim3);
                        mSprite.AnimationPlay(prefixAnimName, WrapMode.ClampForever);
                    }
                }
                wrapAnim3 = mSprite.GetWingPrefixAnimName(wrapAnim3);
                mSprite.PlayWingsAnimation(wrapAnim3, WrapMode.ClampForever);

                if (mSprite.SpriteType == GSpriteTypes.Leader)
                    TMAudioManager.PlayCue3D("FlySpring03", mSprite, 1f);

                mEndAnimPlaying = false;
            }

            if (FirstAnimEndTime > 0 && Time.milliseconds > FirstAnimEndTime)
            {
                FirstAnimEndTime = 0;
                mController.SprintState += 1;
            }
            

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // Blur ramp-up example: with a 400 ms lerp time and 100 ms left until
                // mMaxEffectTime, effectPower is 1 - 100/400 = 0.75 of the level's blur scale.
                // After mEndEffectTime the blur falls linearly to 0 at mSprint2EndTime. Between
                // the two windows the value is left unchanged.
                if (currTime <= mMaxEffectTime)
                {
                    float effectPower = 1 - (mMaxEffectTime - currTime) / (float)FlyConst.SprintEffectLerpTime[mSprite.FlySprintState];
                    CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "BlurScale",
                        effectPower * FlyConst.SprintEffectBlurScale[mSprite.FlySprintState]);
                }
                else if (currTime >= mEndEffectTime)
                {
                    float effectPower = (mSprint2EndTime - currTime) / (float)FlyConst.SprintEffectLerpTime[mSprite.FlySprintState];
                    CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "BlurScale",
                        effectPower * FlyConst.SprintEffectBlurScale[mSprite.FlySprintState]);
                }
                // The post-effect weight is set again every frame, so it drops to 0 while the main
                // camera is close and returns to 1 otherwise.
                if (CameraManager.Instance.IsMainCameraClose)
                {
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0);
                }
                else
                {
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 1f);
                }
            }

            // At the end of the sprint every role gets the default speed back. For the leader,
            // velocity is rescaled along the fly direction and reported, and the camera effects
            // are reset. Control then passes to AirSubState.
            if (currTime >= mSprint2EndTime)
            {
                mSprite.FlySpeed = FlyConst.GetDefaultFlySpeed(mSprite);
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    if (mSprite.Motor3D.FlyType == EFlyType.Fly || mSprite.Motor3D.FlyType == EFlyType.Path)
                    {
                        mSprite.Motor3D.SetVelocity(mSprite.Motor3D.CurFlyDir * mSprite.FlySpeed);
                        GameFramework.GameInstance.Game.SpriteFly(mSprite.Motor3D.WorldCoord, mSprite.Motor3D.Velocity, 0);
                    }
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
                    CameraManager.Instance.CurrentController.TargetFOV = CameraManager.Instance.Use3DCamera ?
                    CameraConst.DefaultFreeFOV : CameraConst.DefaultFixedFOV;
                }
                mController.SetAction(GActions.AirSubState);
            }
            else
            {
                // The stage switch runs once, guarded by mFlyStage. It uses the same speed table
                // as stage one, switches the FOV to the stage-two value and starts the looping
                // sprint sound.
                if (mFlyStage == 0 && currTime >= mSprint1EndTime)
                {
                    mFlyStage++;
                    if (mSprite.SpriteType == GSpriteTypes.Leader)
                    {
                        List<int[]> attrArray = FlyConst.ListAllOccSprintSpeed1[mSprite.Occupation];
                        mSprite.FlySpeed = attrArray[0][mSprite.FlySprintState];
                        if (mSprite.Motor3D.FlyType == EFlyType.Fly || mSprite.Motor3D.FlyType == EFlyType.Path)
                        {
                            mSprite.Motor3D.SetVelocity(mSprite.Motor3D.CurFlyDir * mSprite.FlySpeed);
                            GameFramework.GameInstance.Game.SpriteFly(mSprite.Motor3D.WorldCoord, mSprite.Motor3D.Velocity, 0);
                        }

                        CameraManager.Instance.CurrentController.TargetFOV = FlyConst.SprintFOV2[0][mSprite.FlySprintState];
                        if (RoleActionController.LeaderLoopSoundPlayer != null)
                        {
                            RoleActionController.LeaderLoopSoundPlayer.Play("FlySpring02", false, 0f);
                        }
                    }
                }
                Vector3Int worldCoord = mSprite.Motor3D.WorldCoord;
                Point playerPos = new Point(worldCoord.x, worldCoord.y);
                int playerHeight = worldCoord.z;
                //将worldCoord转换为格子下标
                worldCoord.x /= 100;
                worldCoord.y /= 100;
                worldCoord.z /= 100;
                //(常规3D飞行)进入水面判断
                bool wasNearWaterSurface = mIsNearWaterSurface;
                // The water state is re-evaluated only when the cell changes. For example, world x
                // 1234 and 1299 both fall in cell 12, so mIsNearWaterSurface keeps its value while
                // the role stays in one cell, even if its height changes.
                if (worldCoord.x != mLastWorldGrid.x || worldCoord.y != mLastWorldGrid.y || worldCoord.z != mLastWorldGrid.z)
                {
                    mLastWorldGrid = worldCoord;
                    GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
                    bool inWaterGrid = mapData.IsInWaterRegion(playerPos, mSprite.StandLayer);
                    // The surface is sampled only on a transition into a water region. z is zeroed
                    // before the query, and mWaterHeight keeps the result.
                    if (inWaterGrid && !mIsInWaterGrid)
                    {
                        //刚进入水域格子，记录水面高度
                        Vector3 waterSurfacePos = mSprite.Motor3D.FWorldPos;
                        waterSurfacePos.z = 0;
                        TM3DUtility.GetWaterSurfacePos(ref waterSurfacePos);
                        mWaterHeight = waterSurfacePos.z;
                    }
                    mIsInWaterGrid = inWaterGrid;

                    // Near the surface means inside a water region and less than
                    // WaterEffectThreshold above the stored surface height. The comparison uses
                    // the raw world z read before the division by 100.
                    mIsNearWaterSurface = mIsInWaterGrid && playerHeight - mWaterHeight < FlyConst.WaterEffectThreshold;
                }
                // Particles are acquired when the role comes near the surface and released as soon
                // as it leaves, so at most one set of three is held.
                if (mIsNearWaterSurface && mSprintWaterParticle1 == null)
                {
                    mSprintWaterParticle1 = ParticleEffectManager.GetParticleContainer();
                    mSprintWaterParticle2 = ParticleEffectManager.GetParticleContainer();
                    mSprintWaterParticle3 = ParticleEffectManager.GetParticleContainer();
                    mSprintWaterParticle1.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFlySprint_01", 0f, 0);
                    mSprintWaterParticle2.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFlySprint_02", 0f, 0);
                    mSprintWaterParticle3.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFlySprint_03", 0f, 0);
                }
                else if (!mIsNearWaterSurface && mSprintWaterParticle1 != null)
                {
                    ParticleEffectManager.ReleaseParticleContainer(mSprintWaterParticle1);
                    ParticleEffectManager.ReleaseParticleContainer(mSprintWaterParticle2);
                    ParticleEffectManager.ReleaseParticleContainer(mSprintWaterParticle3);
                    mSprintWaterParticle1 = null;
                    mSprintWaterParticle2 = null;
                    mSprintWaterParticle3 = null;
                }
                // Each frame the spray sits on the water surface, pushed ahead along the facing by
                // the level's offset. The three particles are fanned at the role's yaw, yaw +25
                // degrees and yaw -18 degrees.
                if (mSprintWaterParticle1 != null)
                {
                    Vector3 particlePos = mSprite.Motor3D.FWorldPos;
                    particlePos.z = mWaterHeight;
                    particlePos += mSprite.RootTrans.forward * FlyConst.SprintWaterEffectOffset[mSprite.FlySprintState];
                    float roleEulerZ = mSprite.RootTrans.eulerAngles.z;
                    mSprintWaterParticle1.tranform.SetPositionAndRotation(particlePos, Quaternion.Euler(0, 0, roleEulerZ));
                    mSprintWaterParticle2.tranform.SetPositionAndRotation(particlePos, Quaternion.Euler(0, 0, roleEulerZ + 25f));
                    mSprintWaterParticle3.tranform.SetPositionAndRotation(particlePos, Quaternion.Euler(0, 0, roleEulerZ - 18f));
                }
            }
        }

        /// <summary>
        /// While sprinting, only AirSubState, FlyFalling and MapTravel return true; every other
        /// target returns false.
        /// </summary>
        public override bool CanChangeState(GActions targetAction)
		{
			switch (targetAction)
			{
				case GActions.AirSubState:
				case GActions.FlyFalling:
				case GActions.MapTravel:
					return true;
			}

			return false;
		}
	}
}
