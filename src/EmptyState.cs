/// <summary>
/// The naming quest is idle: its timer stops and the HUD shows again.
/// </summary>
public class EmptyState : NamedTaskStateBase
{
	public EmptyState(NamedTaskStateMachine _m) : base(_m)
	{
	}

	public override void Enter()
	{
		NamedTask.StopTimer();
		NamedTask.ShowLayer(true);
	}

	public override void Exit()
	{
	}
}
