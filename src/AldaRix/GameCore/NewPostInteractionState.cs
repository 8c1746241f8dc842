/*
 * Plays the closing part of an NPC interaction for a role sprite. OnEnter finds the target NPC and
 * looks up the interaction record for the active slot. It then plays the exit animation, restores
 * weapon and wing display, and for the leader swings the camera to a default controller and shows
 * hidden surroundings again. Update waits until the end time has passed, then drops the role to
 * GroundSubState and fires the module's finish callback. OnExit re-enables input, detaches the
 * role from any NPC socket, clears the slot and, for the leader, runs a pending task once.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
	/// <summary>
	/// NewPostInteractionState
	/// </summary>
	public class NewPostInteractionState : RoleBaseState
	{
		/// <summary>
		/// Interaction record for this exit; OnExit uses its MountPoint to decide whether to
		/// unbind, then clears it.
		/// </summary>
		private InterActVO mActVO = null;
		/// <summary>
		/// Absolute time, in Time.milliseconds, after which Update leaves this state.
		/// </summary>
		private int mPostActionEndTime;

		public NewPostInteractionState(RoleActionController controller)
			: base(controller, GActions.PostInterAction)
		{
		}

		public override void OnEnter(RoleBaseState prevState)
		{
			// Only the locally controlled role blocks scene input; OnExit re-enables it for every
			// role.
			if (mSprite.RoleID == GameFramework.Global.Data.RoleID)
				GameInstance.Game.GameScene.DisableInput = true;

			NpcSprite targetSprite = ObjectsManager.FindNpcSprite(mSprite.TargetExtensionID) as NpcSprite;
			// If the NPC is gone there is nothing to finish, so the role drops straight to the
			// ground state.
			if (targetSprite == null)
			{
				mController.SetAction(GActions.GroundSubState);
				return;
			}

			// A negative slot means the role has none of its own, so the NPC's slot picks the
			// record.
			int actID = mSprite.CurrentSlot < 0 ? targetSprite.CurrentSlot : mSprite.CurrentSlot;
			mActVO = FlatBufferVO<InterActVO>.Instance.GetData(actID);

			if (mActVO == null)
			{
				// With no record, the state still ends after a fixed one-second wait.
				mPostActionEndTime = Time.milliseconds + 1000;
				return;
			}

			if (mActVO.weaponHide)
			{
				mSprite.WeaponActive(true, false);
				mSprite.SetIsShowHunQi(true);
			}

			mSprite.RoleAction.Vars.IsInteractHideWeapon = false;
			mSprite.UpdateWingsVisibility(false);
			if (mActVO.InteractType == (int)NPC_INTERACT_TYPE.BOX)
			{
				// A BOX target runs its own post-interaction state alongside the role, for any
				// sprite type.
				targetSprite.Action = GActions.PostInterAction;
			}

			mSprite.RoleAction.Vars.ActionLength = 0;
			if (!string.IsNullOrEmpty(mActVO.PlayerExitAct))
			{
				mSprite.RoleAction.Vars.ActionLength = mSprite.AnimationPlay(mActVO.PlayerExitAct, WrapMode.ClampForever, true);
				// Animation length in seconds becomes the end time, e.g. 1.5 s gives now + 1500
				// ms.
				mPostActionEndTime = Time.milliseconds + (int)(mSprite.RoleAction.Vars.ActionLength * 1000);
			}

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				Audio.TMAudioManager.PlayCue2D("Role_Action_" + mActVO.PlayerExitAct, 1);
				switch (mActVO.InteractType)
				{
					case (int)NPC_INTERACT_TYPE.BOX:
					case (int)NPC_INTERACT_TYPE.MARK:
					case (int)NPC_INTERACT_TYPE.DEVICE:
					case (int)NPC_INTERACT_TYPE.OPENUI:
						targetSprite.Action = GActions.PostInterAction;
						break;
				}
			}

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				if (mActVO != null && mActVO.hideOthers)
					ModuleManager.Instance.GetUILogic<InterActionModule>().ShowAround(true);

				if (mActVO.interactCam || mActVO.IsSwitchCamera)
				{
					TargetCameraController crtCameraController;
					if (!CameraManager.Instance.Use3DCamera)
						crtCameraController = CameraManager.Instance.DefaultTopDownController;
					else
						crtCameraController = CameraManager.Instance.DefaultFreeRotateController;

					TargetCameraController targetCameraController = crtCameraController;
					Vector3 target = Vector3.zero;
					target = targetSprite.The3DGameObject.cachedTransform.position;

					float maxDistance = float.MaxValue;
					int nearByIndex = 0;

					// Tries four camera yaws 90 degrees apart, offset by CamZ, and keeps the one
					// nearest the current camera. For example, CamZ = 30 tests 30, 120, 210 and
					// 300.
					for (int i = 0; i < 4; i++)
					{
						int lookAtRotationZ = 0;
						switch (i)
						{
							case 0:
								lookAtRotationZ = mActVO.CamZ;
								break;
							case 1:
								lookAtRotationZ = 90 + mActVO.CamZ;
								break;
							case 2:
								lookAtRotationZ = 180 + mActVO.CamZ;
								break;
							case 3:
								lookAtRotationZ = 270 + mActVO.CamZ;
								break;
						}

						Quaternion q = Quaternion.Euler(new Vector3(0f, mActVO.CamXY, lookAtRotationZ));
						Vector3 cameraPos = target + q * new Vector3(mActVO.CamDis, 0, 0);
						// The current controller's POV is copied in on every pass, so each
						// candidate is measured against where the camera is now.
						targetCameraController.POV.CopyFrom(CameraManager.Instance.CurrentController.POV);
						var distnace = Vector3.Distance(cameraPos, targetCameraController.POV.position);
						if (maxDistance > distnace)
						{
							nearByIndex = lookAtRotationZ;
							maxDistance = distnace;
						}
					}
					// The yaw is set 180 degrees from the chosen candidate, e.g. 120 becomes -60,
					// and the camera follows the role's root.
					targetCameraController.Set(nearByIndex - 180, targetCameraController.PitchAngle, targetCameraController.Distance, mSprite.RootTrans, targetCameraController.YOffset);
					// Blending over the exit animation's length makes the camera arrive as the
					// animation ends.
					CameraManager.Instance.SwitchController(targetCameraController, mSprite.RoleAction.Vars.ActionLength, false, false);
				}
				else
				{
					if (mActVO.IsSwitchCamera)
					{
						TargetCameraController uppositeCameraController = CameraManager.Instance.CurrentController;
						float yangle = uppositeCameraController.YawAngle;
						float pitchAngle = uppositeCameraController.PitchAngle;
						float distance = uppositeCameraController.Distance;
						float yOffset = uppositeCameraController.YOffset;

						TargetCameraController newCameraController = CameraManager.Instance.Use3DCamera ? CameraManager.Instance.PrevController : CameraManager.Instance.DefaultTopDownController;
						newCameraController.Set(yangle, pitchAngle, distance, mSprite.RootTrans, newCameraController.CurYOffset);
						CameraManager.Instance.SwitchController(newCameraController, 0f, false, false);
					}
				}
				InterActionManager.Reset();
			}
		}

		public override void OnExit(RoleBaseState nextState)
		{
			if (Global.Data.RoleID == mSprite.RoleID)
			{
				GameFramework.Global.IsDisplayJoyStick(true);
			}
			GameInstance.Game.GameScene.DisableInput = false;

			// Only a record with a MountPoint had the role bound to an NPC socket, so only then is
			// it rebound to its root.
			if (mActVO != null && !string.IsNullOrEmpty(mActVO.MountPoint))
				mSprite.BindingToRoot();

			mSprite.ShowHeadInfo(true);
			// Resetting the slot makes the next interaction fall back to the NPC's slot.
			mSprite.CurrentSlot = -1;
			mActVO = null;

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				// A task waiting on the interaction is run and then cleared, so it fires only
				// once.
				BaseTask task = TaskModule.Instance.Waittask;
				if (task != null)
				{
					task.DoTask();
					GameFramework.Global.SafeRunAction(BaseTask.DoTaskAction, task);
					TaskModule.Instance.Waittask = null;
				}
			}

			mSprite.DisplayWaiXianInInterAction();
			mSprite.UpdateWingsVisibility(false);
		}

		public override void Update()
		{
			if (Time.milliseconds > mPostActionEndTime)
			{
				mController.SetAction(GActions.GroundSubState);
				ModuleManager.Instance.GetUILogic<InterActionModule>().TryDoFinishCallBack();
			}
		}

		public override bool CanChangeState(GActions targetAction)
		{
			// A sprite whose type is 0 can only leave this state for Magic, Stun, Death or
			// MapTravel. Every other sprite type may change freely.
			if (mSprite.SpriteType == 0
				&& targetAction != GActions.Magic
				&& targetAction != GActions.Stun
				&& targetAction != GActions.Death
				&& targetAction != GActions.MapTravel)
				return false;

			return true;
		}
	}
}
