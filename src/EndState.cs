/// <summary>
/// The naming quest is over: the letter and pen go and the HUD shows again.
/// </summary>
public class EndState : NamedTaskStateBase
{
	public EndState(NamedTaskStateMachine _m) : base(_m)
	{
	}

	public override void Enter()
	{
		NamedTask.ClearAllRes();
		NamedTask.ShowLayer(true);
	}

	public override void Exit()
	{
	}
}
