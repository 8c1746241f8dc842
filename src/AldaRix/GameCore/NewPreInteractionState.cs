/*
 * Plays the opening part of an NPC interaction and hands off to the type-specific outcome. OnEnter
 * dismounts the role. If the current BianShen form forbids NPC interaction, it drops the form and
 * defers Enter to the role's load-complete callback. Enter finds the NPC and loads the slot's
 * interaction record. It plays the start animation, binds the role to the NPC's mount socket and,
 * for the leader, builds an orbit camera around the NPC. After the animation length, EventHandler
 * opens the window or action for the interaction type. For BOX and DEVICE, Update moves the role
 * on to InterAction. OnExit undoes the camera and binding only if the next state is neither
 * PostInterAction nor InterAction.
 */
using AldaRix.Audio;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using System;
using ZalbeRia;

namespace AldaRix.GameCore
{
	/// <summary>
	/// NewPreInteractionState
	/// </summary>
	public class NewPreInteractionState : RoleBaseState
	{
		private InterActionModule mModule;
		private InterActionCameraController mCameraController = null;
		private InterActVO mActVO = null;
		/// <summary>
		/// Absolute Time.milliseconds at which Update may advance BOX and DEVICE interactions.
		/// </summary>
		public int mPreInteractFinishTime;
		private NpcSprite npcSprite;
		private bool isUse3DCamera;
		/// <summary>
		/// True only once Enter has set things up; it keeps Update idle while Enter is deferred.
		/// </summary>
		public bool mIsEnter = false;

		public NewPreInteractionState(RoleActionController controller)
			: base(controller, GActions.PreInterAction)
		{
			mModule = ModuleManager.Instance.GetUILogic<InterActionModule>();
		}

		public override void OnEnter(RoleBaseState prevState)
		{
			mIsEnter = false;
			if (mSprite.OnHorse)
				mSprite.HorseControl.UnLoadHorse(true, true);

			if (mSprite.IsBianShen)
			{
				BianShenVO vo = ConfigVO<BianShenVO>.Instance.GetData(mSprite.BianShenID);
				if (vo != null && !vo.CanInteractNPC)
				{
					// The callback re-checks that the role is still in PreInterAction, so a late
					// load does not start an interaction after the state has been left.
					mSprite.LoadRoleComplete = (RoleSpriteBase sprite) =>
					{
						if (mController.ActiveState == GActions.PreInterAction)
							Enter();
					};

					if (mSprite.SpriteType == GSpriteTypes.Leader)
						GameInstance.Game.SpriteRemoveBuff(GameFramework.GameInstance.Game.GameScene.Leader.BianShenID);

					mSprite.BianShenID = 0;
					// Enter is skipped here; it runs later from the load-complete callback set
					// above.
					return;
				}
			}

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                GameInstance.Game.GameScene.CancelAutoCollect();
            }
            Enter();
		}

		public void Enter()
		{
			// The global entering flag stays set until OnExit or a failed NPC lookup clears it.
			InterActionManager.IsEnteringInteraction = true;
			mIsEnter = true;
			isUse3DCamera = CameraManager.Instance.Use3DCamera;

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				npcSprite = ObjectsManager.FindNpcSprite(mSprite.TargetExtensionID) as NpcSprite;

				// With no NPC, the leader is pushed to PostInterAction, where OnEnter also finds
				// no target and returns to the ground state. Input and the main UI's left button
				// are restored here.
				if (npcSprite == null)
				{
					LeaderSprite leaderSprite = GameFramework.GameInstance.Game.GameScene.Leader;
					if (leaderSprite != null)
					{
						leaderSprite.Action = GActions.PostInterAction;
					}
					InterActionManager.IsEnteringInteraction = false;
					mIsEnter = false;
					GameFramework.GameInstance.Game.GameScene.DisableInput = false;
					UIEventCenter.Instance.Execute(EventType.MainUILeftButton, true);
					return;
				}
			}
			else if (mSprite.SpriteType == GSpriteTypes.Other)
			{
				npcSprite = ObjectsManager.FindNpcSprite(mSprite.TargetExtensionID) as NpcSprite;
				if (npcSprite == null)
				{
					mSprite.Action = GActions.PostInterAction;
					mIsEnter = false;
					return;
				}
			}

