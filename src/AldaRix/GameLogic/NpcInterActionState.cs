/*
 * NPC state for the middle of an interaction: on entry it plays the doing action configured for
 * the sprite's current interaction slot, and it does nothing on update or exit.
 */
using AldaRix.GameCore;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class NpcInterActionState : StateBase
    {

        /// <summary>
        /// The setter discards values; the name changes only in OnEnter.
        /// </summary>
        public string CurActionName { get { return mCurActionName; } set { } }

        private NpcSprite mCurSprite = null;

        private NpcController mController = null;

        private string mCurActionName = "";

        public NpcInterActionState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
        }

        public void OnEnter()
        {
            int slotID = mCurSprite.CurrentSlot;

            // With no config for the slot, nothing is played and the previous name remains.
            // Otherwise npcActLoop chooses between looping and holding the last frame.
            var vo = FlatBufferVO<InterActVO>.Instance.GetData(slotID);
            if (vo != null)
            {
                mCurActionName = vo.NpcDoingAct;
                mController.Animator.Play(mCurActionName, vo.npcActLoop ? WrapMode.Loop : WrapMode.ClampForever, false);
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
