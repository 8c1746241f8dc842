/*
 * Holds the client-side state and behaviour of one task. Init loads the task's config record by
 * id, seeds the click-to-auto-run countdown from a deadline kept in TaskModule, and, for parent
 * tasks, builds SubTask children through TaskModule.AddTask. UpdateData passes fresh server data
 * to this task's onUpdateData and then to each subtask's, and onUpdateData can start a
 * forced-display timer once the task is completed. DoTask and CodeRunDoTask wait for the leader's
 * casting to end before calling BodyClickWaitingMagicEnd, which checks server-day and level gates
 * and then sends run, complete or pathfinding requests. The remaining methods build tagged display
 * strings for NPCs and targets, and Clear and StopTimer dispose the timers.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameData;
using ZalbeRia;
using Server;
using Server.Data;
using Server.Tools;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 基类任务
    /// </summary>
    public class BaseTask
    {
        /// <summary>
        /// Id of a placeholder main task. TaskClass reports 0 for it without reading m_TaskVO, and
        /// Init never loads a config record for it because the id is not positive.
        /// </summary>
        public const int FAKE_MAIN_TASK_ID = -100;
        public const int NO_1 = 1;

        /// <summary>
        /// Static, so every task instance shares this one value.
        /// </summary>
        public static int TrackingTaskId = 0;

        /// <summary>
        /// When this is above 0 on a YiTiaoLong task, BodyClickWaitingMagicEnd runs and completes
        /// this subtask id instead of m_TaskId.
        /// </summary>
        public int YiTiaoLongSubTaskId = 0;
        /// <summary>
        /// BodyClickWaitingMagicEnd reads this for an uncompleted YiTiaoLong task. When it is set
        /// and TaskModule reports the award as not yet taken, a click claims the award instead of
        /// running the task.
        /// </summary>
        public bool YiTiaoLongComplete = false;

        /// <summary>
        /// Value is in seconds. Init sets it from the per-task deadline, and OnLoopUpdate counts it
        /// down to 0.
        /// </summary>
        public float ClickRunRemainTime = 0f;   //最近一次点击，自动寻路倒计时时间

        public bool levelIsEnough = true;
        public bool serverDayIsEnough = true;

        public long InteractStartTime = 0;//交互任务的交互时间
        public bool IsInInteract=false;

        //------------------newTaskVar------------------
        public int m_TaskId;

        /// <summary>
        /// 是否在界面显示，主要对主线任务有效
        /// </summary>
        public bool mIsShow = true;
        

        /// <summary>
        /// Init loads this only when the id is positive. Many members below read it without a null
        /// check, so they need Init to have run with an id that exists in the config.
        /// </summary>
        public TaskVO m_TaskVO; 
        public int TaskId { get{ return m_TaskId; } }
        public TaskVO TaskVO { get { return m_TaskVO; } }
        /// <summary>
        /// With no config record the answer is false, whatever target type is asked for.
        /// </summary>
        public bool IsTargetType1(int TargetType1)
        {
            if (m_TaskVO != null)
            {
                return m_TaskVO.TargetType1 == TargetType1;
            }
            return false;
        }
        //--------------------------------------------

        public int TaskClass
        {
            get
            {
                // The fake main task reports class 0 without touching the config. Every other id
                // reads the class from m_TaskVO.
                return m_TaskId == FAKE_MAIN_TASK_ID ? 0 : m_TaskVO.TaskClass;
            }
        }

        /// <summary>
        /// True only when the reward-show table has a row for this task id and that row names an
        /// item.
        /// </summary>
        public bool IsHaveRewardIconShow()
        {
            var data = ConfigVO<TaskRewardShowVO>.Instance.GetData(m_TaskId);
            if (data != null && !string.IsNullOrEmpty(data.ItemID))
            {
                return true;
            }
            return false;
        }

        public int mFirstGuideTaskId;   //新手指引中的真正的任务id

        public List<SubTask> listSubTask;           //任务配置为多目标的子任务

        /// <summary>
        /// A parent task counts as finished when the server's multiProgress list has at least as
        /// many entries as the config lists subtasks. Entries are counted, not matched to ids: with
        /// 3 configured subtasks, 3 entries gives true and 2 gives false. Non-parent tasks and
        /// missing server data give false.
        /// </summary>
        public bool AllSubTaskIsAllFinish()
        {
            if (m_TaskVO != null && m_TaskVO.IsParentTask())
            {
                Server.Data.TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(m_TaskId, false);

                if (taskData != null && taskData.multiProgress != null && taskData.multiProgress.Count >= GetSubTaskSize())
                    return true;
            }
            return false;
        }

        public List<SubTask> AllSubTask()
        {
            return listSubTask;
        }

        /// <summary>
        /// Returns -1 when there is no config. Otherwise it returns MoneyType converted to an int,
        /// with 0 passed as the fallback for the conversion.
        /// </summary>
        public int GetCostMoneyType()
        {
            if (m_TaskVO != null)
                return LibExt.SafeToInt32(m_TaskVO.MoneyType, 0);
            return -1;
        }

        public bool isFakeMainTask()
        {
            return m_TaskId == FAKE_MAIN_TASK_ID;
        }

        /// <summary>
        /// True only when target 1 resolves to target category 2, TargetType1 is 15, 16 or 17, and
        /// the monster with that id has a type that MonsterTypeBehaviour treats as a tree-task
        /// target.
        /// </summary>
        public bool IsTreeTask()
        {
            if (m_TaskVO == null)
                return false;

            int _iTargetType = 0, _iTargetID = 0, _iTargetType2 = -1, _iTargetID2 = -1, iTargetType3 = -1, iTargetID3 = -1, iID_Helper = -1;

            // Only the second target type and the second target id from this lookup decide the
            // result. The other outputs are ignored.
            Super.GetTaskTargetID(m_TaskVO, 1, out _iTargetID, out iTargetID3, out _iTargetType2, out _iTargetID2, out _iTargetType, true, out iTargetType3, out iID_Helper);

            if (_iTargetType2 == 2)
            {
                if (m_TaskVO.TargetType1 == 16 || m_TaskVO.TargetType1 == 17 || m_TaskVO.TargetType1 == 15)
                {
                    MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(_iTargetID2);
                    if (MonsterTypeBehaviour.IsTreeTaskTargetMonster(monsterVO.MonsterType))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Two routes can give true. Category 3 with TargetType1 8 looks up an NPC and requires
        /// IsGatherNPC. Category 2 with TargetType1 12 or 13 looks up a monster and requires a
        /// gather-target monster type.
        /// </summary>
        public bool IsGatherTask()
        {
            if (m_TaskVO == null)
                return false;

            int _iTargetType = 0, _iTargetID = 0, _iTargetType2 = -1, _iTargetID2 = -1, iTargetType3 = -1, iTargetID3 = -1, iID_Helper = -1;

            Super.GetTaskTargetID(m_TaskVO, 1, out _iTargetID, out iTargetID3, out _iTargetType2, out _iTargetID2, out _iTargetType, true, out iTargetType3, out iID_Helper);

            if (_iTargetType2 == 3 && m_TaskVO.TargetType1 == 8)
            {
                NPCInfoVO npcinfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(_iTargetID2);
                if (npcinfoVO != null)
                {
                    if (npcinfoVO.IsGatherNPC)
                        return true;
                }
            }
            else if (_iTargetType2 == 2 && (m_TaskVO.TargetType1 == 12 || m_TaskVO.TargetType1 == 13))
            {
                MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(_iTargetID2);
                if (MonsterTypeBehaviour.IsGatherTaskTargetMonster(monsterVO.MonsterType))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The id is stored before the positive check. Non-positive ids such as FAKE_MAIN_TASK_ID
        /// therefore keep a null m_TaskVO and get no subtasks.
        /// </summary>
        public virtual void Init(int _taskId)
        {
            m_TaskId = _taskId;
            if (m_TaskId > 0)
            {
                m_TaskVO = FlatBufferVO<TaskVO>.Instance.GetData(m_TaskId);

                long taskid = 0;
                // The countdown deadline is kept per task id in TaskModule, so re-creating a task
                // resumes the remaining time instead of restarting it. For example, a deadline
                // 5000 ms after now gives 5.0 seconds, and a deadline already passed clamps to 0.
                if (TaskModule.Instance.dictTaskClickCanRunTick.TryGetValue(m_TaskId, out taskid))
                {
                    ClickRunRemainTime = (taskid - Global.GetCorrectLocalTime()) / 1000.0f;
                    if (ClickRunRemainTime < 0.0f)
                        ClickRunRemainTime = 0.0f;
                }
                else
                {
                    // On first creation the full CDTime is converted from milliseconds to seconds,
                    // and the absolute deadline is stored so later instances resume from it.
                    ClickRunRemainTime = m_TaskVO.CDTime / 1000.0f;
                    TaskModule.Instance.dictTaskClickCanRunTick[m_TaskId] = Global.GetCorrectLocalTime() + m_TaskVO.CDTime;
                }


                // Target type 21 passes the config to NamedTask and skips subtask creation.
                if (IsTargetType1(21))
                {
                    NamedTask.CreateInstance(m_TaskVO);
                }
                else if (m_TaskVO.IsParentTask())
                {
                    // A parent task gets a new list on each Init. Each subtask id above 0 is
                    // created through TaskModule.AddTask with that subtask's own task class. Only
                    // results that are SubTask instances are linked back to this parent and kept.
                    listSubTask = new List<SubTask>();

                    int[] iSubTasks = m_TaskVO.GetSubTask();
                    if (iSubTasks != null)
                    {
                        for (int i = 0; i < iSubTasks.Length; ++i)
                        {
                            int _iSubtaskId = iSubTasks[i];
                            if (_iSubtaskId > 0)
                            {
                                TaskVO vosubtask = FlatBufferVO<TaskVO>.Instance.GetData(_iSubtaskId);
                                SubTask _newTask = TaskModule.Instance.AddTask((TaskClasses)vosubtask.TaskClass, _iSubtaskId, true) as SubTask;
                                if (_newTask != null)
                                {
                                    _newTask.parentTask = this;
                                    listSubTask.Add(_newTask);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty subtask config only logs an error. listSubTask stays an empty
                        // list, not null.
                        ZalbeRia.Debug.LogError("任务id:" + TaskId + " 配置有问题,此任务是多目标任务，但是子任务配置的是空的", false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes this task before its subtasks. Each non-null subtask gets onUpdateData, not
        /// UpdateData, so the walk goes only one level down.
        /// </summary>
        public void UpdateData(int triggerType = -1)
        {
            onUpdateData(triggerType);
            if (listSubTask != null && listSubTask.Count > 0)
            {
                for (int i = 0; i < listSubTask.Count; i++)
                {
                    if (listSubTask[i] != null)
                    {
                        listSubTask[i].onUpdateData(triggerType);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the server data, which may be null, and passes it to OnCollectUIData so a
        /// subclass can fill the display fields. The completion timer is considered only for a
        /// non-negative trigger on a task that is not a main task.
        /// </summary>
        public virtual void onUpdateData(int triggerType = -1)
        {
            Server.Data.TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(m_TaskId, false);

            OnCollectUIData(taskData);

            if(triggerType >= 0 && TaskClass != (int)TaskClasses.TaskClass_Main)
            {
                // The null check on completedDispatcherTimer keeps repeated updates from stacking
                // timers. No timer starts while the dungeon task view is showing. When the
                // DelayInvoke(30) callback fires, IsForceShow is cleared and actShowFinished
                // receives this task.
                if (IsCompleted)
                {
                    //任务全部完成了，强制显示时长
                    if (completedDispatcherTimer == null && !TaskModule.Instance.IsShowFuBenTask())
                    {
                        IsForceShow = true;
                        completedDispatcherTimer = UIHelper.DelayInvoke(30, (object sender, EventArgs e) =>
                        {
                            IsForceShow = false;
                            if (actShowFinished != null)
                            {
                                actShowFinished(this);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 帧驱动
        /// </summary>
        public virtual void OnFrameUpdate()
        {
        }

        /// <summary>
        /// Called with this task when the forced-display timer fires.
        /// </summary>
        public Action<BaseTask> actShowFinished;

        /// <summary>
        /// True while a completed task must stay visible. Set by onUpdateData and cleared by its
        /// timer.
        /// </summary>
        public bool IsForceShow;

        public static Action<BaseTask> DoTaskAction;

        /// <summary>
        /// Clear disposes this timer and sets it back to null, which lets onUpdateData start a new
        /// one.
        /// </summary>
        public DispatcherTimer completedDispatcherTimer = null;//完成目标计时器
        /// <summary>
        /// Subtracts the frame's deltaTime and clamps at 0. Returns true on every frame where the
        /// countdown was above 0 on entry, including the frame it reaches 0, so a caller can
        /// refresh while it ticks.
        /// </summary>
        public bool OnLoopUpdate()
        {
            bool ret = false;

            if (ClickRunRemainTime > 0.0f)
            {
                ClickRunRemainTime -= Time.deltaTime;
                if (ClickRunRemainTime <= 0.0f)
                    ClickRunRemainTime = 0f;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Drops the view and disposes the completion timer. The countdown timer from StartTimer is
        /// not touched here; StopTimer disposes that one.
        /// </summary>
        public void Clear()
        {
            itemView = null;
            if (completedDispatcherTimer != null)
            {
                completedDispatcherTimer.Dispose();
                completedDispatcherTimer.Tick = null;
                completedDispatcherTimer = null;
            }
        }
        public TaskItemView itemView;
        
        #region 任务数据

        public bool IsShowSeconds = false;//是否显示倒计时
        public DispatcherTimer dispatcherTimer = null;//倒计时

        /// <summary>
        /// Backing fields for the properties below. mCurrentNumber can also be raised by
        /// updateCurrentNumber.
        /// </summary>
        public string mDescription;
        public bool mIsCompleted;
        public long mCurrentNumber;
        public long mTargetNumber;

        public bool IsShow
        {
            get { return mIsShow; }
            set { mIsShow = value; }
        }

        /// <summary>
        /// Looks up the task's source NPC in the config. If the NPC is not found, it returns false
        /// with map and id set to -1. npcType is GNPC_WORLDBOSS in both outcomes.
        /// </summary>
        public bool GetTaskSourceNPCID(out int mapCode, out int npcType, out int npcID)
        {
            TaskVO taskVo = m_TaskVO;
            NPCInfoVO npcInfoVo = FlatBufferVO<NPCInfoVO>.Instance.GetData(taskVo.SourceNPC);
            if (npcInfoVo == null)
            {
                mapCode = -1;
                npcType = (int)GNPCTYPE.GNPC_WORLDBOSS;
                npcID = -1;
                return false;
            }
            mapCode = npcInfoVo.MapCode;
            npcType = (int)GNPCTYPE.GNPC_WORLDBOSS;
            npcID = npcInfoVo.ID;
            return true;
        }

        /// <summary>
        /// Builds tagged text: a title line, a newline, then localized fragments around the NPC's
        /// map name and NPC name. Daily, 8YUAN and WING classes get no title. PRESTIGE, 8YUAN and
        /// EXTRA classes get no NPC part.
        /// </summary>
        public string GetTaskSourceNPCDesc()
        {
            //获得任务的NPC身份
            TaskVO taskVo = m_TaskVO;
            // A negative SourceNPC gives an empty string and skips all lookups.
            if (taskVo.SourceNPC < 0)
                return "";
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            // _head is never filled, so each title is the bare localized title.
            string _head = string.Empty;
            if (taskVo.TaskClass == (int)TaskClasses.TaskClass_Daily)
            {
            }
            else if (taskVo.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_PRESTIGE)
            {
                //声望任务标题
                strBuilder.Append("<TaskTitle>").Append(_head).Append(taskVo.GetTitle_Language()).Append("</>");
            }
            else if (taskVo.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_8YUAN)
            {
            }
            else if (taskVo.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_WING)
            {
            }
            else
            {
                strBuilder.Append("<TaskTitle>").Append(_head).Append(taskVo.GetTitle_Language()).Append("</>");
            }
            // The newline is added even when no title was written, so daily, 8YUAN and WING text
            // starts with an empty line.
            strBuilder.Append('\n');

            // If this lookup fails, the text ends after the title line.
            NPCInfoVO npcInfoVo = FlatBufferVO<NPCInfoVO>.Instance.GetData(taskVo.SourceNPC);

            if (taskVo.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_PRESTIGE)
            {
            }
            else if (taskVo.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_8YUAN)
            {
            }
            else if (taskVo.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_EXTRA)
            {
            }
            else if (npcInfoVo != null)
            {
                strBuilder.Append(Global.GetLang("STR_101441"));
                strBuilder.Append("<TaskMap>").Append(SettingMapVOLogic.GetMapNameByCodeEx(npcInfoVo.MapCode, false)).Append("</>");
                strBuilder.Append(Global.GetLang("STR_101442"));
                strBuilder.Append("<TaskNPCName>").Append(npcInfoVo.SName_Language()).Append("</>");
                strBuilder.Append(Global.GetLang("STR_101443"));
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Builds the destination text. The title section follows the same class rules as
        /// GetTaskSourceNPCDesc and is written only when isShowTaskType is true.
        /// </summary>
        public string GetTaskDestNPCDesc(bool isShowTaskType = true)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            TaskVO task = m_TaskVO;
            int npcID = task.DestNPC;

            // With no destination NPC (-1) and auto-complete set, the result is only the target
            // progress text, or an empty string when there is no server data.
            if (npcID == -1)
            {
                if (task.IsAutoComplete)
                {
                    Server.Data.TaskData taskVOData = LeaderTaskDataHelper.GetTaskDataByID(task.ID, false);
                    if (taskVOData != null)
                    {
                        int _cunT;
                        int _targetT;
                        return GetTaskTargetDescStr(taskVOData, 1, out _cunT, out _targetT);
                    }

                    return "";
                }
            }

            if (isShowTaskType)
            {
                string _head = string.Empty;
                if (task.TaskClass == (int)TaskClasses.TaskClass_Daily)
                {
                }
                else if (task.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_PRESTIGE)
                {
                    int cur = -1;
                    int target = -1;
                    bool isenough = LeaderTaskDataHelper.CanDoPaoHuanTask((int)TaskSpecilTypes.TaskSpecilTypes_ReincarnaTask_PRESTIGE, out cur, out target);
                    string timesStr = string.Format(task.GetTitle_Language(), cur / 10 + 1);
                    strBuilder.Append("<TaskTitle>").Append(_head).Append(task.GetTitle_Language()).Append("</>");
                }
                else if (task.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_8YUAN)
                {
                }
                else if (task.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_WING)
                {
                }
                else
                {
                    strBuilder.Append("<TaskTitle>").Append(_head).Append(task.GetTitle_Language()).Append("</>");
                }

                if (npcID != -1 || task.IsAutoComplete)
                {
                    strBuilder.Append('\n');
                }
            }

            // PRESTIGE tasks show a count line instead of an NPC. The localized pattern is filled
            // with cur - 1 and target from CanDoPaoHuanTask; for example, cur 3 and target 10 fill
            // in 2 and 10.
            if (task.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_PRESTIGE)
            {
                int cur = 0;
                int target = 0;
                bool isenough = LeaderTaskDataHelper.CanDoPaoHuanTask((int)TaskSpecilTypes.TaskSpecilTypes_ReincarnaTask_PRESTIGE, out cur, out target);
                strBuilder.Append(StringUtil.substitute(Global.GetLang("STR_101721"), cur - 1, target));
            }
            else
            {
                //寻路目标NPC
                if (npcID == -1)
                {
                    // No destination NPC and no auto-complete: a green localized header line
                    // followed by the mission target text.
                    if (!task.IsAutoComplete)
                    {
                        strBuilder.Append("<Green>").Append(Global.GetLang("STR_101722")).Append("</>").Append('\n');
                        strBuilder.Append(task.GetMissionTarget_Language());
                    }
                }
                else
                {
                    //寻路目标NPC
                    NPCInfoVO npcInfoVo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcID);
                    //获得指引身份
                    strBuilder.Append(Global.GetLang("STR_101444"));
                    // If the NPC is not found, the name tags are still written but stay empty,
                    // with the localized fragments around them.
                    strBuilder.Append("<TaskNPCName>");
                    if(npcInfoVo!=null)
                        strBuilder.Append(npcInfoVo.SName_Language());
                    strBuilder.Append("</>").Append(Global.GetLang("STR_101445"));
                }
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// 获得第一个目标配置情况
        /// </summary>
        /// <returns></returns>
        public bool TaskTarget1IsCompleted()
        {
            //核心任务数据
            Server.Data.TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(m_TaskId, false);
            // Missing server data counts as not completed. Otherwise target 1 is judged against
            // DoingTaskVal1.
            bool complete_1 = (taskData != null) ? TaskVOLogic.JugeTaskTargetComplete(m_TaskVO, 1, taskData.DoingTaskVal1) : false;

            return complete_1;
        }

        /// <summary>
        /// 是否代码自动运行返回值,不会执行具体的任务逻辑，在任务开始阶段, 系统检测本任务类表是否完成,如果完成, 就代码运行执行此接口，就返回完成任务动作标记
        /// 譬如:30级，领取30级，这个任务,你代码运行执行此接口时须要做一个判断是否等级已经达到30级了.
        /// </summary>
        public bool CodeRunDoTask()
        {
            // Same flow as DoTask but passes false, so BodyClickWaitingMagicEnd treats the call as
            // automatic rather than a click. For example, the PRESTIGE end task then does nothing.
            // Both branches return true.
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            //如果主角正在吟唱
            if (leader != null && leader.RoleAction.ActiveState == GActions.Magic)
            {
                // Assigning replaces any callback already set, so only the most recently deferred
                // task runs after casting ends.
                leader.RoleAction.OnMagicOverAction = () =>
                {
                    //如果吟唱完毕后，立即开始做任务
                    BodyClickWaitingMagicEnd(false);
                };
                return true;
            }
            else
            {
                BodyClickWaitingMagicEnd(false);
                return true;
            }
        }
        /// <summary>
        /// 点击其它区域接受或者完成任务
        /// </summary>
        public virtual bool DoTask()
        {
            // Both branches return true. While the leader is casting, the task action is deferred
            // until the cast ends.
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            //如果主角正在吟唱
            if (leader != null && leader.RoleAction.ActiveState == GActions.Magic)
            {
                leader.RoleAction.OnMagicOverAction = () =>
                {
                    //如果吟唱完毕后，立即开始做任务
                    BodyClickWaitingMagicEnd(true);
                };
                return true;
            }
            else
            {
                BodyClickWaitingMagicEnd(true);
                return true;
            }
        }

        /// <summary>
        /// The gates come first: a shortfall in server open days or merge days, then the level
        /// requirement. Past the gates, doTaskId starts as m_TaskId and may be replaced by a
        /// YiTiaoLong subtask, the first-day guide task, or the first unfinished subtask before
        /// run, pathfinding or completion requests go out.
        /// </summary>
        public void BodyClickWaitingMagicEnd(bool isClick = true)
        {

            int doTaskId;
            TaskVO taskvo = this.TaskVO;
            if (taskvo != null)
            {
                int needOpenDay = 0, needMergeCrossDay = 0;

                // needOpenDay is checked before needMergeCrossDay, so at most one hint shows. If
                // both are 0, no hint appears but the method still returns.
                if (!LeaderTaskDataHelper.GetTaskServerStartDayIsEnough(taskvo.ID, out needOpenDay, out needMergeCrossDay))
                {
                    if (needOpenDay > 0)
                    {
                        Super.HintMainText(string.Format(Global.GetLang("TaskGetText1"), needOpenDay), false);
                    }
                    else if (needMergeCrossDay > 0)
                    {
                        Super.HintMainText(string.Format(Global.GetLang("TaskGetText2"), needMergeCrossDay), false);
                    }

                    return;
                }
            }

            // The level check needs role data. Without it the task goes on as if the level were
            // high enough.
            if (taskvo != null && Global.Data != null && Global.Data.roleData != null &&
                taskvo.LimitLevel > Global.Data.roleData.Level)
            {
                // 增加满级后推荐的任务特殊处理
                int[] expPath = taskvo.ExpGetTipsInt;
                // A non-empty ExpGetTipsInt opens the get-way panel, anchored on the task's
                // get-way widget, instead of showing the level hint.
                if (expPath != null && expPath.Length != 0)
                {
                    PELLAREX.Widget buttonReference;
                    FunctionIconView.GetTaskShowGetWayWidget(out buttonReference);
                    GoodsGetWayView.Show(expPath, new Vector2(0.5f, 0.5f), buttonReference, PositionType.Center, 0);
                }
                else
                {
                    // For main tasks, TaskModule first decides whether this click is handled as a
                    // daily guide. If it is, the method returns, and the timer event fires only
                    // when the click was interrupted.
                    if (taskvo.TaskClass == (int)TaskClasses.TaskClass_Main)
                    {
                        bool _isInterrupt;
                        if (TaskModule.CheckClickTaskItemIsInterrupt(taskvo, (int)TaskModule.ClickTaskItemReason.GuideDaily, out _isInterrupt))
                        {
                            if (_isInterrupt)
                            {
                                UIEventCenter.Instance.Execute(EventType.ClickTaskIsStartTimer, new object[] { false, true });
                            }
                            return;
                        }
                    }
                    // Shows the level hint, then opens the stronger window with argument 2 if that
                    // system is open.
                    Super.HintMainText(Global.GetLang("STR_101447"), false);

                    if ((SystemOpen.IsGongNengOpend(SystemOpenID.BianQiang, false, false, false)))
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.StrongerMainUI, true, new object[] { 2 });
                    }
                }
            }
            else
            {
                // The day and level gates have passed. From here doTaskId is the id that requests
                // are sent for.
                doTaskId = m_TaskId;

                // PRESTIGE chain: the end task is sent only on a real click, the start task goes
                // through DailyTask, and any other task in the chain runs automatically.
                if (TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_PRESTIGE)
                {
                    if (m_TaskId == DailyTask.EndTask && isClick)//日常主线任务，直接完成
                    {
                        TaskModule.Instance.ClickSendRunTask(DailyTask.EndTask, true, false);//点击发送请求，一键任务，提示不能一键
                    }
                    else if (m_TaskId == DailyTask.EndTask && !isClick)
                    {
                        return;
                    }
                    else if (m_TaskId == DailyTask.StartTask)
                    {
                        DailyTask.IsProcessDailyTask(m_TaskId);
                    }
                    else
                    {
                        TaskModule.Instance.AutoDoDailyShengWangTask(m_TaskId);
                    }
                }
                else
                {
                    if (taskvo.IsYiTiaoLongTask())
                    {
                        if (YiTiaoLongSubTaskId > 0)
                        {
                            doTaskId = YiTiaoLongSubTaskId;
                        }
                    }
                    // This check runs after the YiTiaoLong one, so the first-day guide id wins
                    // when both apply. It is assigned even when mFirstGuideTaskId is 0.
                    if (taskvo.IsFirstDayGuideTask())
                    {
                        doTaskId = mFirstGuideTaskId;
                    }
                    // Parent tasks skip this request because they send requests per subtask below.
                    if (!taskvo.IsParentTask() && !(taskvo.TaskClass == (int)TaskClasses.TaskClass_ReincarnaTask_PRESTIGE))
                        TaskModule.Instance.ClickSendRunTask(doTaskId);

                    if (!IsCompleted)
                    {
                        // For an unfinished parent task, the first subtask whose id is not in
                        // multiProgress gets a run request and pathfinding, and the method
                        // returns. If every subtask is recorded, or there is no server data, a run
                        // request goes to doTaskId instead.
                        if (taskvo.IsParentTask())
                        {
                            Server.Data.TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(doTaskId, false);
                            if (taskData != null)
                            {
                                if (listSubTask != null && listSubTask.Count > 0)
                                {
                                    for (int i = 0; i < listSubTask.Count; i++)
                                    {
                                        if (taskData.multiProgress != null && taskData.multiProgress.Contains(listSubTask[i].m_TaskId))
                                        { }
                                        else
                                        {
                                            doTaskId = listSubTask[i].m_TaskId;

                                            TaskModule.Instance.ClickSendRunTask(doTaskId);

                                            //如果正在自动战斗中，点击任务，触发任务自动寻路
                                            if (GameInstance.LocalData.AutoFightData.Fighting)
                                            {
                                                // Pathfinding is passed as the cancel callback, so
                                                // it starts only after auto-fight has stopped.
                                                GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = true;
                                                GameInstance.Game.GameScene.CancelAutoFight(() => TaskModule.Instance.ProccessAutoTaskFindRoad(doTaskId, false, true));
                                            }
                                            else
                                                TaskModule.Instance.ProccessAutoTaskFindRoad(doTaskId, false, true);

                                            return;
                                        }
                                    }
                                }

                            }
                            TaskModule.Instance.ClickSendRunTask(doTaskId);
                        }
                        else if (taskvo.IsYiTiaoLongTask())
                        {
                            // Once the YiTiaoLong chain is complete, a click claims the award if
                            // it has not been taken. Otherwise the current step gets a run request
                            // and pathfinding, but only when server data exists for it.
                            if (YiTiaoLongComplete)
                            {
                                if (!TaskModule.Instance.HasGetYitiaolongAward)//如果已经领取奖励了，则不再领
                                {
                                    GameInstance.Game.CMD_SPR_YITIAOLONG_TASK_TAKE_AWARD();//这里会提交任务
                                    return;
                                }
                            }

                            Server.Data.TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(doTaskId, false);
                            if (taskData != null)
                            {
                                TaskModule.Instance.ClickSendRunTask(doTaskId);
                                //寻路
                                TaskModule.Instance.ProccessAutoTaskFindRoad(doTaskId, false, true);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Completed tasks that submit from the item UI send completion for the
                        // redirected id, or for TaskId when neither redirect applies, and then
                        // return.
                        if (taskvo.IsClickItemUISubmitTask())
                        {
                            if (taskvo.IsYiTiaoLongTask() && YiTiaoLongSubTaskId > 0)
                            {
                                GameInstance.Game.SpriteCompleteTask(0,doTaskId);
                            }
                            else if (taskvo.IsFirstDayGuideTask())
                            {
                                GameInstance.Game.SpriteCompleteTask(0,doTaskId);
                            }
                            else
                            {
                                GameInstance.Game.SpriteCompleteTask(0,TaskId);
                            }

                            // After a main or copy-main submission, the next main task is looked
                            // up: the copy chain while the dungeon view shows a dungeon main task,
                            // 0 in a dungeon view without one, and the normal chain otherwise.
                            // That task is then accepted right away.
                            if (m_TaskVO != null &&(taskvo.TaskClass == (int)TaskClasses.TaskClass_Main || taskvo.TaskClass == (int)TaskClasses.TaskClass_Copy_Main))
                            {
                                int _nextMainTask = 0;
                                if(TaskModule.Instance.IsShowFuBenTask())
                                {
                                    if(TaskModule.Instance.IsFuBenMainTask())
                                    {
                                        _nextMainTask = TaskVOLogic.GetNextCopyMainTask(TaskId);
                                    }
                                }
                                else
                                {
                                    _nextMainTask = TaskVOLogic.GetNextMainTask(TaskId);
                                }
                                if (_nextMainTask > 0)
                                {
                                    TaskVO _nextMainTaskData = FlatBufferVO<TaskVO>.Instance.GetData(_nextMainTask);
                                    // The guard and the accept request below both use the next
                                    // task's SourceNPC.
                                    if (_nextMainTaskData != null && _nextMainTaskData.SourceNPC > 0)
                                    {
                                        GameInstance.Game.SpriteNewTask(2130706432L + _nextMainTaskData.SourceNPC, _nextMainTask);//提前接任务
                                    }
                                }
                            }
                            return;
                        }
                    }

                    //执行任务
                    if (TaskClass == (int)TaskClasses.TaskClass_Main || TaskClass == (int)TaskClasses.TaskClass_Copy_Main)
                    {
                        // Main and copy-main tasks are handed to PlayZone. Every other class
                        // pathfinds below.
                        GameInstance.Game.PlayZone.ProcessGetNewTaskData(doTaskId);
                    }
                    else
                    {
                        //如果正在自动战斗中，点击任务，触发任务自动寻路
                        if (GameInstance.LocalData.AutoFightData.Fighting)
                        {
                            // During auto-fight, a task whose first OpenUIParams entry is positive
                            // and whose level requirement is met pathfinds without cancelling the
                            // fight. Any other task cancels auto-fight first and pathfinds in the
                            // callback.
                            bool isCanCancel = false;
                            if (taskvo.OpenUIParams != null && taskvo.OpenUIParams.Length > 0 && taskvo.LimitLevel <= Global.Data.roleData.Level)
                            {
                                int openItemId = taskvo.OpenUIParams[0];
                                if (openItemId > 0)
                                {
                                    isCanCancel = true;
                                }
                            }
                            if (isCanCancel)
                            {
                                TaskModule.Instance.ProccessAutoTaskFindRoad(doTaskId, false, true);
                            }
                            else
                            {
                                GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = true;
                                GameInstance.Game.GameScene.CancelAutoFight(() => TaskModule.Instance.ProccessAutoTaskFindRoad(doTaskId, false, true));
                            }

                        }
                        else
                            TaskModule.Instance.ProccessAutoTaskFindRoad(doTaskId, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// 开始计时
        /// </summary>
        /// <param name="time"></param>
        /// <param name="actEnd"></param>
        public void StartTimer(float time, Action<BaseTask> actEnd)
        {
            // The timer is stored in dispatcherTimer so StopTimer can cancel it. When it fires,
            // actEnd receives this task through Global.SafeRunAction.
            dispatcherTimer = UIHelper.DelayInvoke(time, (object sender, EventArgs e) =>
            {
                Global.SafeRunAction(actEnd, this);
            });
        }

        /// <summary>
        /// 关闭倒计时
        /// </summary>
        public void StopTimer()
        {
            // Disposing, clearing Tick and nulling the field make a second call do nothing.
            if (dispatcherTimer != null)
            {
                dispatcherTimer.Dispose();
                dispatcherTimer.Tick = null;
                dispatcherTimer = null;
            }
        }

        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        public bool IsCompleted
        {
            get { return mIsCompleted; }
            set { mIsCompleted = value; }
        }

        public long CurrentNumber
        {
            get { return mCurrentNumber; }
            set
            {
                mCurrentNumber = value;
                // After storing, updateCurrentNumber may raise the value to the player's balance
                // for money tasks.
                updateCurrentNumber(value);
            }
        }

        public long TargetNumber
        {
            get { return mTargetNumber; }
            set { mTargetNumber = value; }
        }

        /// <summary>
        /// True when one more step reaches the target. For example, current 4 and target 5 gives
        /// true, and current 3 gives false.
        /// </summary>
        public bool CurrentIsEnd()
        {
            return (mCurrentNumber + 1 >= mTargetNumber);
        }

        /// <summary>
        /// Number of subtasks listed in the config, or 0 without a config record.
        /// </summary>
        public int GetSubTaskSize()
        {
            if (m_TaskVO != null)
                return m_TaskVO.GetSubTaskSize();
            else
                return 0;
        }

        public void RefreshUIData()
        {
        }

        public string GetTaskTargetDescStr(Server.Data.TaskData _taskData, int _targetID, out int _curNum, out int _targetNum)
        {
            // Uses target 1's description text but the _targetID argument for the target number.
            // With no description it returns empty and reports 0/1.
            string TargetDesc = Super.GetTaskTargetDesc(m_TaskVO, 1, true);
            _curNum = 0;
            _targetNum = 1;
            if (string.IsNullOrEmpty(TargetDesc))
                return string.Empty;

            _curNum = (_taskData != null ? _taskData.DoingTaskVal1 : 0);
            Super.GetTaskTargetNum(m_TaskVO, _targetID, out _targetNum);

            // Progress is capped at the target; for example, 7 done of 5 reports 5/5.
            if (_curNum > _targetNum)
                _curNum = _targetNum;

            // Target types 87 and 88 put the raw count into the text's placeholder and report
            // progress as a 0 or 1 flag. For example, 3 done of 5 shows 3 in the text and reports
            // 0/1.
            if (m_TaskVO.TargetType1 == 87 || m_TaskVO.TargetType1 == 88)
            {
                //采集目标总次数
                TargetDesc = string.Format(TargetDesc, (_taskData != null ? _taskData.DoingTaskVal1 : 0));
                if (_curNum >= _targetNum)
                    _curNum = 1;
                else
                    _curNum = 0;
                _targetNum = 1;
            }

            return TargetDesc;
        }

        /// <summary>
        /// 一阶多目标父任务，特殊处理
        /// </summary>
        /// <param name="_taskData"></param>
        /// <param name="_targetID"></param>
        /// <param name="_curNum"></param>
        /// <param name="_targetNum"></param>
        /// <returns></returns>
        public string GetParentTaskTargetDescStr(Server.Data.TaskData _taskData, int _targetID, out int _curNum, out int _targetNum)
        {
            // Same steps as GetTaskTargetDescStr but without the 87/88 flag handling, so the raw
            // capped count is reported.
            string TargetDesc = Super.GetTaskTargetDesc(m_TaskVO, 1, true);
            _curNum = 0;
            _targetNum = 1;
            if (string.IsNullOrEmpty(TargetDesc))
                return string.Empty;

            _curNum = (_taskData != null ? _taskData.DoingTaskVal1 : 0);
            Super.GetTaskTargetNum(m_TaskVO, _targetID, out _targetNum);
            if (_curNum > _targetNum)
                _curNum = _targetNum;

            return TargetDesc;
        }

        /// <summary>
        /// Mission target text followed by the capped progress, giving for example text(2/5).
        /// </summary>
        public string GetSubTaskTargetDesStr(Server.Data.TaskData _taskData, int _targetID, out int _curNum, out int _targetNum)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            _sb.Append(m_TaskVO.GetMissionTarget_Language());
            _curNum = 0;
            _targetNum = 1;
            _curNum = _taskData != null ? _taskData.DoingTaskVal1 : 0;
            Super.GetTaskTargetNum(m_TaskVO, _targetID, out _targetNum);
            if (_curNum > _targetNum)
                _curNum = _targetNum;

            _sb.Append("(").Append(_curNum).Append("/").Append(_targetNum).Append(")");
            string content = _sb.ToString();
            _sb = null;
            return content;
        }

        /// <summary>
        /// Removes every closing tag and only the first opening tag, keeping the text between them.
        /// For example, "&lt;a&gt;Kill&lt;/&gt; wolves" becomes "Kill wolves". Progress always
        /// shows target/target, and the whole string is wrapped in TaskFinish tags.
        /// </summary>
        public string GetCompleteSubTaskTargetDesStr(int _targetID, out int _curNum, out int _targetNum)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            string _str = m_TaskVO.GetMissionTarget_Language();
            _str = _str.Replace("</>", "");
            int _index = _str.IndexOf('<');
            int _index_end = _str.IndexOf('>');
            if (_index >= 0)
            {
                _sb.Append(_str.Substring(0, _index));
                _sb.Append(_str.Substring(_index_end + 1, _str.Length - _index_end - 1));
            }
            else
            {
                _sb.Append(_str);
            }

            _curNum = 0;
            _targetNum = 1;
            Super.GetTaskTargetNum(m_TaskVO, _targetID, out _targetNum);
            _curNum = _targetNum;
            _sb.Append("(").Append(_curNum).Append("/").Append(_targetNum).Append(")");
            string content = _sb.ToString();
            _sb = new System.Text.StringBuilder();
            _sb.Append("<TaskFinish>").Append(content).Append("</>");
            content = _sb.ToString();
            _sb = null;
            return content;
        }
        /// <summary>
        /// Hook that onUpdateData calls with the server data, which may be null. Empty here.
        /// </summary>
        public virtual void OnCollectUIData(Server.Data.TaskData taskData)
        {

        }
        /// <summary>
        /// 更新当前数
        /// 当任务完成的时候,做直接的数量完成设置. 
        /// </summary>
        public void updateCurrentNumber(long currentNumber)
        {
            // For money-type tasks the stored count becomes the larger of the player's balance and
            // the given value; for example, balance 800 and value 500 give 800. Other tasks keep
            // the value the setter already stored.
            if (m_TaskVO == null)
            {
            }
            else
            {
                //货币类型操作你必须在对应的货币类型改变时主动的调用此接口
                if (LibExt.SafeToInt32(m_TaskVO.MoneyType, 0) > 0)
                    mCurrentNumber = Math.Max(Global.GetMoneyByType((MoneyTypes)LibExt.SafeToInt32(m_TaskVO.MoneyType, 0)), currentNumber);
            }
        }

        #endregion

    }
}
