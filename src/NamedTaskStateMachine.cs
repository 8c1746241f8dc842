/*
 * Keeps one state object per NameTaskStateType, all registered in the constructor, and switches
 * between them while tracking the current state and its type.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameCore;


public enum NameTaskStateType
{
	Empty,
	Step1,
	Step2,	
	Step3,
	Step4,
    End
}

public class NamedTaskStateMachine
{
	public NameTaskStateType m_CurStateType = NameTaskStateType.Empty;
	public NamedTaskStateBase m_CurState;	
	public Dictionary<NameTaskStateType, NamedTaskStateBase> m_StateDic = new Dictionary<NameTaskStateType, NamedTaskStateBase>();
	
	public NamedTaskStateMachine()
	{
		Add(NameTaskStateType.Empty, new EmptyState(this));
		Add(NameTaskStateType.Step1, new Step1State(this));
		Add(NameTaskStateType.Step2, new Step2State(this));
		Add(NameTaskStateType.Step3, new Step3State(this));
		Add(NameTaskStateType.Step4, new Step4State(this));
        Add(NameTaskStateType.End, new EndState(this));	
    }

    public NameTaskStateType CurStateType { get { return m_CurStateType; } }

	public void Add(NameTaskStateType _t, NamedTaskStateBase _s)
	{
		if(_s == null)
			return;

		// Duplicate keys are ignored, so the first registration for a type is the one kept.
		if(!m_StateDic.ContainsKey(_t))
		{
			m_StateDic.Add(_t, _s);
		}
	}

	public void ChangeState(NameTaskStateType _s)
	{
		// Unknown types are ignored. The old state exits before the new one enters, and asking for
		// the current type again runs Exit and then Enter on it. The first change has no Exit,
		// because no state has been entered yet.
		if(m_StateDic.ContainsKey(_s))
		{
			if(m_CurState != null)
			{
				m_CurState.Exit();
			}
			m_CurStateType = _s;
			m_CurState = m_StateDic[_s];
			if(m_CurState != null)
			{
				m_CurState.Enter();
			}	
		}
	}
}
