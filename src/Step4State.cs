/// <summary>
/// Plays the last sequence, then moves to End.
/// </summary>
public class Step4State : NamedTaskStateBase
{
	public Step4State(NamedTaskStateMachine _m) : base(_m)
	{
	}

	public override void Enter()
	{
		NamedTask.PlayLevelSequence(2, delegate()
		{
			m_StateMachine.ChangeState(NameTaskStateType.End);
		});
	}

	public override void Exit()
	{
	}
}
