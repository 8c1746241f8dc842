/*
 * A do-nothing NPC state: it stores the sprite and controller like the other states, but its
 * enter, update and exit hooks leave the NPC untouched.
 */
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class NpcEmptyState : StateBase
    {

        private NpcSprite mCurSprite = null;

        private NpcController mController = null;

        public NpcEmptyState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
        }

        public void OnEnter()
        {
            
        }

        public void OnExit()
        {
            
        }

        public void OnUpdate()
        {
            
        }
    }
}