			// Same slot rule as the post state: the role's slot is used unless it is negative.
			int actID = mSprite.CurrentSlot < 0 ? npcSprite.CurrentSlot : mSprite.CurrentSlot;
			mActVO = FlatBufferVO<InterActVO>.Instance.GetData(actID);

			if (mActVO == null)
			{
				mPreInteractFinishTime = Time.milliseconds + 1000;
				return;
			}

			// The post state sets this flag back to false on entry.
			mSprite.RoleAction.Vars.IsInteractHideWeapon = mActVO.weaponHide;
			mSprite.UpdateWingsVisibility(false);

			if (GameFramework.Global.Data.RoleID == mSprite.RoleID)
			{
				GameFramework.Global.IsDisplayJoyStick(false);
			}

			mSprite.RoleAction.Vars.ActionLength = 0;
			if (!string.IsNullOrEmpty(mActVO.PlayerStartAct))
			{
				float time = mSprite.AnimationPlay(mActVO.PlayerStartAct, WrapMode.ClampForever, true);

				// ActionLength is set only when a camera move is configured. Otherwise it stays 0,
				// so the camera blend, finish time and delayed handler all use zero delay.
				if (mActVO.interactCam || mActVO.IsSwitchCamera)
				{
					mSprite.RoleAction.Vars.ActionLength = time;
				}

				if (mSprite.SpriteType == GSpriteTypes.Leader)
					TMAudioManager.PlayCue2D("Role_Action_" + mActVO.PlayerStartAct, 1);
			}
			if (mActVO.hideOthers)
				mModule.ShowAround(false);

			string socketName = mActVO.MountPoint;
			if (!string.IsNullOrEmpty(socketName))
			{
				// The role stays attached to the NPC socket through InterAction and
				// PostInterAction; it is released in the post state's OnExit or in this OnExit.
				mSprite.BindingToSocketName(npcSprite.BodyObject, socketName);
			}
			else
			{
				Debug.LogError("--------------------mountPoint = null----------------------- ");
			}
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				Vector3 target = Vector3.zero;
				target = npcSprite.The3DGameObject.cachedTransform.position;
                GameInstance.Game.GameScene.DisableInput = true;
				if (mActVO.interactCam || mActVO.IsSwitchCamera)
				{
					TargetCameraController uppositeCameraController = CameraManager.Instance.CurrentController;
					float maxDistance = float.MaxValue;
					int nearByIndex = 0;

					// Four yaw candidates, CamZ plus 0, 90, 180 and 270, are placed CamDis away
					// and pitched by CamXY. The one nearest the current camera position wins.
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
						var distnace = Vector3.Distance(cameraPos, uppositeCameraController.POV.position);
						if (maxDistance > distnace)
						{
							nearByIndex = lookAtRotationZ;
							maxDistance = distnace;
						}
					}

					// The new controller copies the current FOV values, so the switch carries the
					// same field of view.
					mCameraController = new InterActionCameraController();					
					mCameraController.CurFOV = uppositeCameraController.CurFOV;
					mCameraController.TargetFOV = uppositeCameraController.TargetFOV;

					Vector3 focusPos = Vector3.zero;
					Transform trans = null;
					// When IsSwitchCamera is set, the focus is the NPC socket position plus
					// buttonPos and focusOffset rotated by the socket rotation. Map code 30 uses
					// the NPC root rotation instead. Without IsSwitchCamera, the focus is the
					// role's position plus focusOffset.
					if (mActVO.IsSwitchCamera)
					{
						trans = npcSprite.The3DGameObject.cachedTransform;
						Vector3 socketPosition = Vector3.zero;
						Quaternion rotation = Quaternion.identity;
						if (!string.IsNullOrEmpty(mActVO.MountPoint))
						{
							MeshComponent mesh = npcSprite.BodyObject.GetComponentByTag<MeshComponent>("RootSkeletalMesh");
							if (mesh)
							{
								socketPosition = mesh.GetSocketPosition(mActVO.MountPoint);
								rotation = mesh.GetSocketRotation(mActVO.MountPoint);
							}
						}

						if (GameFramework.Global.Data.roleData.MapCode == 30)
						{
							focusPos = socketPosition + npcSprite.RootTrans.rotation * (mActVO.buttonPos + mActVO.focusOffset);
						}
						else
						{
							focusPos = socketPosition + rotation * (mActVO.buttonPos + mActVO.focusOffset);
						}
					}
					else
					{
						trans = mSprite.The3DGameObject.cachedTransform;
						focusPos = trans.position + mActVO.focusOffset;
					}

