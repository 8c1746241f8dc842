/*
 * A pass-through state: entering it immediately asks the controller to switch to the target action
 * given at construction, and its CanChangeState always returns false, while Update and OnExit do
 * nothing.
 */
namespace AldaRix.GameCore
{
    public class DummyTransition : RoleBaseState
    {
        public GActions mTargetState;

        public DummyTransition(RoleActionController controller, GActions stateEnum, GActions targetEnum)
            : base(controller, stateEnum)
        {
            mTargetState = targetEnum;
        }

        public override bool CanChangeState(GActions targetAction)
        {
            return false;
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            mController.SetAction(mTargetState);
        }

        public override void OnExit(RoleBaseState nextState)
        {
        }

        public override void Update()
        {
        }
    }
}
