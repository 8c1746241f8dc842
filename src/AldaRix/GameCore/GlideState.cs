/*
 * Runs a role's glide and its grounded parent state. On entry, GlideState switches the motor to
 * falling flight, sets a horizontal velocity from the way the role faces, and loops the glide
 * animation. Each Update compares the falling ground height with the current height to pick one of
 * three outcomes: land, switch to air flight over cells where landing is blocked, or keep
 * steering. For the Leader, steering follows the joystick relative to a smoothed camera rotation,
 * and velocity changes go out through SpriteFly behind time throttles. GroundSubStates picks one
 * of two child states, index 0 for standing and 1 for moving, and re-picks on every Update.
 */
#region Using

using Server;
using ZalbeRia;
using AldaRix.GameData;
using AldaRix.Audio;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using Type = System.Type;
using Game.Hotfix.Interface;

#endregion

namespace AldaRix.GameCore
{
	public class GlideState : RoleBaseState
	{
		/// <summary>
		/// Horizontal velocity in world x/y, always GlideHorizontalSpeed long. It keeps its last
		/// value while the joystick is released, because SetCurHorizontalDir returns early on zero
		/// input.
		/// </summary>
		Vector2 mHorizontalDir = Vector2.zero;
		/// <summary>
		/// Identity means no camera rotation has been captured yet. OnEnter resets it, so the first
		/// steered frame of a glide takes the camera rotation directly.
		/// </summary>
		Quaternion mCameraRotation = Quaternion.identity;
		/// <summary>
		/// Earliest Time.milliseconds at which a velocity change may be sent again; set 500 ms
		/// ahead on each send.
		/// </summary>
		int mNextSyncFlyStateTime = 0;
		/// <summary>
		/// Earliest time for a joystick-driven resend, set 100 ms ahead on each.
		/// </summary>
		int mNextFlyDirStateTime = 0;
		Vector2 mLastJoyDir = Vector2.zero;
		/// <summary>
		/// Last velocity sent through SpriteFly. OnEnter sets it to zero so the first non-zero
		/// velocity counts as a start and is sent at once.
		/// </summary>
		Vector3Int mLastSyncVelocity = Vector3Int.zero;
		bool mIsFloat = false;
		GMapData CurrentMapData = null;
		public GlideState(RoleActionController controller) : base(controller, GActions.Glide) { }
		
		public override void OnEnter(RoleBaseState prevState)
		{
			CurrentMapData = AldaRix.GameFramework.GameInstance.Game.GameScene.CurrentMapData;
			mCameraRotation = Quaternion.identity;
			mLastSyncVelocity = Vector3Int.zero;
			// Only x and y of the rotated forward vector are kept. A role facing along world y
			// starts with (0, GlideHorizontalSpeed).
			mHorizontalDir = (mSprite.RootTrans.rotation * Vector3.forward).normalized * FlyConst.GlideHorizontalSpeed;

			// The LeaderGlide UI event fires only when IsWaitingGlide was not set; the flag is
			// cleared right after.
			if (mSprite.SpriteType == GSpriteTypes.Leader && !mController.Vars.IsWaitingGlide)
			{
				UIEventCenter.Instance.Execute(EventType.LeaderGlide, true);
			}
			mController.Vars.IsWaitingGlide = false;
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				mSprite.SetSuitEffectVisible(false);
				mSprite.CurRoleData.FlyState = 10;
				GameInstance.Game.SpriteSetFlyState(FlyState.Glide, mSprite.Motor3D.WorldCoord);
			}
			mSprite.Motor3D.SetFlyType(EFlyType.Falling);

			var action = "Gliding";
			// Floating roles play the prefixed variant of the animation; StartLanding picks its
			// cue from the same flag.
			mIsFloat = NewStandState.IsSpriteFloat(mSprite);
			if (mIsFloat)
			{
				action = mSprite.GetPrefixAnimName(action);
			}

			mSprite.AnimationPlay(action, WrapMode.Loop, false);
			mSprite.PlayWingsAnimation("Gliding", WrapMode.Loop);
		}

