/*
 * Drives one player in the flying game: Start places the sprite on the camera track, creates the
 * track motor and loads the body, and Update then runs every frame to move and tilt the sprite and
 * step a small action state machine. The state in mAction switches among Flying, FlySprint,
 * Injured, Magic and Death; the action methods set it and Update returns it to Flying when a
 * sprint, hit animation or skill effect ends. Entering and leaving sprint also change the camera
 * FOV and the weight of a post-process material whose path is kept in a static field. Start must
 * run before Update, because Update uses the track motor that Start creates.
 */
using System;
using ZalbeRia;

using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;


namespace AldaRix.FlyGame
{
	public class FlyGamePlayer : FlyGameEntity
	{
		public long RoleID
		{
			get
			{
				return Sprite.RoleID;
			}
		}

		public GActions Action
		{
			get
			{
				return mAction;
			}
		}

		public bool IsFlySprint
        {
            get { return bFlySprint; }
        }

		private static readonly string[] PreAttackParticles = new string[] { "P_KZ_XL_ZS", "P_KZ_XL_FS", "P_KZ_XL_GS", "", "", "" };
        /// <summary>
        /// Pooled particle holder taken in Start and returned in Stop; the sprint particle and the
        /// award box effect both play through it.
        /// </summary>
        private ParticleContainer particleContainer = null;
        /// <summary>
        /// Skill effect started by DoAttack; Update clears it and returns to Flying once it reports
        /// finished and its time has reached its animation length.
        /// </summary>
        private ActEffectGroupPlayer mCurrentActPlayer = null;
        /// <summary>
        /// Roll in degrees: Update picks the target from the sideways plane movement each frame,
        /// and the current value eases toward it.
        /// </summary>
        private float mTargetMoveRoll = 0f;
        private float mCurMoveRoll = 0f;
        /// <summary>
        /// Time.milliseconds value at which the Injured state ends, set by DoInjured.
        /// </summary>
        private int mInjureEndTime = 0;
        /// <summary>
        /// Static, so the path chosen in the first Start is shared by every player instance.
        /// </summary>
        private static string SprintPostEffectPath;
        /// <summary>
        /// Upper limit for mCurEffectScale, which grows by frame delta time while sprinting.
        /// </summary>
        private float mMaxEffectScale = 20f;
		private float mCurEffectScale = 0f;

		/// <summary>
		/// Previous plane position, track point and smoothed rotation, compared with the current
		/// frame in Update to get movement and tilt.
		/// </summary>
		private Vector2 mLastPlanePos;
		private Vector3 mLastObjTrackPos;
		private Quaternion mLastRotation;

		public GActions mAction = GActions.Flying;
        private bool bFlySprint = false;
        public RoleSpriteBase Sprite;
		public FlyGameEntityTrackMotor TrackMotor;

		public override Transform RootTrans
		{
			get
			{
				return Sprite.RootTrans;
			}
		}

