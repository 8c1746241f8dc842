/*
 * NPC state before an interaction: on entry it plays the start action configured for the current
 * interaction slot and holds its last frame. For box interactions it schedules a single callback
 * at half the duration returned by Animator.Play; the callback starts the interaction module's
 * animation and then finishes the interaction.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class NpcPreInterActionState : StateBase
    {

        /// <summary>
        /// Read-only; set only in OnEnter.
        /// </summary>
        public string CurActionName { get { return mCurActionName; } }

        private NpcSprite mCurSprite = null;

        private NpcController mController = null;

        private string mCurActionName = "";

        public NpcPreInterActionState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
        }

        public void OnEnter()
        {
            int slotID = mCurSprite.CurrentSlot;
            var vo = FlatBufferVO<InterActVO>.Instance.GetData(slotID);
            if (vo != null)
            {
                mCurActionName = vo.NpcStartAct;
                var duration = mController.Animator.Play(mCurActionName, WrapMode.ClampForever, false);

                NPC_INTERACT_TYPE type = (NPC_INTERACT_TYPE)vo.InteractType;
                switch (type)
                {
                    case NPC_INTERACT_TYPE.BOX:
                        // A returned duration of 2 runs the callback after 1; inside it, the
                        // animation starts before the interaction is finished.
                        UIHelper.DelayInvokeOnlyOnce(duration / 2, (object a, System.EventArgs b) =>
                        {
                            var interActionModule = ModuleManager.Instance.GetUILogic<InterActionModule>();
                            interActionModule.StartPlayAnimation();
                            interActionModule.FinishInterAction();
                        });
                        break;
                }
            }
        }

        public void OnExit()
        {
            
        }

        public void OnUpdate()
        {
            
        }
    }
}
