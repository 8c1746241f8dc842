/// <summary>
/// Base for naming-quest states; holds the machine passed to its constructor.
/// </summary>
public abstract class NamedTaskStateBase
{
	public NamedTaskStateMachine m_StateMachine;
	
	public abstract void Enter();
	public abstract void Exit();
	
	public NamedTaskStateBase(NamedTaskStateMachine _m)
	{
		m_StateMachine = _m;
	}
}