		public void Start()
		{
            particleContainer = ParticleEffectManager.GetParticleContainer();

            mIsAlive = true;

			// The starting track distance comes from the scene's per-role offsets and falls back
			// to 0 when the table is null or has no entry for this role.
			int dist = 0;
			if (FlyGameScene.Instance.InitTraceOffset != null && FlyGameScene.Instance.InitTraceOffset.ContainsKey(RoleID))
			{
				dist = FlyGameScene.Instance.InitTraceOffset[RoleID];
			}
			Sampler.SetTrackPosition(dist);

			// A leader or other-player sprite that already has its animation is set up now;
			// otherwise the callback runs once Sprite.Start finishes loading the body.
			if ((Sprite.SpriteType == GSpriteTypes.Leader || Sprite.SpriteType == GSpriteTypes.Other) && Sprite.Animation)
			{
				OnRoleBodyLoadComplete(Sprite);
			}
			else
			{
				Sprite.LoadRoleComplete = OnRoleBodyLoadComplete;
				Sprite.Start();
			}

			// 是否显示其他玩家
			int isShowOher = GameInstance.Game.GameScene.IsOtherRoleVisible == true ? 0 : 1;
			// 0 means other roles are visible, so the sprite is shown only in that case.
			if (isShowOher == 0)
			{
				Sprite.ShowObject();
			}

			// Seeding the last-frame values means the first Update measures movement and rotation
			// from the spawn pose rather than from zero.
			mLastPlanePos = Vector2.zero;
			mLastRotation = Sampler.CamWorldRotation;
			mLastObjTrackPos = Sampler.ObjTrackPosition;

			mWorldPosition = Sampler.ObjTrackPosition;
			Sprite.RootTrans.rotation = mLastRotation;
			Sprite.RootTrans.position = mWorldPosition;

            // Uniform root scale taken from the FlyScale special parameter.
            float rootScale = UnifiedConfig.SpecialPara.GetFloatData(SpecialParamsID.FlyScale);
            Vector3 vec = new Vector3(rootScale, rootScale, rootScale);
            Sprite.RootTrans.localScale = vec;

            TrackMotor = new FlyGameEntityTrackMotor(Sampler);
            // Chosen once, on the first Start, between two material paths depending on
            // SystemInfo.useES3x.
            if (SprintPostEffectPath == null)
            {
                SprintPostEffectPath = !SystemInfo.useES3x ? "/Game/ArtShare/SpecialEffectMaterials/FlySprintPostEffect_Inst.FlySprintPostEffect_Inst" : "/Game/ArtShare/SpecialEffectMaterials/FlySprintPostEffect_Inst_m.FlySprintPostEffect_Inst_m";
            }
		}

		/// <summary>
		/// Moves the player to the given track distance and returns it to Flying with the looping
		/// fly animation.
		/// </summary>
		public void ReConnecnt(int distance)
		{
			Sampler.SetTrackPosition(distance);
			mAction = GActions.Flying;

			if (Sprite.Animation != null)
			{
                string animName = "KZ_Fly";
                animName = Sprite.GetPrefixAnimName(animName);
                Sprite.Animation.Play(animName, WrapMode.Loop, false);
			}
		}

		/// <summary>
		/// Undoes what the fly game set on the sprite: drops the fly-game wing override, returns
		/// the particle container to the pool and goes back to the looping fly animation. Does
		/// nothing when Sprite is null.
		/// </summary>
		public void Stop()
		{
            if (Sprite != null)
            {
                Sprite.SetOverrideWingData(null, OverrideWingType.None);
                if (particleContainer != null)
                {
                    ParticleEffectManager.ReleaseParticleContainer(particleContainer);
                    particleContainer = null;
                }
                if (Sprite.Animation != null)
                {
                    string animName = "KZ_Fly";
                    animName = Sprite.GetPrefixAnimName(animName);
                    Sprite.Animation.Play(animName, WrapMode.Loop, false);
                }
            }
		}

