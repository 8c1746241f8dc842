using AldaRix.GameFramework;

/// <summary>
/// Opens the naming window; a successful rename moves the quest to Step3.
/// </summary>
public class Step2State : NamedTaskStateBase
{
	public Step2State(NamedTaskStateMachine _m) : base(_m)
	{
	}

	public override void Enter()
	{
		UIViewManager.Instance.OpenWindow(UIViewID.Named, true);
	}

	public override void Exit()
	{
	}
}
