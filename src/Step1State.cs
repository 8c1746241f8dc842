/// <summary>
/// Hides the HUD, loads the letter and pen and plays the first sequence, then moves to Step2.
/// </summary>
public class Step1State : NamedTaskStateBase
{
	public Step1State(NamedTaskStateMachine _m) : base(_m)
	{
	}

	public override void Enter()
	{
		NamedTask.ShowLayer(false);
		NamedTask.LoadRes();
		NamedTask.PlayLevelSequence(0, delegate()
		{
			m_StateMachine.ChangeState(NameTaskStateType.Step2);
		});
	}

	public override void Exit()
	{
	}
}