		public void Update()
		{
			// Nothing moves while dead; ExternalDeath sets Death and FlyGamePlayerReAlive clears
			// it.
			if (Sprite == null || Sprite.RootTrans == null)
				return;

			if (Action == GActions.Death)
				return;

			Sprite.UpdateEffect();

			// TrackMotor.Update runs first so that the PlanePos and TrackMoveSpeed read below are
			// this frame's values.
			TrackMotor.Update();
			Vector2 v2PlanePos = TrackMotor.PlanePos;
			// The plane position is an offset along the camera's local Y and Z axes, and the root
			// is then pulled back PlayerCenterOffset along local Z. Example with identity
			// rotation, plane (50, 20) and the default offset 100: the world position is track +
			// (0, 50, 20) and the root sits at track + (0, 50, -80).
			mWorldPosition = Sampler.ObjTrackPosition + Sampler.CamWorldRotation * new Vector3(0f, v2PlanePos.x, v2PlanePos.y);
			Sprite.RootTrans.position = mWorldPosition - Sampler.CamWorldRotation * new Vector3(0f, 0f, FlyGameSettings.PlayerCenterOffset);

			// Only X and Y change of the track point counts as movement; with none, rotation and
			// roll keep last frame's values.
			Vector3 moveDir = Sampler.ObjTrackPosition - mLastObjTrackPos;
			moveDir.z = 0f;
			mLastObjTrackPos = Sampler.ObjTrackPosition;
			
			// 有位移
			if (moveDir != Vector3.zero)
			{
				{
					Quaternion curRot = Sampler.CamWorldRotation;
					// Moves 5% of the way toward the camera rotation each frame, which smooths
					// sharp track turns.
					mLastRotation = Quaternion.Slerp(ref mLastRotation, ref curRot, 0.05f);
				}

				// Sideways motion picks the roll: moving toward +X tilts -30 degrees, moving
				// toward -X tilts +30, and no change gives 0.
				float planeDeltaX = v2PlanePos.x - mLastPlanePos.x;
				if (planeDeltaX > 0f)
				{
					mTargetMoveRoll = -30;
				}
				else if (planeDeltaX == 0f)
				{
					mTargetMoveRoll = 0;
				}
				else
				{
					mTargetMoveRoll = 30;
				}

				mLastPlanePos = v2PlanePos;

				if (mTargetMoveRoll != mCurMoveRoll)
				{
					// Eases 10% toward the target per frame and snaps once within 0.5 degrees.
					// Example from 0 toward 30: 3, then 5.7, then 8.13, with the gap shrinking by
					// 10% each frame.
					mCurMoveRoll = Mathf.Lerp(mCurMoveRoll, mTargetMoveRoll, 0.1f);
					if (Mathf.Abs(mCurMoveRoll - mTargetMoveRoll) < 0.5f)
						mCurMoveRoll = mTargetMoveRoll;
				}

				if (mCurMoveRoll != 0f)
				{
					{
						Quaternion rotationVec = Quaternion.identity;
						// Roll is applied around the smoothed rotation's forward axis, on top of
						// that rotation.
						Quaternion.AngleAxis(ref rotationVec, mCurMoveRoll, mLastRotation * Vector3.forward);
						Sprite.RootTrans.rotation = rotationVec * mLastRotation;
					}
				}
				else
				{
					Sprite.RootTrans.rotation = mLastRotation;
				}
			}

			// Judge Player State
			if ((TrackMotor.TrackMoveSpeed >= FlyGameSettings.FlySprintSpeed || FlyGameScene.Instance.FocusSprintSpeed > 0f) && mAction != GActions.FlySprint)
			{
				mAction = GActions.FlySprint;
                bFlySprint = true;
                var camController = CameraManager.Instance.CurrentController as FlyGameCameraController;
                if (camController != null)
                {
                    camController.NotifyCameraToFollow(10f, FlyGameSettings.FastTurnTime);
                }
				if (Sprite.Animation)
				{
					Sprite.Animation.Play("KzFlySpring01", WrapMode.Once, false);

					particleContainer.particle.Play("ArtResources/Effect/Particle/Skill/P_ZS_FlySprint_02");
					particleContainer.tranform.AttachTo(Sprite.RootTrans, EAttachMethod.SnapToTarget, null);
					particleContainer.tranform.localPosition = new Vector3(0f, 0f, 250f);
					particleContainer.tranform.localEulerAngles = new Vector3(0, 0, -90);

					TMAudioManager.PlayCue3D("FlySpring01", Sprite, 1.0f);

					CameraManager.Instance.CurrentController.TargetFOV = FlyConst.SprintFOV1[0][0];
					// Post-effect strength restarts from zero on each new sprint.
					mCurEffectScale = 0f;
				}
			}
			else if ((TrackMotor.TrackMoveSpeed >= FlyGameSettings.FlySprintSpeed || FlyGameScene.Instance.FocusSprintSpeed > 0f) && mAction == GActions.FlySprint)
			{
				// The one-shot start animation plays to its end before the sprint loop replaces
				// it.
				if (Sprite.Animation && !Sprite.Animation.IsPlaying("KzFlySpring01"))
				{
					Sprite.Animation.Play("KzFlySpring02", WrapMode.Loop, false);
				}				

				// Strength grows by frame delta time and is clamped to 0..mMaxEffectScale; blur
				// gets the negative value and turbulence the positive one.
				mCurEffectScale += Time.deltaTime;
				mCurEffectScale = Mathf.Clamp(mCurEffectScale, 0f, mMaxEffectScale);
                CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "BlurScale", -mCurEffectScale);
                CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "TurbScale", mCurEffectScale);

