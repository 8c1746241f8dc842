/*
 * Drives one NPC through a state array indexed by NpcState and two lists of checkers. Update runs
 * the costlier work only on randomly spaced frames: for non-synch NPCs it picks the starting path
 * event, looks ahead to the next move event and runs the synch checkers, and it runs the normal
 * checkers for every NPC. The look-at-leader checker and the current state's OnUpdate run every
 * frame. mPath holds event IDs; CurEventIndex wraps around it and mirrors the ID into the sprite's
 * CurEventID. StartMove closes the mIsCurMoveEnd gate, and MoveEventEnd reopens it and advances
 * the index. Every state change passes through ChangeCurrentState, which calls OnExit and then
 * OnEnter.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using ZalbeRia;
using AldaRix.GameLogic;

/// <summary>
/// InternalStateMachine.
/// 分析npc状态并处理状态切换
/// </summary>
public class NpcController
{
    public NpcSprite mCurSprite;
    /// <summary>
    /// Holds one state object for each state assigned in the constructor; Update and
    /// ChangeCurrentState index it by the current state.
    /// </summary>
    public StateBase[] mStateArray;
    /// <summary>
    /// Runs only on the sampled frames in Update, for every NPC.
    /// </summary>
    public List<BaseCkecker> mCheckers;
    /// <summary>
    /// Runs on the same sampled frames, but only when IsSynch is false.
    /// </summary>
    public List<BaseCkecker> mSynchCheckers;
    public NPCInfoVO NpcInfo;
    public LeaderSprite Leader;
    public Animation Animator;
    /// <summary>
    /// Event IDs in visiting order; the current index wraps at its length.
    /// </summary>
    public int[] mPath;
    /// <summary>
    /// When true, Update skips path events and the synch checkers, and MoveEventEnd does nothing.
    /// </summary>
    public bool IsSynch;
    public NpcMountChecker mMountChecker;
    public NpcLookLeaderChecker mNpcLookLeaderChecker;

    /// <summary>
    /// Stays -1 until CheckStartEvent picks a starting event.
    /// </summary>
    public int mCurEventIndex = -1;
    /// <summary>
    /// Set by CheckNextEvent to the index after the current one, wrapping to 0.
    /// </summary>
    public int mNextEventIndex = -1;

    /// <summary>
    /// 当前的最大time
    /// </summary>
    public int mOverTime = 0;

    /// <summary>
    /// Stays None until the first change; ChangeCurrentState skips OnExit and OnEnter for None.
    /// </summary>
    public NpcState mCurrentState = NpcState.None;
    public NpcState mPreviousState;
    public NpcActType mLastActionType = NpcActType.IdleAct;
    public NpcActType mCurActionType = NpcActType.IdleAct;

    //move event 需要的
    public bool mIsCurMoveEnd = true;

    //对话
    public NpcChatType mCurChatType = NpcChatType.NormalChat;

    //当前 检测的数据
    public NpcStateVarData mVarData;

    /// <summary>
    /// IsStart becomes true once CheckStartEvent finds a Stand or Move event; until then the search
    /// repeats. IsStop makes Update return at once.
    /// </summary>
    public bool IsStart = false;
    public bool IsStop = false;

    /// <summary>
    /// Loads NPC config by the sprite's ExtensionID and builds every state and checker against this
    /// controller. It leaves the state at None until CheckStartEvent or a SetSpriteState call
    /// changes it.
    /// </summary>
    public NpcController(NpcSprite sp)
    {
        mCurSprite = sp;
        NpcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(sp.ExtensionID);
        Leader = GameInstance.Game.GameScene.Leader;
        Animator = sp.Animation;
        IsSynch = NpcBehiviorLogic.IsSynchNpc(sp.ExtensionID);
        mPath = NpcBehiviorLogic.GetPath(sp.ExtensionID);
        mStateArray = new StateBase[(int)NpcState.Max];
        mStateArray[(int)NpcState.Idle] = new NpcIdleState(sp, this);
        mStateArray[(int)NpcState.Stand] = new NpcStandState(sp, this);
        mStateArray[(int)NpcState.Move] = new NpcMoveState(sp, this);
        mStateArray[(int)NpcState.Crash] = new NpcCrashState(sp, this);
        mStateArray[(int)NpcState.Dialog] = new NpcDialogState(sp, this);
        mStateArray[(int)NpcState.PreInterAction] = new NpcPreInterActionState(sp, this);
        mStateArray[(int)NpcState.InterAction] = new NpcInterActionState(sp, this);
        mStateArray[(int)NpcState.PostInterAction] = new NpcPostInterActionState(sp, this);
        mStateArray[(int)NpcState.Empty] = new NpcEmptyState(sp, this);
        mNextEventIndex = -1;
        mSynchCheckers = new List<BaseCkecker>();

        // These two run only for non-synch NPCs (see Update).
        var crash = new NpcCrashCkecker(sp, this);
        var tmpGlow = new NpcBubbleOverTimeChecker(sp, this);
        mSynchCheckers.Add(crash);
        mSynchCheckers.Add(tmpGlow);
        //normal 
        mNpcLookLeaderChecker = new NpcLookLeaderChecker(sp, this);
        // In this class, the mount checker is used only by ClearData.
        mMountChecker = new NpcMountChecker(sp);

        // mNpcLookLeaderChecker stays out of both lists because Update runs it every frame rather
        // than on sampled frames.
        mCheckers = new List<BaseCkecker>();
        mCheckers.Add(new NpcPeriodCkecker(sp, this));
        mCheckers.Add(new NpcWelcomChecker(sp, this));
        mCheckers.Add(new NpcBubbleChecker(sp, this, NpcInfo.BubbleChat));
        mCheckers.Add(new NpcBubbleConversionChecker(sp, this));

        mVarData = new NpcStateVarData();
    }

    /// <summary>
    /// Setting wraps the value by the path length and copies the event ID to the sprite: with
    /// length 4, a value of 4 gives index 0. An empty path leaves everything unchanged.
    /// </summary>
    public int CurEventIndex
    {
        get { return mCurEventIndex; }
        set
        {
            if (mPath.Length == 0) return;
            mCurEventIndex = value % mPath.Length;
            mCurSprite.CurEventID = mPath[mCurEventIndex];
        }
    }

    public int OverTime
    {
        get { return mOverTime; }
    }

    /// <summary>
    /// The previous type is recorded only on a real change, so setting the same value twice keeps
    /// mLastActionType.
    /// </summary>
    public NpcActType CurActionType
    {
        get { return mCurActionType; }
        set
        {
            if (mCurActionType != value)
            {
                mLastActionType = mCurActionType;
                mCurActionType = value;
            }
        }
    }

    public NpcChatType CurChatType
    {
        get { return mCurChatType; }
        set { mCurChatType = value; }
    }

    /// <summary>
    /// Clears only the mount checker's data; states and event indices are untouched.
    /// </summary>
    public void ClearData()
    {
        mMountChecker.ClearData();
    }

    public NpcState GetCurrentState()
    {
        return mCurrentState;
    }

    public NpcState GetPreviousState()
    {
        return mPreviousState;
    }

    //调试用
    public static int UpdateFrameCount = 0;

    public void Update()
    {
        if (IsStop) return;

        // Checks run only when Time.frameCount divides evenly by a divisor freshly drawn from
        // Random.Range(1, 10), which spreads the work over frames.
        if (Time.frameCount % ZalbeRia.Random.Range(1, 10) == 0)
        {
            if (!IsSynch)
            {
                // Order matters: CheckStartEvent sets IsStart and the current index before
                // CheckNextEvent reads them in the same pass.
                CheckStartEvent();
                CheckNextEvent();
                mSynchCheckers.ForEach((checker) => checker.CheckUpdate());
            }
            mCheckers.ForEach((checker) => checker.CheckUpdate());
        }

        // Runs every frame, outside the sampling and whether or not a path event has started.
        mNpcLookLeaderChecker.CheckUpdate();

        // None has no slot in the array, so it is skipped here.
        if (mCurrentState != NpcState.None)
            mStateArray[(int) mCurrentState].OnUpdate();
    }

    /// <summary>
    /// Does nothing when the state is already current, so OnEnter never fires twice. Otherwise it
    /// records the old state, then calls the old state's OnExit before the new state's OnEnter,
    /// skipping None on either side.
    /// </summary>
    private void ChangeCurrentState(NpcState state)
    {
        if (state == mCurrentState) return;

        mPreviousState = mCurrentState;
        mCurrentState = state;

        if (NpcState.None != mPreviousState)
        {
            mStateArray[(int) mPreviousState].OnExit();
        }
        if (NpcState.None != mCurrentState)
        {
            mStateArray[(int) mCurrentState].OnEnter();
        }
    }

    /// <summary>
    /// This and SetSpriteStateDirect both go through ChangeCurrentState, so they behave the same.
    /// </summary>
    public void SetSpriteState(NpcState state)
    {
        ChangeCurrentState(state);
    }

    public void SetSpriteStateDirect(NpcState state)
    {
        ChangeCurrentState(state);
    }

    //事件结束
    public void MoveEventEnd()
    {
        if (!IsSynch)
        {
            // Reopens the gate CheckNextEvent waits on and advances the wrapping index.
            mIsCurMoveEnd = true;
            CurEventIndex++;
        }
    }

    /// <summary>
    /// Looks one event ahead, wrapping at the path end: with 3 events and current index 2, the next
    /// index is 0. A Move event starts only when NpcBehiviorLogic.IsStart accepts that index and
    /// the previous move has ended.
    /// </summary>
    private void CheckNextEvent()
    {
        if (IsStart)
        {
            mNextEventIndex = mCurEventIndex + 1 == mPath.Length ? 0 : mCurEventIndex + 1;

            NpcState state = NpcBehiviorLogic.GetNpcState(mPath[mNextEventIndex]);
            if (state == NpcState.Move)
            {
                //剔除重合的状态。
                if (NpcBehiviorLogic.IsStart(mNextEventIndex, mPath) && mIsCurMoveEnd)
                {
                    // Sets the fields directly rather than through CurEventIndex, since
                    // mNextEventIndex is already in range.
                    mCurEventIndex = mNextEventIndex;
                    mCurSprite.CurEventID = mPath[mNextEventIndex];
                    // Deadline in milliseconds: a 5-second event starting at 12000 ms gives 17000.
                    mOverTime = Time.milliseconds + NpcBehiviorLogic.GetOverTime(mCurSprite.CurEventID) * 1000;
                    StartMove(mCurSprite.CurEventID);
                }
            }
        }
    }

    /// <summary>
    /// GetRecentTimeIndex chooses the index, and the sprite is placed where the previous event
    /// ends. A Stand event then enters Stand, and a Move event starts moving. Any other state type
    /// leaves IsStart false, so the search and the repositioning repeat on a later sampled frame.
    /// </summary>
    private void CheckStartEvent()
    {
        if (!IsSynch && mPath.Length != 0 && !IsStart)
        {
            mCurEventIndex = NpcBehiviorLogic.GetRecentTimeIndex(mPath);
            // Repositioning happens before the event ID is assigned, so the NPC stands at the end
            // point of the event before the chosen index.
            ResetNpcPosition(mCurEventIndex);
            mCurSprite.CurEventID = mPath[mCurEventIndex];
            //npc的事件对象 都是 event
            NpcState state = NpcBehiviorLogic.GetNpcState(mCurSprite.CurEventID);
            if (state == NpcState.Stand)
            {
                IsStart = true;
                ChangeCurrentState(NpcState.Stand);
            }
            else if (state == NpcState.Move)
            {
                IsStart = true;
                mOverTime = Time.milliseconds + NpcBehiviorLogic.GetOverTime(mCurSprite.CurEventID) * 1000;
                StartMove(mCurSprite.CurEventID);
            }
        }
    }

    public bool mIsCanNextBubbleChat = true;
    public int mNextBubbleChatTime = 0;

    /// <summary>
    /// Once the current time reaches mNextBubbleChatTime, the flag reopens. A bubble then shows
    /// only when a chat is chosen, the chat type is at or below NormalChat, and the leader is
    /// within the NpcBubleDis config distance. The next bubble waits NpcBubleTime more.
    /// </summary>
    public void CheckBubbleChat(int[] BubbleChat)
    {
        if (!mIsCanNextBubbleChat && !(Time.milliseconds < mNextBubbleChatTime)) //可以展示下次的聊天内容
        {
            mIsCanNextBubbleChat = true;
        }

        // An empty chat list returns only after the cooldown update, so the flag can still reopen.
        if (BubbleChat.Length == 0)
            return;

        if (!mIsCanNextBubbleChat)
            return;


        string mContent = "";
        string mAvater = null;
        int mType = 0;

        int randomResult = -1;

        // A negative result means no chat was chosen, and nothing is shown.
        randomResult = NpcBehiviorLogic.GetChatRandom(BubbleChat);

        if ((int)NpcChatType.NormalChat >= (int)mCurChatType && mIsCanNextBubbleChat && randomResult >= 0 && ToLeaderDis() <= UnifiedConfig.SpecialPara.GetIntData("NpcBubleDis"))
        {
            mIsCanNextBubbleChat = false;
            mCurChatType = NpcChatType.NormalChat;
            NpcBehiviorLogic.GetChatContent(randomResult, ref mContent, ref mAvater, ref mType);
            SpriteBubbleManager.ShowBubbleChat(mCurSprite, mContent, mType, mAvater);
            mNextBubbleChatTime = Time.milliseconds + UnifiedConfig.SpecialPara.GetIntData("NpcBubleTime");
            NpcBehiviorLogic.TryAddCurrentMessage(mCurSprite.NpcInfoVO, mContent);
        }
    }

    /// <summary>
    /// 重设 npc位置
    /// </summary>
    /// <param name="index"> 重设为index 的前一位</param>
    private void ResetNpcPosition(int index)
    {
        MoveEventVO vo;
        // The current coordinate is the fallback when the previous event has no MoveEventVO, so
        // the NPC stays put.
        Point p = mCurSprite.Coordinate;
        int _eventID;

        // Index 0 wraps to the last event: on a 4-event path, index 0 uses path[3]'s target point.
        if (index == 0)
        {
            _eventID = mPath[mPath.Length - 1];
            vo = FlatBufferVO<MoveEventVO>.Instance.GetData(_eventID);
            if (vo != null)
            {
                p = vo.TargetPoint;
            }
        }
        else
        {
            //取上一个放置的 终点。
            _eventID = mPath[index - 1];
            vo = FlatBufferVO<MoveEventVO>.Instance.GetData(_eventID);
            if (vo != null)
            {
                p = vo.TargetPoint;
            }
        }

        mCurSprite.Coordinate = p;
    }

    /// <summary>
    /// Picks Move while the sprite is moving and Stand otherwise; a repeated result changes
    /// nothing.
    /// </summary>
    public void CheckNpcStateChange()
    {
        if (mCurSprite.IsMoving)
        {
            ChangeCurrentState(NpcState.Move);
        }
        else
        {
            ChangeCurrentState(NpcState.Stand);
        }
    }

    private bool IsForwardToLeader()
    {
        Point leaderP = Leader.Coordinate;
        Point myP = mCurSprite.Coordinate;
        Vector3 dir = mCurSprite.RootTrans.rotation * Vector3.forward;

        // Angle between the sprite's forward (x, y) and (myX - leaderX, leaderY - myY); below 90
        // degrees returns true.
        Vector2 v = new Vector2(myP.X - leaderP.X, leaderP.Y - myP.Y);
        float degree = Vector2.Angle(v, new Vector2(dir.x, dir.y));
        return degree < 90;
    }

    private void StartMove(int eventID)
    {
        MoveEventVO vo = FlatBufferVO<MoveEventVO>.Instance.GetData(eventID);

        // An event with no data or no waypoints returns before mIsCurMoveEnd is touched, so
        // CheckNextEvent's gate keeps its value.
        if (vo == null) return;

        if (vo.aimPos.Count <= 0) return;

        // Stays false until MoveEventEnd sets it, which blocks CheckNextEvent from starting
        // another move.
        mIsCurMoveEnd = false;

        //压入 第一次 导航开始点
        var current = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(mCurSprite.Coordinate);
        // Y is inserted before X, both at index 0, so the list starts X,Y. The pair goes into a
        // copy, so the shared event data keeps only its own points.
        List<int> aimPos = new List<int>(vo.aimPos);
        aimPos.Insert(0, current.Y);
        aimPos.Insert(0, current.X);

        // Uses the first doingSpeed entry; MoveContinue instead picks the speed for its segment
        // through GetCurSpeed.
        mCurSprite.MoveSpeed = vo.doingSpeed[0];
        GameInstance.Game.GameScene.Move2DPath(mCurSprite, vo.TargetPoint, 1, aimPos, 0);
    }

    public NpcStateVarData VarData
    {
        get { return mVarData; }
    }

    public void RestPreState(int moveIndex)
    {
        Debug.LogWarning("还原到之前得状态 :　" + mPreviousState);

        // Returns to the state before the last change: a Move resumes from moveIndex, Dialog is
        // dropped, and anything else is entered directly.
        switch (mPreviousState)
        {
            case NpcState.Move:
                MoveContinue(moveIndex);
                break;
            case NpcState.Dialog: //跳过，不再走之前的流程进入聊天
                break;
            default:
                SetSpriteStateDirect(mPreviousState);
                break;
        }
    }

    public void MoveContinue(int moveIndx)
    {
        MoveEventVO vo = FlatBufferVO<MoveEventVO>.Instance.GetData(mCurSprite.CurEventID);

        if (vo != null)
        {
            // Resuming mid-route builds a new list: the start point, then the remaining pairs from
            // moveIndx on, counting the start pair StartMove put first as pair 0. For example,
            // moveIndx 2 on 3 event pairs keeps event pairs 1 and 2.
            if (moveIndx > 0)
            {
                //如果不是从0开始:在开始点位　加上　当前移动到的一位置为起始点。
                List<int> aimPos = new List<int>();
                // The start point is the NPC's own grid position, as in StartMove.
                var current = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(mCurSprite.Coordinate);
                aimPos.Add(current.X);
                aimPos.Add(current.Y);

                // Pairs are read as X,Y at 2*i and 2*i+1; with 6 ints (3 pairs), i stops after 2.
                for (int i = moveIndx - 1; i < vo.aimPos.Count / 2; i++)
                {
                    aimPos.Add(vo.aimPos[i * 2]);
                    aimPos.Add(vo.aimPos[i * 2 + 1]);
                }

                mCurSprite.MoveSpeed = GetCurSpeed(vo, moveIndx);

                GameInstance.Game.GameScene.Move2DPath(mCurSprite, vo.TargetPoint, 1, aimPos, 0);
            }
            else
            {
                // Resuming from 0 passes the event's own point list without a copy.
                mCurSprite.MoveSpeed = GetCurSpeed(vo, moveIndx);
                // The event data holds no start pair, so index -1 keeps its first point.
                GameInstance.Game.GameScene.Move2DPath(mCurSprite, vo.TargetPoint, 1, vo.aimPos, -1);
            }
        }
    }

    /// <summary>
    /// Defaults to 2.5 when there is no data, no speeds, or index is past the end. A single speed
    /// applies to every index; otherwise speeds go by index, e.g. [3, 4] gives 4 at index 1 and 2.5
    /// at index 2.
    /// </summary>
    public float GetCurSpeed(MoveEventVO mMove, int index)
    {
        float speed = 2.5f;
        if (mMove != null && mMove.doingSpeed.Length != 0 && index < mMove.doingSpeed.Length)
        {
            if (mMove.doingSpeed.Length == 1)
                speed = mMove.doingSpeed[0];
            else
                speed = mMove.doingSpeed[index];
        }
        return speed;
    }


    /// <summary>
    /// Straight-line distance between the two coordinates, which CheckBubbleChat compares with
    /// NpcBubleDis.
    /// </summary>
    private float ToLeaderDis()
    {
        Point leaderP = Leader.Coordinate;
        Point myP = mCurSprite.Coordinate;
        return Vector2.Distance((Vector2)leaderP, (Vector2)myP);
    }
}
