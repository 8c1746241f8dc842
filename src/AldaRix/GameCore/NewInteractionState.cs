/*
 * Puts a role into an NPC interaction. OnEnter drops any mount. If the current transform forbids
 * NPC interaction, the transform is removed and the real start waits for the role to finish
 * loading; otherwise Enter runs at once. Enter looks up the interaction config and plays the
 * player's action. It also sets an action-type NPC's action to InterAction and, for the leader,
 * raises the UI refresh for action and car types. Update does nothing until Enter has run. OnExit
 * restores binding, camera and head info unless the next state is PostInterAction.
 */
using ZalbeRia;
using System;
using AldaRix.GameFramework;
using AldaRix.GameData;
using AldaRix.GameLogic;
using AldaRix.Grid;

namespace AldaRix.GameCore
{
	public class NewInteractionState : RoleBaseState
    {
        InterActVO actVO;
        /// <summary>
        /// Set by Enter and cleared on entry and exit. Update stays idle while it is false, which
        /// covers the wait for the role to load.
        /// </summary>
        bool mIsEnter = false;
        public NewInteractionState(RoleActionController controller)
            : base(controller, GActions.InterAction)
        {
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            mIsEnter = false;
            if (mSprite.OnHorse)
                mSprite.HorseControl.UnLoadHorse(true);

            //检测NPC的限制
            if (mSprite.IsBianShen)
            {
                BianShenVO vo = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO>.Instance.GetData(mSprite.BianShenID);
                if (vo != null && !vo.CanInteractNPC)
                {
                    // The callback starts the interaction only if the controller is still in
                    // InterAction when loading completes. A state change during the load therefore
                    // means Enter never runs from it.
                    mSprite.LoadRoleComplete = new Action<RoleSpriteBase>(sprite =>
                    {
                        if (mController.ActiveState == GActions.InterAction)
                            Enter();
                    });

                    if (mSprite.SpriteType == GSpriteTypes.Leader)
                        GameFramework.GameInstance.Game.SpriteRemoveBuff(GameFramework.GameInstance.Game.GameScene.Leader.BianShenID);
                    mSprite.BianShenID = 0;
                }
                else
                {
                    Enter();
                }
            }
            else
            {
                Enter();
            }
        }

        public void Enter()
        {
            mIsEnter = true;

            NpcSprite npc = ObjectsManager.FindNpcSprite(mSprite.TargetExtensionID) as NpcSprite;
            // A negative slot on the sprite means the interaction id comes from the NPC's current
            // slot instead.
            int actID = mSprite.CurrentSlot < 0 ? npc.CurrentSlot : mSprite.CurrentSlot;
            actVO = AldaRix.GameLogic.FlatBufferVO<InterActVO>.Instance.GetData(actID);
            if (!string.IsNullOrEmpty(actVO.PlayerDoingAct))
            {
                mSprite.AnimationPlay(actVO.PlayerDoingAct, actVO.playerActLoop ? WrapMode.Loop : WrapMode.ClampForever, true);

                if (mSprite.SpriteType == GSpriteTypes.Leader)
                    Audio.TMAudioManager.PlayCue2D("Role_Action_" + actVO.PlayerDoingAct);
            }

            mSprite.RoleAction.Vars.IsInteractHideWeapon = actVO.weaponHide;

            mSprite.UpdateWingsVisibility(false);

            NPC_INTERACT_TYPE type = (NPC_INTERACT_TYPE)actVO.InteractType;

            // Only the Action type sets the NPC's action to InterAction; other types leave the
            // NPC's action unchanged.
            switch (type)
            {
                case NPC_INTERACT_TYPE.Action:
                    {
                        npc.Action = GActions.InterAction;
                        break;
                    }
            }

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                switch ((NPC_INTERACT_TYPE)actVO.InteractType)
                {
                    case NPC_INTERACT_TYPE.Action:
                    case NPC_INTERACT_TYPE.CAR:
                        UIEventCenter.Instance.Execute(GameLogic.EventType.RefreshInterAction, true, actVO);
                        break;
                    case NPC_INTERACT_TYPE.LETTER:
                    case NPC_INTERACT_TYPE.BOOK:
                    case NPC_INTERACT_TYPE.BOX:
                    case NPC_INTERACT_TYPE.MARK:
                    case NPC_INTERACT_TYPE.DEVICE:
                    case NPC_INTERACT_TYPE.OPENUI:
                        //主角需要等待Start System的协议才真正进入交互
                        break;

                }
            }
        }

        public override void OnExit(RoleBaseState nextState)
        {
            mIsEnter = false;
            // Moving on to PostInterAction skips all the restoring below, so mount binding, camera
            // and head info stay as they are.
            if (nextState.State == GActions.PostInterAction)
                return;

            string joinName = actVO != null ? actVO.MountPoint : null;
            // A non-empty MountPoint in the config causes the role to be bound back to its root on
            // exit.
            if (!string.IsNullOrEmpty(joinName))
            {
                mSprite.BindingToRoot();
            }

            if (mSprite.SpriteType == GSpriteTypes.Leader && actVO != null && actVO.hideOthers)
            {
                ModuleManager.Instance.GetUILogic<InterActionModule>().ShowAround(true);
            }
            if (mSprite.SpriteType == GSpriteTypes.Leader && actVO != null && (actVO.interactCam || actVO.IsSwitchCamera))
            {
                TargetCameraController switchCamera = CameraManager.Instance.Use3DCamera ? CameraManager.Instance.DefaultFreeRotateController
                : CameraManager.Instance.DefaultTopDownController;
                CameraManager.Instance.SwitchController(switchCamera);
            }

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                InterActionManager.Reset();
                // Dying mid-interaction also finishes the interaction in the UI module. It sends
                // the refresh event with false, the reverse of the true that Enter sends.
                if (nextState.State == GActions.Death)
                {
                    AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.InterActionModule>().FinishInterAction();
                    UIEventCenter.Instance.Execute(GameLogic.EventType.RefreshInterAction, false);
                }
                SpriteHeadInfoManager.UpdateWidgetLocalHeight(mSprite.RoleID);
            }
            mSprite.ShowHeadInfo(true);

        }

        public override void Update()
        {
            if (!mIsEnter)
                return;
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                InterActionManager.Update();

                Vector3 headPos = mSprite.Animation.GetBonePositionByName("Bip001-Head");
                // Keeps the leader's head widget 80 units above the head bone, updated every
                // frame.
                SpriteHeadInfoManager.UpdateWidgetPosition(mSprite.RoleID, headPos + new Vector3(0, 0, 80));
            }
        }

        public override bool CanChangeState(GActions targetAction)
        {
            // The leader may leave only for PostInterAction, Magic, Stun, Death or MapTravel; any
            // other role accepts every target.
            if (mSprite.SpriteType == GSpriteTypes.Leader && targetAction != GActions.PostInterAction && targetAction != GActions.Magic && targetAction != GActions.Stun && targetAction != GActions.Death)
            {
                return targetAction == GActions.MapTravel;
            }
            return true;
        }
    }
}
