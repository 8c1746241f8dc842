/*
 * Runs the naming quest through one shared instance built around a NamedTaskStateMachine, plus
 * static helpers for the rest of the game. A task record is bound at creation. TryStart, when the
 * machine is idle and the NPC matches, schedules a move into Step1 after a short delay; after
 * that, states advance through ChangeState or TryChangeState. The helpers play numbered level
 * sequences, run a one-shot countdown, attach props to the leader's skeleton and hide or show the
 * HUD layers. Destroy returns the machine to Empty and tears down the instance, the current
 * sequence and the props.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameCore;
using AldaRix.Audio;
public class NamedTask
{
    public static NamedTask m_Instance = null;
    public static NamedTask Instance
    {
        get { return m_Instance; }
    }

    // data
    public static string LETTER_RES_PATH = "/Game/Prefabs/Tools/Tool_getname_letter.Tool_getname_letter_C";
    public static string PEN_RES_PATH = "/Game/Prefabs/Tools/Tool_getname_pen.Tool_getname_pen_C";
    public NamedTaskStateMachine m_StateMachine;
    public TaskVO TaskVO;

    public static bool HasInstance()
    {
        return m_Instance != null;
    }

    /// <summary>
    /// If an instance already exists it is returned unchanged, and the new task record is ignored.
    /// </summary>
    public static NamedTask CreateInstance(TaskVO _taskVO)
    {
        if (m_Instance == null)
        {
            m_Instance = new NamedTask(_taskVO);
        }
        return m_Instance;
    }

    public NamedTask(TaskVO _taskVO)
    {
        TaskVO = _taskVO;
        m_StateMachine = new NamedTaskStateMachine();
    }

    public void Destroy()
    {
        if (m_StateMachine != null)
        {
            // Switching to Empty first runs Exit on the active state, before the machine is
            // dropped.
            m_StateMachine.ChangeState(NameTaskStateType.Empty);
            m_StateMachine = null;
        }
        TaskVO = null;
        m_Instance = null;
        SequencePlayer.NotifyFinish(SequenceID, true);
        ClearAllRes();
    }

    public static bool InNameTasked()
    {
        return m_Instance != null && m_Instance.m_StateMachine != null && m_Instance.m_StateMachine.CurStateType != NameTaskStateType.Empty;
    }

    public void ChangeState(NameTaskStateType _n)
    {
        if (m_StateMachine != null)
        {
            m_StateMachine.ChangeState(_n);
        }
    }

    public static void TryChangeState(NameTaskStateType _n)
    {
        if (HasInstance())
        {
            m_Instance.ChangeState(_n);
        }
    }

    /// <summary>
    /// Returns true as soon as the switch is scheduled; the move into Step1 happens 0.2 seconds
    /// later. Any pending delayed start is disposed first, so repeated calls leave only one timer.
    /// </summary>
    public static bool TryStart(int _npcId)
    {
        if (HasInstance())
        {
            if (m_Instance.m_StateMachine.CurStateType == NameTaskStateType.Empty &&
                m_Instance.TaskVO.TargetNPC1 == _npcId)
            {
                if (DelayStartTimer != null)
                {
                    DelayStartTimer.Dispose();
                    DelayStartTimer = null;
                }
                DelayStartTimer = UIHelper.DelayInvokeOnlyOnce(0.2f, delegate(object s, EventArgs e)
                {
                    m_Instance.ChangeState(NameTaskStateType.Step1);
                });
                return true;
            }
            else
                return false; 
        }
        else
            return false;
    }

    /// <summary>
    /// Runs the same check as TryStart but schedules nothing.
    /// </summary>
    public static bool HasStart(int _npcId)
    {
        if (HasInstance())
        {
            if (m_Instance.m_StateMachine.CurStateType == NameTaskStateType.Empty &&
                m_Instance.TaskVO.TargetNPC1 == _npcId)
            {
                return true; 
            }
            else
                return false; 
        }
        else
            return false;
    }

    /// <summary>
    /// The name counts as chosen once it differs from the role id as text. For example, id 12345
    /// with name "12345" is not finished.
    /// </summary>
    public static bool IsFinishNameTask(string _roleName, long _roleId)
    {
        return _roleName != _roleId.ToString();
    }

    public static bool IsFinishNameTask()
    {
        return Global.Data.roleData.RoleName != Global.Data.roleData.RoleID.ToString();
    }

    public static bool IsInNameTaskState()
    {
        return m_Instance != null && m_Instance.m_StateMachine.CurStateType != NameTaskStateType.Empty;
    }

    /// <summary>
    /// Before the name is chosen, returns the configured temporary title instead.
    /// </summary>
    public static string GetRoleName()
    {
        if (IsFinishNameTask())
            return Global.Data.roleData.RoleName;
        else
            return GetTempName();
    }

    public static string GetTempName()
    {
        return UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.NameTaskTitle);
    }

    public static void PlayLevelSequence(int _idx, Action _onPlayAniEnd = null)
    {
        int taskId = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.NameTaskId);
        TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
        LeaderSprite leader = GameInstance.Game.GameScene.Leader;
        if (vo != null)
        {            
            // Sequence ids start at 24, so _idx 1 gives id 25 and plays the cue
            // "Role_Action_getname02". Destroy later finishes whichever id is stored here.
            SequenceID = 24 +_idx;
            SequencePlayer.Play(SequenceID, _onPlayAniEnd, -1);

            GameInstance.Game.GameScene.Leader.RoleAction.Vars.IsPlayingLevelSequence = true;
            TMAudioManager.PlayCue2D(string.Format("Role_Action_getname0{0}", _idx + 1), 1f);
        }
    }

    /// <summary>
    /// 25 is the id PlayLevelSequence uses for _idx 1.
    /// </summary>
    public static void ClearLevelSequence()
    {
        SequencePlayer.NotifyFinish(25, true);
    }

    // timer for sequence
    public static bool isLevelSequencePause = false;
    public static float mLevelSequenceLastTime = 0f;
    public static DispatcherTimer _Timer = null;
    public static Action onLevel3Pause = null;
    public static DispatcherTimer DelayStartTimer = null;

    /// <summary>
    /// Arms a one-second countdown, and each call restarts it. The timer is created once and reused
    /// until StopTimer disposes it.
    /// </summary>
    public static void StartTimer(Action _onLevel3Pause)
	{
		onLevel3Pause = _onLevel3Pause;
		isLevelSequencePause = true;
		mLevelSequenceLastTime = 1f;
		
		if (_Timer == null)
		{
			_Timer = new DispatcherTimer("NamedTask_Timer");
			_Timer.Tick = Update;
			_Timer.Start();
		}
	}
	
	public static void StopTimer()
	{
		if (_Timer != null)
		{
			_Timer.Dispose();
			_Timer.Tick = null;
			_Timer = null;
		}
		
		onLevel3Pause = null;
	}

    /// <summary>
    /// The countdown decreases on every tick. The callback fires at most once per StartTimer call,
    /// when the remaining time first drops below zero.
    /// </summary>
    public static void Update(object sender, EventArgs e)
    {
        mLevelSequenceLastTime -= ZalbeRia.Time.deltaTime;
        if (isLevelSequencePause && mLevelSequenceLastTime < 0f)
        {
            if (onLevel3Pause != null) onLevel3Pause();
            isLevelSequencePause = false;
        }
    }

    public static bool IsNameTaskNpc()
    {
        TaskVO taskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
        return taskVO != null && taskVO.TargetType1 == 21 && taskVO.TargetNPC1 == 2; 
    }

    // res 
    public static ZalbeRia.GameObject m_LetterGO = null;
    public static ZalbeRia.GameObject m_PenGO = null;

    /// <summary>
    /// Both loads run asynchronously. Each completion instantiates its prefab and attaches it to a
    /// named socket on the leader's body; if a load fails, nothing is created.
    /// </summary>
    public static void LoadRes()
    {
        // letter
        ZalbeRia.AssetManager.LoadAssetAsync(LETTER_RES_PATH, LoadComplete1, 0);
        // pen
        ZalbeRia.AssetManager.LoadAssetAsync(PEN_RES_PATH, LoadComplete2);
    }

    private static void LoadComplete1(bool success)
    {
        if (!success)
            return;

        m_LetterGO = ZalbeRia.GameObject.InstantiatePrefab(LETTER_RES_PATH);
        if (m_LetterGO != null)
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader != null)
            {
                m_LetterGO.AttachToSkeleton(leader.BodyObject, "getname_letter");
            }
        }
    }

    private static void LoadComplete2(bool success)
    {
        if (!success)
            return;

        m_PenGO = ZalbeRia.GameObject.InstantiatePrefab(PEN_RES_PATH);
        if (m_PenGO != null)
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader != null)
            {
                m_PenGO.AttachToSkeleton(leader.BodyObject, "getname_pen");
            }
        }
    }

    public static void ClearAllRes()
    {
        if (m_LetterGO != null)
        {
            m_LetterGO.Destroy();
            m_LetterGO = null;
        }
        if (m_PenGO != null)
        {
            m_PenGO.Destroy();
            m_PenGO = null;
        }
    }

    /// <summary>
    /// Both HUD layers are switched together. When shown they use SelfHitTestInvisible rather than
    /// a plain visible state.
    /// </summary>
    public static void ShowLayer(bool _show)
    {
        UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUD, _show ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden);
        UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUDMenu, _show ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden);
    }

    // sequence id
    public static int SequenceID = 0;
}