		public override void OnExit(RoleBaseState nextState)
		{
			// Clears the flag StartLanding sets, whichever state comes next.
			mController.Vars.Landing = false;
			mSprite.Motor3D.SetFlyType(EFlyType.None);

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				UIEventCenter.Instance.Execute(EventType.LeaderGlide, false);
			}

			// The grounded fly state is reported only when leaving straight to the ground, not
			// when switching to AirSubState.
			if (nextState.State == GActions.GroundSubState)
			{
				mSprite.Motor3D.SetFlyType(EFlyType.None);
				if (mSprite.SpriteType == GSpriteTypes.Leader)
				{
					var currentWorldpos = mSprite.Motor3D.WorldCoord;
					mSprite.CurRoleData.FlyState = 0;
					GameInstance.Game.SpriteSetFlyState(FlyState.OnTheGround, currentWorldpos);
				}
			}
			mSprite.UpdateWeaponState(false, false);
		}

		public override void Update()
		{
			// z is height; x and y are turned into a grid cell below with x negated.
			var endFallingPos = mSprite.Motor3D.FWorldPos;
			mSprite.Motor3D.UpdateFallingGroundHeight();

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				if (CurrentMapData != null && CurrentMapData.IsNoLandingGrid(new AldaRix.Grid.Point((int)(-endFallingPos.x), (int)endFallingPos.y), mSprite.StandLayer))
				{
					// Over a no-landing cell, reaching within 50 of the ground switches the Leader
					// to air flight instead of landing, if WingFly is open. With ground at 100, a
					// z of 140 triggers because 150 >= 140. Wings are attached first when missing.
					if ((mSprite.Motor3D.FallingGroundHeight + 50f) >= endFallingPos.z)
					{
						bool isWingUnlock = GameLogic.SystemOpen.IsGongNengOpend(SystemOpenID.WingFly, false, false, false);
						if (isWingUnlock)
						{
							if (!mSprite.HasWings) WingHotfixGameInterface.SpriteWingoffon();
							mController.SetAction(GActions.AirSubState);
							GameFramework.Global.JoystickModule.UpdateSkillPanelState(true);
							return;
						}
					}
				}
			}

			// Landing happens once the role is at or below ground height.
			if (mSprite.Motor3D.FallingGroundHeight >= endFallingPos.z)
			{
				StartLanding();

				var wc = mSprite.Motor3D.WorldCoord;
				// StartLanding has already set Coordinate to this cell. Stepping to the neighbour
				// first makes the final assignment a change of value again.
				mSprite.Coordinate = new AldaRix.Grid.Point(wc.x + 1, wc.y);
				mSprite.Coordinate = new AldaRix.Grid.Point(wc.x, wc.y);
				mSprite.UpdateGridState(true);

				// SetAction switches immediately, so OnExit runs here with GroundSubState and
				// resets the fly state.
				mController.SetAction(GActions.GroundSubState);
				if (mSprite.SpriteType == GSpriteTypes.Leader)
				{
					GameFramework.GameInstance.Game.GameScene.ContinueAutoMoving(false);
				}
				return;
			}
			else if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				SetCurHorizontalDir();
				mSprite.Motor3D.SetHorizontalVelocity(mHorizontalDir.x, mHorizontalDir.y);

				var curSyncVelocity = mSprite.Motor3D.Velocity;
				curSyncVelocity.x = (int)mHorizontalDir.x;
				curSyncVelocity.y = (int)mHorizontalDir.y;
				// A changed velocity is sent at once when it starts from or stops at zero; other
				// changes wait until 500 ms after the last send. From zero to (3,4,z) sends now; a
				// change to (4,3,z) 200 ms later is held.
				if ((curSyncVelocity != mLastSyncVelocity && ((mLastSyncVelocity == Vector3Int.zero || curSyncVelocity == Vector3Int.zero) || Time.milliseconds > mNextSyncFlyStateTime)))
				{
					mNextSyncFlyStateTime = Time.milliseconds + 500;
					mLastSyncVelocity = curSyncVelocity;
					GameFramework.GameInstance.Game.SpriteFly(mSprite.Motor3D.WorldCoord, curSyncVelocity, 0);
				}
				else
				{
					// Reached whenever the first send was skipped, even when velocity is
					// unchanged. A thumb move longer than 0.1 (squared 0.01) resends, at most
					// every 100 ms.
					if ((GameFramework.Global.JoystickModule.ThumbDir - mLastJoyDir).sqrMagnitude > 0.01f && Time.milliseconds > mNextFlyDirStateTime)
					{
						mLastJoyDir = GameFramework.Global.JoystickModule.ThumbDir;
						mNextFlyDirStateTime = Time.milliseconds + 100;
						mLastSyncVelocity = curSyncVelocity;
						GameFramework.GameInstance.Game.SpriteFly(mSprite.Motor3D.WorldCoord, curSyncVelocity, 0);
					}
				}
			}
		}

		void StartLanding()
		{
			mController.Vars.Landing = true;

			var currentWorldpos = mSprite.Motor3D.WorldCoord;
			mSprite.Coordinate = new AldaRix.Grid.Point(currentWorldpos.x, currentWorldpos.y);
			mSprite.UpdateGridState(true);

			string animCueName = "";
			// Water overrides the land cue and shows the wings.
			if (mIsFloat) animCueName = "FloatGliding03"; else animCueName = "RunGliding03";
			bool isInWaterRegion = mSprite.IsInWaterRegion;
			if (isInWaterRegion)
			{
				mSprite.UpdateWingsVisibility(true);
				animCueName = "GlideToSwim";
			}
			if (mSprite.SpriteType == GSpriteTypes.Leader) TMAudioManager.PlayCue2D(animCueName);
		}
		public void SetCurHorizontalDir()
		{
			if (GameFramework.Global.JoystickModule.ThumbDir == Vector2.zero)
				return;
			Quaternion camRot = CameraManager.Instance.CameraTransform.rotation;
			// The first steered frame snaps to the camera rotation. Later frames ease toward it by
			// deltaTime*3 per frame, so sudden camera turns bend the path gradually.
			if (mCameraRotation == Quaternion.identity)
			{
				mCameraRotation = camRot;
			}
			else if (mCameraRotation != camRot)
			{
				mCameraRotation = Quaternion.Slerp(ref mCameraRotation, ref camRot, Time.deltaTime * 3);
			}
			Vector3 horizontalRight = mCameraRotation * Vector3.right;
			// Forward is derived from the camera's right vector and Vector3.up, so joystick y maps
			// to a direction with no height part.
			Vector3 horizontalForward = Vector3.Cross(horizontalRight, Vector3.up).normalized;

			Vector3 dir = horizontalRight * GameFramework.Global.JoystickModule.ThumbDir.x + horizontalForward * GameFramework.Global.JoystickModule.ThumbDir.y;

			// Normalising makes glide speed independent of how far the thumb is pushed.
			mHorizontalDir = new Vector2(dir.x, dir.y).normalized * FlyConst.GlideHorizontalSpeed;

			// Faces the role along its motion.
			mSprite.Rotation = Quaternion.LookRotation(new Vector3(mHorizontalDir.x, mHorizontalDir.y, 0f), Vector3.up);
		}

	}

	public class GroundSubStates : RoleBaseSubState
	{
		public GroundSubStates(RoleActionController controller) : base(controller, GActions.GroundSubState){ }
		
		public override void OnEnter(RoleBaseState prevState)
		{
			mController.Vars.IsWaitingGlide = false;
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				UIEventCenter.Instance.Execute(EventType.LeaderOnGround);
				TaskModule.StopFlyTaskGuide();
			}
			else
			{
				// A non-Leader arriving with fly type still set clears it. Its coordinate is moved
				// 100 cells away and back so the final assignment is a change.
				if (mSprite.Motor3D.FlyType != EFlyType.None)
				{
					mSprite.Motor3D.SetFlyType(EFlyType.None);
					var curCoordinate = mSprite.Coordinate;
					mSprite.Coordinate = new AldaRix.Grid.Point(curCoordinate.X - 100, curCoordinate.Y - 100);
					mSprite.Coordinate = curCoordinate;
				}
			}
			// -1 marks that no child is entered yet; Update relies on this when OnEnter returns
			// early.
			mActiveIndex = -1;
			// Death and stun are checked before any child state is entered.
			if (mSprite.VLife <= 0 && !mSprite.IsInGhostState)
			{
				mController.SetAction(GActions.Death);
				return;
			}
			bool fromAirState = prevState != null && (prevState.State == GActions.AirSubState || prevState.State == GActions.FlySprint || prevState.State == GActions.FlyFalling);
			if (fromAirState)
			{
				mSprite.UpdateWingsVisibility(true);
				mSprite.UpdateWeaponState(!mSprite.IsInWaterRegion, false);
			}
			// Any stun bit except DingShen sends the role to Stun.
			if ((mSprite.CurRoleData.BuffStatus & Server.Data.BuffStatusMask.Stun & ~Server.Data.BuffStatusMask.DingShen) != 0)
			{
				mController.SetAction(GActions.Stun);
				return;
			}
			mActiveIndex = (!mSprite.IsMoving && !mController.Vars.TryMove) ? 0 : 1;
			mChildStates[mActiveIndex].OnEnter(prevState);
			mSprite.UpdateRootHeightOffset();

			CheckJumpGlideAction(prevState, true);
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				GameFramework.Global.JoystickModule.UpdateSkillPanelState();
			}
		}

		public override void Update()
		{
			if (mSprite.VLife <= 0 && !mSprite.IsInGhostState)
			{
				mController.SetAction(GActions.Death);
				return;
			}
			// Forced movement keeps the stand child even while moving, since the || binds after
			// both negated checks.
			var newActive = (!mSprite.IsMoving && !mController.Vars.TryMove || mSprite.Motor2D.MoveType == EMoveType.ForceMove) ? 0 : 1;

			if (newActive != mActiveIndex)
			{
				// After an early return from OnEnter, the index is first recomputed without the
				// ForceMove rule so prevActive is a valid index below.
				if (mActiveIndex < 0) mActiveIndex = (!mSprite.IsMoving && !mController.Vars.TryMove) ? 0 : 1;
				int prevActive = mActiveIndex;
				mActiveIndex = newActive;
				if (prevActive >= 0) mChildStates[prevActive].OnExit(mChildStates[newActive]);
				mChildStates[newActive].OnEnter(mChildStates[prevActive]);
			}

			base.Update();
		}

		public override void OnExit(RoleBaseState nextState)
		{
			base.OnExit(nextState);
			// Mirrors OnEnter's arrival from the air, for the three airborne targets.
			bool isAirState = nextState.State == GActions.AirSubState || nextState.State == GActions.FlySprint || nextState.State == GActions.FlyFalling;
			if (isAirState)
			{
				mSprite.UpdateWingsVisibility(false);
				mSprite.UpdateWeaponState(!mSprite.IsInWaterRegion, false);
			}
		}

		/// <summary>
		/// Requesting GroundSubState while already in it leaves the children untouched.
		/// </summary>
		public override void ReEnter()
		{
		}

		public override bool CanChangeState(GActions targetAction)
		{
			// Blocks a pending target from becoming FlySprint or FlyFalling directly.
			return targetAction != GActions.FlySprint && targetAction != GActions.FlyFalling;
		}

        public void RefreshStandorRun(GActions action)
        {
            if (action == GActions.Stand || action == GActions.Run)
            {
                mActiveIndex = action == GActions.Stand ? 0 : 1;
                // The chosen child is re-entered with itself as the previous state; the other
                // child gets no OnExit here.
                mChildStates[mActiveIndex].OnEnter(mChildStates[mActiveIndex]);
            }
        }
    }
}