				// Effect weight is zero while the main camera is close and full otherwise, checked
				// again on every sprint frame.
				if (CameraManager.Instance.IsMainCameraClose)
				{
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
				}
				else
				{
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 1f);
				}
			}
			else 
			{
				// Leaving sprint undoes the entry: fly loop, Flying state, the default FOV for the
				// current camera mode and zero post-effect weight.
				if (mAction == GActions.FlySprint)
				{
					if (Sprite.Animation)
					{
                        string animName = "KZ_Fly";
                        animName = Sprite.GetPrefixAnimName(animName);
                        Sprite.Animation.Play(animName, WrapMode.Loop, false);
					}

					mAction = GActions.Flying;
                    bFlySprint = false;
                    CameraManager.Instance.CurrentController.TargetFOV = CameraManager.Instance.Use3DCamera ? CameraConst.DefaultFreeFOV : CameraConst.DefaultFixedFOV;

                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
				}

				if (mAction == GActions.Injured)
				{
					// Injured ends once the clock passes the time set by DoInjured.
					if (Time.milliseconds >= mInjureEndTime)
					{
						if (Sprite.Animation)
						{
                            string animName = "KZ_Fly";
                            animName = Sprite.GetPrefixAnimName(animName);
                            Sprite.Animation.Play(animName, WrapMode.Loop, false);
						}
						mAction = GActions.Flying;
					}
				}

                if (mCurrentActPlayer != null)
                {
                    // Both checks must hold: the skill effect reports finished and has played its
                    // full animation length.
                    if (mCurrentActPlayer.mFinished && mCurrentActPlayer.mTime >= mCurrentActPlayer.mAnimLength)
                    {
                        mCurrentActPlayer = null;
                        mAction = GActions.Flying;
                        if (Sprite.Animation)
                        {
                            string animName = "KZ_Fly";
                            animName = Sprite.GetPrefixAnimName(animName);
                            Sprite.Animation.Play(animName, WrapMode.Loop, false);
                        }
                    }
                }
			}	
		}

		/// <summary>
		/// Only hides the sprint post effect; mAction and bFlySprint are left for Update to change.
		/// </summary>
		public void CancelFlySprint()
		{
			CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
		}
#region Action
		/// <summary>
		/// Looks up the box config, then the decoration effect for the given box level, and plays
		/// it on the shared particle container attached to the root; a missing config at either
		/// step plays nothing.
		/// </summary>
		public void PlayEffectWhileGetAwardBox(int BoxId, int BoxLevel)
		{
            var BoxVO = ConfigVO<FubenBoxVO>.Instance.GetData(BoxId);
            if (BoxVO != null)
            {
                var effectData = ConfigVO<DecorationVO>.Instance.GetData(BoxVO.GetEffectID(BoxLevel));
                if (effectData != null)
                {
                    particleContainer.particle.Play(effectData.EffectData.AssetName, 0f, 0);
                    particleContainer.tranform.AttachTo(RootTrans, EAttachMethod.SnapToTarget, null);
                }
            }
		}

		/// <summary>
		/// Enters Death once; further calls do nothing until FlyGamePlayerReAlive.
		/// </summary>
		public void ExternalDeath()
		{
			if (Action != GActions.Death)
			{
				mAction = GActions.Death;
				if (Sprite.Animation)
				{
					Sprite.Animation.Play("KZ_Die", WrapMode.ClampForever, false);
				}
			}
		}

		/// <summary>
		/// Without syncServer, plays the skill effect locally and enters Magic, and Update returns
		/// to Flying when it ends. With syncServer, uses the skill and sends the attack, aimed at
		/// the target monster's position when it is in the scene, otherwise at a point 500 units
		/// ahead of the root. An unknown skill ID does nothing.
		/// </summary>
		public void DoAttack(int skillID, long targetID, bool syncServer)
		{
            var vo = MagicInfoVO.GetMagicInfoVO(skillID);
            if (vo == null)
                return;

            FlyGameMonster monster = null;
            FlyGameScene.Instance.Contex.Monsters.TryGetValue(targetID, out monster);
			if (!syncServer)
			{
                // Particle limit is Player for leader and other-player sprites and Monster for any
                // other sprite type.
                mCurrentActPlayer = ActEffectManager.Instance.PlayAct(vo.GetEffectGroupID, skillID, Sprite, targetID, mWorldPosition, mWorldPosition, Sprite.RootTrans.rotation, false, (Sprite.SpriteType == GSpriteTypes.Leader || Sprite.SpriteType == GSpriteTypes.Other) ? ActParticleLimitType.Player : ActParticleLimitType.Monster, false);
                if (mCurrentActPlayer == null)
                {
                    Debug.LogError("No Effect config for Skill " + skillID);
                    return;
                }
                mAction = GActions.Magic;
            }

			if (syncServer)
			{
                Debug.LogError("DoAttack SendAttackCmd " + skillID);
                SkillManager.UseSkill(skillID);
                if (monster != null)
                {
                    FlyGameScene.Instance.SendAttackCmd(skillID, targetID, monster.WorldPosition);
                }
                else
                {
                    FlyGameScene.Instance.SendAttackCmd(skillID, targetID, mWorldPosition + RootTrans.forward * 500f);
                }
			}
		}

		public void DoInjured()
		{
			mAction = GActions.Injured;

			// Falls back to 1 when there is no animation, which gives a 1000 ms hit state.
			float animLength = 1f;
			if (Sprite.Animation)
			{
                string animName = "KZ_hit";
                animName = Sprite.GetPrefixAnimName(animName);
                animLength = Sprite.Animation.Play(animName, WrapMode.ClampForever, false);
			}

			// Play returns a length that is turned into milliseconds; a length of 0.8 sets the end
			// 800 ms from now.
			mInjureEndTime = Time.milliseconds + (int)(animLength * 1000f);
		}

		/// <summary>
		/// Only reports the hit to the server; the local Injured state comes from DoInjured.
		/// </summary>
		public void DoInjuredClient(long monsterID)
		{
			FlyGameScene.Instance.SendInjuredFromClientCmd(RoleID, monsterID);
		}
