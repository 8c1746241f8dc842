/*
 * NPC state after an interaction. On entry it plays the exit action configured for the current
 * interaction slot; for exit, dialog, mini-game and open-UI interactions it also asks the
 * controller for Stand right away. OnUpdate counts down the duration returned by Animator.Play.
 * When it runs out, an NPC configured to hide after interacting, and already in the role's
 * interaction record, is hidden along with its head info, and RefreshInterAction is raised.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class NpcPostInterActionState : StateBase
    {
        /// <summary>
        /// Seconds left of the exit action.
        /// </summary>
        float time = 0;

        public string CurActionName { get { return mCurActionName; } set { } }

        private NpcSprite mCurSprite = null;

        private NpcController mController = null;

        private string mCurActionName = "";

        private InterActVO interActVO = null;

        /// <summary>
        /// Makes the hide check run only once per entry.
        /// </summary>
        private bool isEnter = false;

        public NpcPostInterActionState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
        }

        public void OnEnter()
        {
            int slotID = mCurSprite.CurrentSlot;
            // Reset before the lookup: with no config, time stays 0, so the first update ends the
            // countdown at once.
            time = 0;
            isEnter = true;
            interActVO = FlatBufferVO<InterActVO>.Instance.GetData(slotID);
            if (interActVO != null)
            {
                mCurActionName = interActVO.NpcExitAct;
                time = mController.Animator.Play(mCurActionName, WrapMode.Loop, false);

                NPC_INTERACT_TYPE type = (NPC_INTERACT_TYPE)interActVO.InteractType;
                // Other interaction types request no state change here.
                switch (type)
                {
                    case NPC_INTERACT_TYPE.EXIT:
                    case NPC_INTERACT_TYPE.DIALOG:
                    case NPC_INTERACT_TYPE.ENTER_MINI_GAME:
                    case NPC_INTERACT_TYPE.OPENUI:
                        mController.SetSpriteState(NpcState.Stand);
                        break;
                }
            }
        }

        public void OnExit()
        {
            
        }

        public void OnUpdate()
        {
            if (isEnter)
            {
                // Counts down by the frame's elapsed time.
                time -= Time.deltaTime;
                if (time <= 0)
                {
                    isEnter = false;
                    var npcVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(mCurSprite.ExtensionID);
                    if (npcVO != null && npcVO.IsInteractHide)
                    {
                        if ( GameFramework.Global.Data.roleData.InteractRec != null && GameFramework.Global.Data.roleData.InteractRec.Contains(mCurSprite.ExtensionID))
                        {
                            mCurSprite.HideObject();
                            mCurSprite.ShowHeadInfo(false);
                            UIEventCenter.Instance.Execute(EventType.RefreshInterAction, false);
                        }
                        
                    }
                }
            }     
        }
    }
}
