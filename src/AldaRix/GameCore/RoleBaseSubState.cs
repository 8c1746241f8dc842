/*
 * A composite state that keeps child states in a list and forwards Update and OnExit to the child
 * at mActiveIndex, where -1 means no child is active.
 */
#region

using System.Collections.Generic;

#endregion

namespace AldaRix.GameCore
{
    public abstract class RoleBaseSubState : RoleBaseState
    {
        public int mActiveIndex = -1;
        public List<RoleBaseState> mChildStates = new List<RoleBaseState>();

        public RoleBaseSubState(RoleActionController controller, GActions stateEnum) : base(controller, stateEnum)
        {
        }

        public override GActions ActiveChildState
        {
            // Recurses, so nested composites report their deepest active leaf; with no active
            // child it returns (GActions)(-1).
            get { return (mActiveIndex < 0 ? (GActions) (-1) : mChildStates[mActiveIndex].ActiveChildState); }
        }

        public void AddState(RoleBaseState childState)
        {
            mChildStates.Add(childState);
        }

        public override void Update()
        {
            if (mActiveIndex >= 0)
                mChildStates[mActiveIndex].Update();
        }

        public override void OnExit(RoleBaseState nextState)
        {
            if (mActiveIndex >= 0)
                mChildStates[mActiveIndex].OnExit(nextState);
            // Resetting to -1 makes later Update calls do nothing until a child is activated
            // again.
            mActiveIndex = -1;
        }
    }
}