#endregion

#region Sprite
		/// <summary>
		/// Leaves Death for Flying: restarts the fly loop, calls StopLower, reapplies the fly-game
		/// wing and starts the wing animation.
		/// </summary>
		public void FlyGamePlayerReAlive()
		{
			mAction = GActions.Flying;
			if (Sprite.Animation)
			{
                string animName = "KZ_Fly";
                animName = Sprite.GetPrefixAnimName(animName);
                Sprite.Animation.Play(animName, WrapMode.Loop, false);
				Sprite.Animation.StopLower();
			}

            SetRoleSpriteWing(Sprite);
            Sprite.PlayWingsAnimation("Fly", WrapMode.Loop);
		}

		/// <summary>
		/// Load callback set in Start, or called directly there: marks the sprite Flying, starts
		/// the fly loop and wing animation, and applies the wing.
		/// </summary>
		public void OnRoleBodyLoadComplete(RoleSpriteBase roleSprite)
		{
			roleSprite.Action = GActions.Flying;
			if (roleSprite.Animation)
			{
                string animName = "KZ_Fly";
                animName = Sprite.GetPrefixAnimName(animName);
                Sprite.Animation.Play(animName, WrapMode.Loop, false);
				roleSprite.Animation.StopLower();
			}

            SetRoleSpriteWing(Sprite);

            roleSprite.PlayWingsAnimation("Fly", WrapMode.Loop);
		}

        /// <summary>
        /// Uses the role's own wing when it has one with a positive model ID; otherwise overrides
        /// it with config wing Occupation*1000+101, so occupation 2 gets wing 2101. Stop clears
        /// this override.
        /// </summary>
        public static void SetRoleSpriteWing(RoleSpriteBase sprite)
        {
            if (sprite.CurRoleData.MyWingData != null && sprite.CurRoleData.MyWingData.modelid > 0)
            {
                sprite.UpdateWingData();
            }
            else
            {
                //翅膀
                int wingID = sprite.CurRoleData.Occupation * 1000 + 100 + 1;
                sprite.SetOverrideWingData(new WingsLoadData() { wingVO = ConfigVO<WingVO>.Instance.GetData(wingID) }, OverrideWingType.FlyGame);
            }
        }

#endregion
    }
}
