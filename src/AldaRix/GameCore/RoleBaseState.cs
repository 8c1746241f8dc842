/*
 * Base for the role action states run by a RoleActionController. Each state keeps its controller,
 * the controller's owner sprite and the GActions value it represents. Subclasses supply Update,
 * OnEnter and OnExit, and CanChangeState allows every transition unless overridden.
 */
#region


#endregion

namespace AldaRix.GameCore
{
    public abstract class RoleBaseState
    {
        public RoleSpriteBase mSprite;
        public RoleActionController mController;
        public GActions mState;

        public GActions State
        {
            get { return mState; }
        }

        /// <summary>
        /// Leaf states report their own action; composite states override this to report their
        /// active child.
        /// </summary>
        public virtual GActions ActiveChildState
        {
            get { return mState; }
        }

        public RoleBaseState(RoleActionController controller, GActions stateEnum)
        {
            mController = controller;
            mSprite = controller.Owner;
            mState = stateEnum;
        }

        public abstract void Update();

        public virtual void ReEnter()
        {
        }

        public abstract void OnExit(RoleBaseState nextState);
        public abstract void OnEnter(RoleBaseState prevState);

        public virtual bool CanChangeState(GActions targetAction)
        {
            return true;
        }

        /// <summary>
        /// Invokes the controller's JumpGlideOverAction only when arriving from Glide, or from
        /// FlyFalling whose own previous state was Jump. Whenever the callback was set it is then
        /// cleared, so it fires at most once.
        /// </summary>
        public void CheckJumpGlideAction(RoleBaseState prevState, bool isGround = false)
        {
            if (mController.JumpGlideOverAction != null)
            {
                if (prevState != null)
                {
                    if (prevState.State == GActions.Glide)
                        mController.JumpGlideOverAction(isGround);
                    else if (prevState.State == GActions.FlyFalling)
                    {
                        var vs = prevState as NewFlyFallingState;
                        if (vs.PrevState != null && vs.PrevState.State == GActions.Jump)
                            mController.JumpGlideOverAction(isGround);
                    }
                }

                mController.JumpGlideOverAction = null;
            }
        }
    }
}
