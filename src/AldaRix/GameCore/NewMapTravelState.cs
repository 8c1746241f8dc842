/*
 * Runs a role's map-travel state, which has two visual modes chosen on entry: a basic teleport
 * with a particle effect and a timer, or an advance travel that lands a shared travel dragon, has
 * the role jump onto it and ride it. OnEnter picks the mode, works out when the animation ends
 * and, for the leader travelling to another map, opens the loading bar and sends a travel-start
 * action. Update waits for that end time and then starts the map change, while stepping the dragon
 * boarding sequence. OnExit and FinishTravelAnimation undo everything that OnEnter set up.
 */
using AldaRix.Audio;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Network;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameCore
{
	public class NewMapTravelState : RoleBaseState
	{
		/// <summary>
		/// Milliseconds an advance travel lasts when the role is already on a horse, counted from
		/// entry.
		/// </summary>
		private static readonly int FlyAwayTime = 2000;

		public GActions PrevState = GActions.GroundSubState;

		/// <summary>
		/// Set once the end time has passed, so the map change is asked for at most once per entry.
		/// </summary>
		private bool mEndTravelAnim;

		/// <summary>
		/// Steps of the dragon boarding sequence in Update: Waiting until the role has dropped,
		/// Jumping while the ride-on animation plays, then Riding; Travelling is only the field's
		/// starting value.
		/// </summary>
		public enum AdvanceTravelState
		{
			Waiting,
			Jumping,
			Riding,
			Travelling,
		}

		private ParticleContainer mBasicTravelEffect;

		private bool mBasicTravel = false;
		private int mTravelAnimEndTime;

		private bool mAdvanceTravel = false;
		private int mDownEndTime;
		private int mRideOnTime;
		private string mRideOnAnimName;
		private Vector3 mLandingPos;
		private NewMapTravelState.AdvanceTravelState mTravelState = NewMapTravelState.AdvanceTravelState.Travelling;
		private Vector3 mStartPos;
		private Vector3 mFlyDir;

		/// <summary>
		/// Set when the leader has asked for the map change. After that, CanChangeState refuses
		/// every target, and OnExit treats the exit as a finished travel instead of an interrupted
		/// one.
		/// </summary>
		private bool mChangeMapMessageSended = false;

		private bool mIsFlying = false;

		private float mJumpDuration;

		private bool mUseDragon = false;
		private bool mOnTheDragon = false;

		public NewMapTravelState(RoleActionController controller) :
			base(controller, GActions.MapTravel)
		{
		}

		/// <summary>
		/// Ride id used for the dragon's look and for the rider's offset and animation; set only
		/// when the dragon is used.
		/// </summary>
		private int overrideDragonID;

		public override void OnEnter(RoleBaseState prevState)
		{
			PrevState = prevState.State;
			// Flight states make the dragon land 100 units below the role rather than ahead of it,
			// and make an interrupted travel resume as FLY_TRAVEL instead of BASE_TRAVEL.
			mIsFlying = (prevState.State == GActions.AirSubState || prevState.State == GActions.FlySprint || prevState.State == GActions.FlyFalling);

			mOnTheDragon = false;
			mUseDragon = false;

			mChangeMapMessageSended = false;
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				mAdvanceTravel = mController.Vars.IsAdvanceTravel;
				// For roles other than the leader, advance travel also needs the dragon to be free
				// (UserID 0) and the travel ride to be a flying mount. Otherwise they fall back to
				// the basic teleport.
				mBasicTravel = !mAdvanceTravel;
			}
			else
			{
		
					// 使用联运特效
					if (mController.Vars.IsAdvanceTravel && GameInstance.Game.GameScene.TravelDragon.UserID == 0 && RideRegisterVO.IsFlyHorse(mController.Vars.TravelDragonID))
					{
						mAdvanceTravel = true;
						mBasicTravel = false;
					}
					else
					{
						mBasicTravel = true;
						mAdvanceTravel = false;
					}
		
			}

			mSprite.UpdateWeaponState(!mSprite.IsInWaterRegion);

			if (mSprite.OnHorse)
				mSprite.HorseControl.PlayHorseAnim("Stand", WrapMode.Loop);

			mStartPos = mSprite.RootTrans.position;

			if (mBasicTravel)
			{
				// Riders keep the 3 second default; roles without a horse use the length of the
				// teleport clip. For example, a 2.2 s clip is raised to 3 s, unless an only-play
				// travel asks for a longer PlayTravelTime.
				float basicTravelLength = 3f;
				if (mSprite.HorseID <= 0)
				{
					basicTravelLength = mSprite.AnimationPlay("BaseTeleport", WrapMode.ClampForever);
				}

                if (mController.Vars.IsOnlyPlayTravelAn)
                {
                    basicTravelLength = Mathf.Max(basicTravelLength, mController.Vars.PlayTravelTime);
                }
                else
                {
                    basicTravelLength = Mathf.Max(basicTravelLength, 3);//最小3秒
                }
				// No more than five basic travel effects play in the scene at once;
				// FinishTravelAnimation decrements the count when it releases this one.
				if (GameInstance.Game.GameScene.TravelEffectCount < 5)
				{
					mBasicTravelEffect = ParticleEffectManager.GetParticleContainer();
					mBasicTravelEffect.particle.Play("ArtResources/Effect/Particle/Item/P_JCCS_001", 0, 0, 1);
					mBasicTravelEffect.tranform.AttachTo(mSprite.RootTrans, EAttachMethod.SnapToTarget, null);
					GameInstance.Game.GameScene.TravelEffectCount++;
				}

				// The timer ends one second before the animation does, so a 3 s travel triggers
				// the map change 2000 ms after entry.
				mTravelAnimEndTime = Time.milliseconds + (int)(basicTravelLength * 1000) - 1000;
				mEndTravelAnim = false;

				TMAudioManager.PlayCue2D("UI_Transfer", 1.0f);
			}
			else if (mAdvanceTravel)
			{
				MapTravelDragonNew dragon = GameInstance.Game.GameScene.TravelDragon;
				Vector3 RightDir = CameraManager.Instance.MainCamera.right;

				// Ground position 100 units ahead, or 100 units below when flying, where the
				// dragon is told to land.
				mLandingPos = mStartPos + (mIsFlying ? Vector3.down : mSprite.RootTrans.forward) * 100;
				if (mSprite.HorseID > 0)
				{
					mTravelAnimEndTime = Time.milliseconds + FlyAwayTime;

					mFlyDir = mSprite.RootTrans.forward;
					mFlyDir.z = 1;
				}
				else
				{
					mUseDragon = true;
					overrideDragonID = mController.Vars.TravelDragonID;
					if (mSprite.SpriteType == GSpriteTypes.Leader)
					{
						RideData data = mSprite.CurRoleData.rideData;
						if (data != null) overrideDragonID = data.useHorseId;
					}
					//覆盖数据为飞行坐骑，使用飞行坐骑资源结算
					if (RideRegisterVO.IsFlyHorse(overrideDragonID))
					{
						// CallLanding returns the time at which the dragon arrives; the travel
						// ends 500 ms earlier. The override id is sent only when it is a flying
						// mount, otherwise 0 is sent.
						mTravelAnimEndTime = dragon.CallLanding(mSprite.RoleID, overrideDragonID, mLandingPos, new Vector2(RightDir.x, RightDir.y), mIsFlying) - 500;
					}
					else
					{
						mTravelAnimEndTime = dragon.CallLanding(mSprite.RoleID, 0, mLandingPos, new Vector2(RightDir.x, RightDir.y), mIsFlying) - 500;
					}
					mTravelState = NewMapTravelState.AdvanceTravelState.Waiting;
					mRideOnAnimName = "AdvanceTeleport";
					// The role gets 600 ms to drop before the ride-on animation starts in Update.
					mDownEndTime = Time.milliseconds + 600;
				}

				mEndTravelAnim = false;
			}

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				if (!mController.Vars.IsTravelSameMap)
				{
					LoadingBarLogic loaderBarLoader = ModuleManager.Instance.GetUILogic<LoadingBarLogic>();
					if (loaderBarLoader != null)
					{
                        string key = "MapTravel_Waiting";
                        if (mController.Vars.IsOnlyPlayTravelAn)
                        {
                            key = mController.Vars.PlayTravelTitleKey;
                        }
						// The loading bar runs for the seconds left until the end time, so it
						// fills as the travel animation finishes.
						loaderBarLoader.OpenLoadingBar(null, (mTravelAnimEndTime - Time.milliseconds) * 0.001f, key);
					}
					CSChangeMapAction action = new CSChangeMapAction();
					action.actionType = (int)CSActionType.BasicTravelStart;
					byte[] dataBytes = action.ObjectToBytes<CSChangeMapAction>();
					GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, dataBytes, 0, dataBytes.Length, (ushort)TCPGameServerCmds.CMD_CHANGEMAP_ACTION));
				}
			}
		}

		public override void OnExit(RoleBaseState nextState)
		{
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // The map change was never requested, so the travel was cut short: listeners are
                // told and any automatic route task is reset.
                if (!mChangeMapMessageSended)
                {
                    Debug.Log("传送被打断  ");
                    UIEventCenter.Instance.Execute(EventType.TravelBrBreaken);
                    GameInstance.LocalData.AutoRoadTaskContex.Reset();
                }
                // Clears the one-off only-play request, so a later travel does not reuse its
                // callback, title or duration.
                mController.Vars.IsOnlyPlayTravelAn = false;
                mController.Vars.TravelAnPlayFinish = null;
                mController.Vars.PlayTravelTitleKey = null;
                mController.Vars.PlayTravelTime = 0f;
                LoadingBarLogic loaderBarLoader = ModuleManager.Instance.GetUILogic<LoadingBarLogic>();
                if (loaderBarLoader != null)
                {
                    loaderBarLoader.CloseLoadingBar();
                }
                if (!mController.Vars.IsTravelSameMap)
                {
				    CSChangeMapAction action = new CSChangeMapAction();
				    action.actionType = (int)CSActionType.BasicTravelStop;
				    byte[] dataBytes = action.ObjectToBytes<CSChangeMapAction>();
				    GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, dataBytes, 0, dataBytes.Length, (ushort)TCPGameServerCmds.CMD_CHANGEMAP_ACTION));
                }
				JoystickModule joy = GameFramework.Global.JoystickModule;
				joy.UpdateSkillPanelState(true);
			}

			// Effects, the dragon and the camera are restored on every exit, whether the travel
			// finished or was interrupted.
			FinishTravelAnimation();

			mSprite.UpdateWeaponState(!mSprite.IsInWaterRegion);
		}

		public override void Update()
		{
			// An external interruption flag is consumed once and restarts travel through the
			// matching base or fly travel state.
			if (mController.Vars.TravelInterrupted)
			{
				mController.Vars.TravelInterrupted = false;
				mController.SetAction(mIsFlying ? GActions.FLY_TRAVEL : GActions.BASE_TRAVEL);
				return;
			}

			// Once the end time has passed, later frames do nothing. The boarding steps below
			// therefore only advance before the travel timer runs out, plus the single frame in
			// which it expires.
			if (mEndTravelAnim) return;
			if (!mEndTravelAnim && Time.milliseconds >= mTravelAnimEndTime)
			{
				mEndTravelAnim = true;
				
				Debug.Log("NewMapTravelState 111111" + mController.Vars.IsTravelSameMap);
				if (!mController.Vars.IsTravelSameMap)
				{
				if (mSprite.SpriteType == GSpriteTypes.Leader)
				{
                        // An only-play travel runs its finish callback and leaves without changing
                        // maps. Because mChangeMapMessageSended stays false, OnExit still reports
                        // the travel as interrupted.
                        if (mController.Vars.IsOnlyPlayTravelAn)
                        {
                            GameFramework.Global.SafeRunAction(mController.Vars.TravelAnPlayFinish);
                            mController.Vars.IsOnlyPlayTravelAn = false;
                            mController.SetAction(mIsFlying ? GActions.FLY_TRAVEL : GActions.BASE_TRAVEL);
                            return;
                        }
						mChangeMapMessageSended = true;
						// Input stays disabled from here while the leader is sent to the waiting
						// map code and instance.
						GameInstance.Game.GameScene.DisableInput = true;
						GameInstance.Game.SpriteGotToMap(GameInstance.LocalData.WaitToTravelMapCode,
							GameInstance.LocalData.WaitToTravelMapInstID);
					}
				}
			}

			if (!mAdvanceTravel) return;
			// If the dragon now belongs to another role, or was released, the role is taken off it
			// and sent back to the ground. mAdvanceTravel is cleared first, so
			// FinishTravelAnimation in OnExit does not call the dragon off again.
			if (mUseDragon && GameInstance.Game.GameScene.TravelDragon.UserID != mSprite.RoleID)
			{
				if (mOnTheDragon)
				{
					mSprite.BodyObject.cachedTransform.AttachTo(mSprite.RootTrans, EAttachMethod.SnapToTarget, null);
					mOnTheDragon = false;
				}

				mUseDragon = false;
				mAdvanceTravel = false;
				mController.SetAction(GActions.GroundSubState);
			}
			else
			{
				if (mTravelState == NewMapTravelState.AdvanceTravelState.Waiting)
				{
					//等跳到地面
					if (Time.milliseconds > mDownEndTime)
					{
						// The ride-on clip plays once; its length in seconds sets when the role is
						// seated.
						mRideOnTime = Time.milliseconds + (int)(1000 * mSprite.AnimationPlay(mRideOnAnimName, WrapMode.ClampForever));
						mTravelState = NewMapTravelState.AdvanceTravelState.Jumping;
					}
				}
				else if (mTravelState == NewMapTravelState.AdvanceTravelState.Jumping)
				{
					if (Time.milliseconds > mRideOnTime)
					{
                        if (mSprite.SpriteType == GSpriteTypes.Leader)
						{
							TargetCameraController targetController = CameraManager.Instance.CurrentController;
							// The leader's camera keeps its yaw but moves to the advance-teleport
							// pitch and distance for the current 3D or fixed camera mode, easing
							// over AdvanceTeleportLerpTime converted to seconds.
							targetController.Set(targetController.YawAngle, CameraManager.Instance.Use3DCamera ? CameraConst.AdvanceTeleportFreePitch : CameraConst.DefaultFixedPitchAngle,
								CameraManager.Instance.Use3DCamera ? CameraConst.AdvanceTeleportFreeDistance : CameraConst.AdvanceTeleportFixedDistance,
                                GameInstance.Game.GameScene.Leader.RootTrans, targetController.YOffset);

                            CameraManager.Instance.SwitchController(targetController, CameraConst.AdvanceTeleportLerpTime / 1000f, true, false);
						}

						MapTravelDragonNew dragon = GameInstance.Game.GameScene.TravelDragon;

						RideRegisterVO rideRegVO = ConfigVO<RideRegisterVO>.Instance.GetData(overrideDragonID);
						if (mSprite.BodyObject)
						{
							// The body is parented to the dragon's RideSocket bone; the ride
							// config supplies the seat offset.
							mSprite.BodyObject.cachedTransform.AttachTo(dragon.Skeleton, EAttachMethod.SnapToTarget, "RideSocket");
							if (rideRegVO != null)
							{
								mSprite.BodyHorseOffset = rideRegVO.RideOffsetPosition;
							}
							else
							{
								Debug.LogError("策划同学检查配置RideRegister.xml overrideDragonID:" + overrideDragonID + " 不存在");
							}
						}

						mOnTheDragon = true;
						mSprite.AnimationPlay(RideRegisterVO.GetLeaderOnHorseAnimName(overrideDragonID), WrapMode.Loop);
						mTravelState = NewMapTravelState.AdvanceTravelState.Riding;
					}
				}
			}
		}

        /// <summary>
        /// Releases whatever OnEnter started and clears both mode flags, so a second call does
        /// nothing.
        /// </summary>
        public void FinishTravelAnimation()
		{
			if (mBasicTravel)
			{
				if (mBasicTravelEffect != null)
				{
					GameInstance.Game.GameScene.TravelEffectCount--;
					ParticleEffectManager.ReleaseParticleContainer(mBasicTravelEffect);
					mBasicTravelEffect = null;
				}

				mBasicTravel = false;
			}

            if (mAdvanceTravel)
			{
				GameInstance.Game.GameScene.TravelDragon.CallOff(mSprite.RoleID);

				if (mOnTheDragon)
				{
					mSprite.BodyObject.cachedTransform.AttachTo(mSprite.RootTrans, EAttachMethod.SnapToTarget, null);
				}

				mOnTheDragon = false;
				mAdvanceTravel = false;

				// The horse is reloaded unless the role is in water.
				if (mSprite.HorseID > 0 && !mSprite.IsInWaterRegion)
					mSprite.HorseControl.LoadHorse(true, null);

				CameraManager.Instance.SwitchToNormalCamera(true, true, false, false);
			}
		}

		public override bool CanChangeState(GActions targetAction)
		{
			if (targetAction == GActions.Jump)
				return false;

			// A state that came from the air cannot go to the ground, and one that came from the
			// ground cannot go to the air; such requests are logged and refused.
			if ((PrevState == GActions.AirSubState && targetAction == GActions.GroundSubState) ||
				 (targetAction == GActions.AirSubState && PrevState == GActions.GroundSubState))
			{
				Debug.LogError("xxx 设置状态出错：PrevState：" + PrevState + " | target:" + targetAction, false, true);
				return false;
			}

			return !mChangeMapMessageSended;
		}
	}
}
