/// <summary>
/// Plays the second sequence after the rename, then moves to Step4.
/// </summary>
public class Step3State : NamedTaskStateBase
{
	public Step3State(NamedTaskStateMachine _m) : base(_m)
	{
	}

	public override void Enter()
	{
		NamedTask.PlayLevelSequence(1, delegate()
		{
			m_StateMachine.ChangeState(NameTaskStateType.Step4);
		});
	}

	public override void Exit()
	{
	}
}