					// The camera yaw faces the chosen candidate from the opposite side, e.g.
					// candidate 90 gives -90. The pitch is -CamXY and the distance is CamDis.
					mCameraController.Set(nearByIndex - 180, -mActVO.CamXY, mActVO.CamDis, focusPos);
					CameraManager.Instance.SwitchController(mCameraController, mSprite.RoleAction.Vars.ActionLength, false, false);
				}
				else
				{
					if (mActVO.IsSwitchCamera)
					{
						TargetCameraController crtCameraController = CameraManager.Instance.CurrentController;
						mCameraController = new InterActionCameraController();
						mCameraController.CurFOV = crtCameraController.CurFOV;
						mCameraController.TargetFOV = crtCameraController.TargetFOV;

						Vector3 focusPos = Vector3.zero;
						Transform trans = null;
						trans = npcSprite.The3DGameObject.cachedTransform;

						Vector3 socketPosition = Vector3.zero;
						Quaternion rotation = Quaternion.identity;
						if (!string.IsNullOrEmpty(mActVO.MountPoint))
						{
							MeshComponent mesh = npcSprite.BodyObject.GetComponentByTag<MeshComponent>("RootSkeletalMesh");
							if (mesh)
							{
								socketPosition = mesh.GetSocketPosition(mActVO.MountPoint);
								rotation = mesh.GetSocketRotation(mActVO.MountPoint);
							}
						}
						focusPos = socketPosition + rotation * (mActVO.buttonPos + mActVO.focusOffset);

						mCameraController.Set(crtCameraController.YawAngle, crtCameraController.PitchAngle, mActVO.CamDis, focusPos);
						CameraManager.Instance.SwitchController(mCameraController, 0f, false, false);
					}
				}

				// BOX and DEVICE NPCs play their own pre-interaction state alongside the role.
				switch ((NPC_INTERACT_TYPE)mActVO.InteractType)
				{
					case NPC_INTERACT_TYPE.BOX:
					case NPC_INTERACT_TYPE.DEVICE:
						npcSprite.Action = GActions.PreInterAction;
						break;
				}
			}
			// For example, an ActionLength of 1.2 s gives a finish time of now + 1200 ms; a length
			// of 0 gives now.
			mPreInteractFinishTime = Time.milliseconds + (int)(mSprite.RoleAction.Vars.ActionLength * 1000);

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				// Only the leader gets the delayed EventHandler, using the start animation's
				// length as the delay.
				UIHelper.DelayInvokeOnlyOnce(mSprite.RoleAction.Vars.ActionLength, EventHandler);
			}
		}

		/// <summary>
		/// Dispatches on the record's interaction type. BOOK, MARK and LETTER open their fixed
		/// windows with the record. OPENUI opens the configured window only if that function is
		/// open, and otherwise finishes the interaction. BOX re-enables input, DEVICE starts the
		/// module's animation and finishes, and CAR does nothing.
		/// </summary>
		public void EventHandler(object sender, EventArgs e)
		{			
			switch ((NPC_INTERACT_TYPE)mActVO.InteractType)
			{
				case NPC_INTERACT_TYPE.BOOK:
					GameGuideModule.RequestTalkToNpc(npcSprite.ExtensionID);
					UIViewManager.Instance.OpenWindow(UIViewID.InterActionBook, true, mActVO);
					break;
				case NPC_INTERACT_TYPE.MARK:
					GameGuideModule.RequestTalkToNpc(npcSprite.ExtensionID);
					UIViewManager.Instance.OpenWindow(UIViewID.InterActionIdentification, true, mActVO);
					break;
				case NPC_INTERACT_TYPE.OPENUI:
					if (SystemOpen.IsGongNengOpend((UIViewID)mActVO.OpenWindow, true))
					{
						GameGuideModule.RequestTalkToNpc(npcSprite.ExtensionID);
						UIViewManager.Instance.OpenWindow((UIViewID)mActVO.OpenWindow, true, mActVO);
						// The open view ID is stored on the module for later use.
						ModuleManager.Instance.GetUILogic<InterActionModule>().CurInterActionViewID = mActVO.OpenWindow;
					}
					else
					{
						ModuleManager.Instance.GetUILogic<InterActionModule>().FinishInterAction();
					}
					break;
				case NPC_INTERACT_TYPE.LETTER:
					GameGuideModule.RequestTalkToNpc(npcSprite.ExtensionID);
					UIViewManager.Instance.OpenWindow(UIViewID.InterActionLetter, true, mActVO);
					break;
				case NPC_INTERACT_TYPE.CAR:
					break;
				case NPC_INTERACT_TYPE.BOX:	
					GameGuideModule.RequestTalkToNpc(npcSprite.ExtensionID);
					GameFramework.GameInstance.Game.GameScene.DisableInput = false;
                    break;
				case NPC_INTERACT_TYPE.DEVICE:
                    mModule.StartPlayAnimation();
					mModule.FinishInterAction();
					break;
			}
		}


		public override void OnExit(RoleBaseState nextState)
		{
			InterActionManager.IsEnteringInteraction = false;
			mIsEnter = false;
			// InterAction and PostInterAction still use the socket binding and the camera, so
			// cleanup happens only when leaving to any other state.
			if (nextState.State != GActions.PostInterAction && nextState.State != GActions.InterAction)
			{
				if (mSprite.SpriteType == GSpriteTypes.Leader)
				{
					if (mActVO != null && (mActVO.interactCam || mActVO.IsSwitchCamera))
					{
						TargetCameraController crtCameraController;
						if (!CameraManager.Instance.Use3DCamera)
							crtCameraController = CameraManager.Instance.DefaultTopDownController;
						else
							crtCameraController = CameraManager.Instance.DefaultFreeRotateController;

						TargetCameraController targetCameraController = crtCameraController;
						// The leader's camera blends back to the default top-down or free-rotate
						// controller over the start animation's length.
						CameraManager.Instance.SwitchController(targetCameraController, mSprite.RoleAction.Vars.ActionLength, false, false);
					}
				}

				mSprite.BindingToRoot();
				if (mActVO != null && mActVO.hideOthers)
					mModule.ShowAround(true);

				// When the leader dies mid-interaction, the module is also told to finish and the
				// interaction UI is refreshed.
				if (nextState.State == GActions.Death && mSprite.SpriteType == GSpriteTypes.Leader)
				{
					ModuleManager.Instance.GetUILogic<InterActionModule>().FinishInterAction();
					UIEventCenter.Instance.Execute(EventType.RefreshInterAction, false);
				}
			}

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				// Leader input is re-enabled on every exit, whatever the next state.
				GameInstance.Game.GameScene.DisableInput = false;
			}
		}

		public override void Update()
		{
			if (mActVO == null || !mIsEnter) return;

			// Only BOX and DEVICE interactions are advanced to InterAction by the timer here.
			if (mActVO.InteractType == (int)NPC_INTERACT_TYPE.BOX
                || mActVO.InteractType == (int)NPC_INTERACT_TYPE.DEVICE)
			{
				if (Time.milliseconds > mPreInteractFinishTime)
				{
					mController.SetAction(GActions.InterAction);
				}
			}
		}

		public override bool CanChangeState(GActions targetAction)
		{
			// A sprite whose type is 0 may only move on to the interaction states or to Magic,
			// Stun, Death or MapTravel. All other sprite types may change freely.
			if (mSprite.SpriteType == 0
				&& targetAction != GActions.InterAction
				&& targetAction != GActions.PostInterAction
				&& targetAction != GActions.Magic
                && targetAction != GActions.Stun
                && targetAction != GActions.Death
                && targetAction != GActions.MapTravel)
                return false;

			return true;
		}
	}
}
