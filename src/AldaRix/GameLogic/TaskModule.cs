/*
 * Keeps the client's list of active quests. It turns each entry of the role's TaskDataList into a
 * BaseTask object. Each task is indexed twice: by class and id in m_Task, and as one display list
 * in m_TaskList. INIT picks either the common task set or the instance (FuBen) task set from the
 * current map, and AddTask accepts only classes that fit that mode. Every frame, Update shows
 * queued prestige tasks, times NPC interactions, runs each task's own update and checks deferred
 * branch-line tasks at most every 10 seconds. Many methods write GameInstance.LocalData.CurrDoTask
 * and CurrDoTaskId, which the Continue* methods later read back to resume auto-running.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Server.Data;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.Grid;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
#region  任务类变量
    /// <summary>
    /// Module resolved through ModuleManager. Its mutable fields hold the per-role task state, and
    /// OnResetData and OnReconnect return that state to its starting values.
    /// </summary>
    public class TaskModule : LogicModuleBase
    {
        /// <summary>
        /// Names where a click on a task item came from; GuideDaily is the only value defined.
        /// </summary>
        public enum ClickTaskItemReason
        {
            GuideDaily,
        }

        public BaseTask Waittask = null; //是不是等待完成的任务
        public bool HasGetYitiaolongAward = false;

        public static TaskModule Instance
        {
            // Nothing is cached here. Each access asks ModuleManager again, so static helpers that
            // read Instance several times look the module up each time.
            get { return ModuleManager.Instance.GetUILogic<TaskModule>(); }
        }

        /// <summary>
        /// UpdateResTimeTask does nothing while this is false. InternalClose sets it back to false,
        /// so timed NPC interactions pause while the mini task box is not shown.
        /// </summary>
        public bool TaskMiniBoxUIIsVisible;

        #region 首日引导
        // 完成首日引导任务
        public bool IsFinishFirstDayGuideTask = false;
        /// <summary>
        /// 首日引导任务列表
        /// </summary>
        private List<TaskVO> mFirstDayGuideTaskListVO = new List<TaskVO>();
        /// <summary>
        /// 是否切换了引导
        /// </summary>
        public bool IsChangeFirstDayGuideTask = false;

        /// <summary>
        /// Snapshot written by SetFirstDayGuideTaskState and read once by
        /// ShowFirstDayGuideBubbleView. mDoingTaskVal1 is the progress value shown against
        /// TargetNum1.
        /// </summary>
        public TaskVO mTaskVO;
        public int mDoingTaskVal1;

        /// <summary>
        /// 引导显示连线 && 偏移
        /// </summary>
        public string FirstDayGuideLineConst = "FirstDayGuideLine" + Global.Data.roleData.RoleID;

        /// <summary>
        /// Zero means no guide step has been picked. IsDisplayTask latches the first guide task it
        /// is asked about, so that only one guide step is visible at a time.
        /// SetFinishFirstDayGuideTask clears the latch.
        /// </summary>
        private int currentFirstDayGuideTask = 0;  // 当前首日引导任务ID

        /// <summary>
        /// Static, so it is shared by all callers. CheckIsNeedOpenFirstDayGuide resets it to 0 on
        /// every call.
        /// </summary>
        public static float FirstDayGuideDelayUITime;
        /// <summary>
        /// Id of the guide task whose window CheckIsNeedOpenFirstDayGuide opened.
        /// NotifyCloseOthersWindow acts only while it is positive, then sets it to -1; OnReconnect
        /// also sets it to -1.
        /// </summary>
        public static int DoingFirstDayGuideTask;

        /// <summary>
        /// Stored in PlayerPrefs under a key that contains the role id, so it survives restarts
        /// separately for each role. Assigning false writes nothing, so once true it stays true.
        /// </summary>
        public bool HasShowGuideLineAni
        {
            get { return PlayerPrefs.HasKey(FirstDayGuideLineConst); }
            set
            {
                if (value)
                {
                    PlayerPrefs.SetString(FirstDayGuideLineConst, "HasShowGuideLineAni");
                }
            }
        }

        /// <summary>
        /// Same persistence as HasShowGuideLineAni, using the key with "Remove" appended; assigning
        /// false has no effect.
        /// </summary>
        public bool HasSHowGuideRemoveAni
        {
            get { return PlayerPrefs.HasKey(FirstDayGuideLineConst + "Remove"); }
            set
            {
                if (value)
                {
                    PlayerPrefs.SetString(FirstDayGuideLineConst + "Remove", "HasSHowGuideRemoveAni");
                }
            }
        }

        #endregion

        /// <summary>
        /// Zero means no prestige task is being tracked. AutoDoDailyShengWangTask compares against
        /// it, the joystick handler clears it during map travel, and GoOnShengWangTask resumes the
        /// task only while it is positive.
        /// </summary>
        public int DailyTaskID = 0; // 声望任务的ID，用来判断移动过程中是否自动做声望任务，任务已经移动到
        /// <summary>
        /// Attempt counter for the AutoGather retry timer; stopTimer resets it to 0.
        /// </summary>
        public int times = 0;

        /// <summary>
        /// Used by _AddTask to create a task object by reflection. A class with no entry here gets
        /// no task object, and _AddTask returns null for it.
        /// </summary>
        public Dictionary<TaskClasses, Type> taskClass2ClassName = new Dictionary<TaskClasses, Type>()
        {
            { TaskClasses.Main, typeof(MainTask) },
            { TaskClasses.WolfSoulTask,typeof(WolfSoulTask)},
            { TaskClasses.EmpirePatrol,typeof(EmpirePatrolTask)},
            { TaskClasses.Era,typeof(EraTask)},
            { TaskClasses.BackFlow,typeof(BackFlowTask)},
            { TaskClasses.EmpireTask,typeof(EmpireTask)},
            { TaskClasses.DailyShengWangTask, typeof(DailyTask) },
            { TaskClasses.BranchLine,typeof(BranchLineTask)},
            { TaskClasses.CopyBranchLineTask, typeof(CopyBranchLineTask) },
            { TaskClasses.CopyMainTask,typeof(CopyMainTask)},
            { TaskClasses.SubEventTask,typeof(SubTask)},
            { TaskClasses.YiTiaoLongTask,typeof(YiTiaoLongTask)},
            { TaskClasses.YiTiaoLongSubTask,typeof(YiTiaoLongSubTask)},
            { TaskClasses.FirstDayGuideTask,typeof(FirstDayGuideTask)},
            { TaskClasses.DailyTask, typeof(CommonDailyTask) },
            { TaskClasses.ClearPKPoint, typeof(ClearPKPointTask) },
            { TaskClasses.HotfixCustom, typeof(CustomTask) },
        };
        // 主界面显示唯一的任务类型集合
        public static Dictionary<TaskClasses, Type> MainUIOnlyOneTaskClasses = new Dictionary<TaskClasses, Type>()
        {
            { TaskClasses.Main, typeof(MainTask) },
            { TaskClasses.DailyShengWangTask,typeof(DailyTask)},
            { TaskClasses.WolfSoulTask,typeof(WolfSoulTask)},
            { TaskClasses.EmpirePatrol,typeof(EmpirePatrolTask)},
        };

        // 任务是否被拆出 【dictionary<任务类型 ， Dictionary<任务ID, 任务类实体>>】
        public Dictionary<TaskClasses, Dictionary<int, BaseTask>> m_Task = new Dictionary<TaskClasses, Dictionary<int, BaseTask>>();

        /// <summary>
        /// Display order of the task objects held in m_Task. _AddTask appends new tasks unsorted,
        /// so callers must call SortTask afterwards.
        /// </summary>
        public List<BaseTask> m_TaskList = new List<BaseTask>();
        // 触发到达坐标类型的任务
        public List<BaseTask> MoveToPosTriggerTask = new List<BaseTask>();
        // 点击后才能运行任务的时间
        public Dictionary<int, Int64> dictTaskClickCanRunTick = new Dictionary<int, long>();

        /// <summary>
        /// 第四次：一条龙任务
        /// </summary>
        public int lastYiTiaoLongTaskSyncToServer = 0;

        /// <summary>
        /// Cached by GetYiTiaoLongSubTask. It is rebuilt when it is empty or when
        /// isRefreshYiTiaoLongTaskData is set.
        /// </summary>
        public List<BaseTask> listYiTiaoLongSubTask = null;

        /// <summary>
        /// Dirty flag for listYiTiaoLongSubTask. RefreshYiTiaoLongTask and
        /// RefreshYiTiaoLongTaskData set it, and the rebuild in GetYiTiaoLongSubTask clears it.
        /// </summary>
        private bool isRefreshYiTiaoLongTaskData = false;

        /// <summary>
        /// 首日引导任务
        /// </summary>
        public List<BaseTask> listFirstDayGuideTask = null;

        /// <summary>
        /// -1 means no task request is pending. SetReqID and SetResID use this field to drop a
        /// duplicate request for the same id.
        /// </summary>
        public int CurrentSendTaskId = -1;
        public bool isAutoShengWangTask = false;

        /// <summary>
        /// Set when a first-day guide window is opened, and cleared on reconnect.
        /// </summary>
        public static bool IsPlayingFirstDayGuide = false;

        /// <summary>
        /// Ids of branch-line tasks that have been added but may not be shown yet because of the
        /// server-day or level gate. CheckShowBranchLineTask removes them as they become showable.
        /// </summary>
        public List<int> listWaitShowBranchLineTask = new List<int>();

        /// <summary>
        /// Both flags are set back to true by OnResetData and OnReconnect.
        /// </summary>
        public bool isCanRunAllHide = true;
        public bool isCanRunAllShow = true;
        public bool LastAutoTaskBoxAni = true;//是否需要显示任务框动画
        /// <summary>
        /// CompleteTask sets this back to 0 when the completed id matches it.
        /// </summary>
        public int CurDoingTaskID = 0;//主界面上当前在执行的任务

        /// <summary>
        /// Written by InitTask and set to None by Clear. AddTask, TryAddMainTask and
        /// TryAddCopyMainTask read it to keep common tasks and instance tasks apart.
        /// </summary>
        public TaskShowType showTaskType;
        /// <summary>
        /// Positive only after INIT found an instance-only map. CompleteTask then adds the next
        /// copy main task; Clear sets it back to 0.
        /// </summary>
        public int FirstCopyMainTaskID;
        /// <summary>
        /// An INIT call without force returns at once until a forced INIT has run. OnResetData and
        /// OnReconnect clear it, so the next login needs a forced INIT again.
        /// </summary>
        public bool _isCanInit;
        public int CompletedCopyMainTaskID;
        /// <summary>
        /// Prestige task data popped from the waiting queue and being shown in this frame.
        /// UpdateWaitShowTask clears it once the task has been added.
        /// </summary>
        public TaskData nextShowShengWangTask;
        /// <summary>
        /// Time of the last branch-line check in Time.milliseconds. Setting it to 0 lets the next
        /// Update run the check, provided the clock is at least 10000 past zero.
        /// </summary>
        public int showBranchLineTaskMillsec;

        /// <summary>
        /// Scratch list used only inside DebugAllTaskList, which clears it both before and after
        /// use.
        /// </summary>
        public static List<int> taskIds = new List<int>();

        #region 首日引导

        /// <summary>
        /// Only records state. The bubble appears when ShowFirstDayGuideBubbleView runs, and only
        /// if isChange was true.
        /// </summary>
        public void SetFirstDayGuideTaskState(TaskVO taskVO, int DoingTaskVal1, bool isChange)
        {
            IsChangeFirstDayGuideTask = isChange;
            mDoingTaskVal1 = DoingTaskVal1;
            mTaskVO = taskVO;
        }

        /// <summary>
        /// mDoingTaskVal1 is left as it is. The bubble needs both the flag and mTaskVO, and both
        /// are cleared here.
        /// </summary>
        public void ResetFirstDayGuideTaskState()
        {
            IsChangeFirstDayGuideTask = false;
            mTaskVO = null;
        }

        /// <summary>
        /// Shows the guide progress bubble once per recorded change, then clears the flag. The flag
        /// is cleared even when mTaskVO is null or is the last guide step, so the bubble never
        /// repeats for the same change.
        /// </summary>
        public void ShowFirstDayGuideBubbleView()
        {
            if (IsChangeFirstDayGuideTask)
            {
                // The last configured guide step gets no bubble. FirstDayGuideLastTaskId reads the
                // last list entry, so the guide list must already be loaded.
                if (mTaskVO != null && (mTaskVO.ID != FirstDayGuideLastTaskId))
                {
                    string strTargetNum = string.Empty;
                    if (TaskVOLogic.JugeTaskComplete(mTaskVO, mDoingTaskVal1))
                    {
                        strTargetNum = Global.GetLang("STR_111035");
                    }
                    else
                    {
                        // Example: progress 3 with TargetNum1 5 gives " 3/5". A task that counts
                        // as complete shows the localized string instead.
                        strTargetNum = string.Format(" {0}/{1}", mDoingTaskVal1, mTaskVO.TargetNum1);
                    }
                    UIViewManager.Instance.OpenWindow(UIViewID.FirstDayGuideBubbleView, true, mTaskVO.GetTitle_Language(), strTargetNum);
                }
                // Cleared outside the inner check, so a skipped bubble is not retried later.
                IsChangeFirstDayGuideTask = false;
            }
        }


        /// <summary>
        /// Sends the guide notify request only for activities with IsPackage equal to 1, passing 0
        /// as the second argument. NotifyCloseOthersWindow sends the same request with 1.
        /// </summary>
        public void NoticeOpenActivityUIVIew(ActivityVO mActivityVO)
        {
            if (mActivityVO.IsPackage == 1)
            {
                GameInstance.Game.Request_CMD_SPR_GUIDE_TASK_NOTIFY(mActivityVO.ID, 0);
            }
        }

        /// <summary>
        /// Loads the guide sequence once. A non-empty cached list returns at once, so later calls
        /// neither sort again nor refresh the finished flag.
        /// </summary>
        public void InitFirstDayGuideTaskListVo()
        {
            if (mFirstDayGuideTaskListVO.Count > 0)
            {
                return;
            }
            List<TaskVO> allTaskList = FlatBufferVO<TaskVO>.Instance.GetDataList();
            // FindAll returns an empty list when nothing matches. In that case the method logs and
            // leaves the cache empty, and the next call tries again.
            List<TaskVO> tempList = allTaskList.FindAll((TaskVO s) => s.TaskClass == (int)TaskClasses.FirstDayGuideTask);
            if (tempList == null || tempList.Count <= 0)
            {
                Debug.LogError("----没有首日引导任务-----");
                return;
            }
            this.mFirstDayGuideTaskListVO = tempList;

            if (mFirstDayGuideTaskListVO != null && mFirstDayGuideTaskListVO.Count > 0)
            {
                // Ascending id order defines the guide sequence. FirstDayGuideLastTaskId,
                // IsFinishAllFirstDayTask and FinishFirstDayGuideTaskCount all depend on it.
                mFirstDayGuideTaskListVO.Sort((x, y) => { return x.ID.CompareTo(y.ID); });
            }



            // 刷新全部指定任务是否完成
            RefrfeshFinishAllFirstDayGuideTask();

            // 获取 指定任务列表 // 显示在弹出界面右边
            GetFirstDayGuideTask();
        }

        /// <summary>
        /// True when taskId is the highest configured guide id, that is, when completing it ends
        /// the sequence. The list must be loaded and non-empty before this is called.
        /// </summary>
        public bool IsFinishAllFirstDayTask(int taskId)
        {
            TaskVO vo = this.mFirstDayGuideTaskListVO[this.mFirstDayGuideTaskListVO.Count - 1];
            return vo.ID == taskId;
        }

        /// <summary>
        /// 刷新全部指定任务是否完成
        /// </summary>
        public void RefrfeshFinishAllFirstDayGuideTask()
        {
            // With no task data the finished flag keeps its previous value.
            if (Global.Data.roleData.TaskDataList == null)
            {
                return;
            }


            bool isFinish = true;
            // The guide counts as finished only when none of the configured guide ids is still in
            // the role's active task data. An empty guide config skips the loops and counts as
            // finished.
            for (int i = 0; i < mFirstDayGuideTaskListVO.Count; i++)
            {
                for (int j = 0; j < Global.Data.roleData.TaskDataList.Count; j++)
                {
                    if (mFirstDayGuideTaskListVO[i].ID == Global.Data.roleData.TaskDataList[j].TaskID)
                    {
                        isFinish = false;
                    }
                }
            }
            // Each call that finds the guide finished opens the must-do activity window again.
            IsFinishFirstDayGuideTask = isFinish;
            if (IsFinishFirstDayGuideTask)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.EraActivity_MustDo, true);
            }
        }

        /// <summary>
        /// Highest configured guide id. Reading the last element needs a loaded, non-empty list.
        /// </summary>
        public int FirstDayGuideLastTaskId
        {
            get
            {
                TaskVO vo = this.mFirstDayGuideTaskListVO[this.mFirstDayGuideTaskListVO.Count - 1];
                return vo.ID;
            }
        }

        /// <summary>
        /// Called when a guide step is done. It drops the latch so IsDisplayTask can pick the next
        /// step, removes the task from TaskList, rebuilds listFirstDayGuideTask and refreshes the
        /// next configured step. Example with config [101,102,103]: finishing 102 refreshes 103, if
        /// a task object for 103 exists, and the guide stays unfinished; finishing 103 sets
        /// IsFinishFirstDayGuideTask.
        /// </summary>
        public void SetFinishFirstDayGuideTask(int taskId)
        {
            if (currentFirstDayGuideTask != 0 && currentFirstDayGuideTask == taskId)
            {
                currentFirstDayGuideTask = 0;
            }
            // The latch is cleared unconditionally, whatever the check above found.
            currentFirstDayGuideTask = 0;
            int index = -1;

            if (this.TaskList != null)
            {
                index = TaskList.FindIndex((BaseTask s) => s.TaskId == taskId);

                if (index >= 0)
                {
                    this.TaskList.RemoveAt(index);
                }
            }

            // Walking backwards lets entries be removed without skipping the element that shifts
            // into the freed index.
            for (int i = TaskList.Count - 1; i >= 0; --i)
            {
                BaseTask task = TaskList[i];

                if (task.TaskId == taskId)
                {
                    this.TaskList.Remove(task);
                }
            }

            GetFirstDayGuideTask();

            if (listFirstDayGuideTask != null)
            {
                index = listFirstDayGuideTask.FindIndex((BaseTask s) => s.TaskId == taskId);

                if (index >= 0)
                {
                    this.listFirstDayGuideTask.RemoveAt(index);
                }
            }


            // Position of the finished step in the sorted config; the next step is the entry after
            // it.
            int config_index =
               mFirstDayGuideTaskListVO.FindIndex((TaskVO s) => { return s.ID == taskId; });

            // 添加末尾的任务
            if (config_index >= 0)
            {
                if (config_index + 1 < mFirstDayGuideTaskListVO.Count)
                {
                    TaskVO newTask = mFirstDayGuideTaskListVO[config_index + 1];

                    if (newTask != null)
                    {
                        currentFirstDayGuideTask = 0;
                        // Runs only when a next step exists in config, before listeners get the
                        // GetTaskDataList event.
                        LeaderTaskDataHelper.SetTaskDataAddTimeByClass((int)TaskClasses.FirstDayGuideTask);
                        UIEventCenter.Instance.Execute(EventType.GetTaskDataList);

                        BaseTask baseTask = this.TaskList.Find((BaseTask s) => s.TaskId == newTask.ID);

                        if (baseTask != null)
                        {
                            baseTask.UpdateData();
                        }
                    }
                }
            }



            // Finished only if the completed id is the last configured one. An empty config counts
            // as finished.
            if (mFirstDayGuideTaskListVO.Count != 0)
            {
                TaskVO vo = this.mFirstDayGuideTaskListVO[this.mFirstDayGuideTaskListVO.Count - 1];
                IsFinishFirstDayGuideTask = vo.ID == taskId;
            }
            else
            {
                IsFinishFirstDayGuideTask = true;
            }
        }


        /// <summary>
        /// Returns 0 for a list that is empty or not loaded yet.
        /// </summary>
        public int FirstDayGuideTaskCount
        {
            get
            {
                if (mFirstDayGuideTaskListVO != null && mFirstDayGuideTaskListVO.Count > 0)
                {
                    return this.mFirstDayGuideTaskListVO.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Builds the distinct second OpenUIParams values in config order and skips entries with
        /// fewer than two values. Example: params [4,5],[6,5],[9,8] give [5,8].
        /// CheckIsNeedOpenFirstDayGuide passes that second value to the must-do window.
        /// </summary>
        public List<int> FirstDayGuideActivityID
        {
            get
            {
                List<int> tempList = new List<int>();

                if (mFirstDayGuideTaskListVO != null)
                {
                    for (int i = 0; i < this.mFirstDayGuideTaskListVO.Count; i++)
                    {
                        int[] intNums = this.mFirstDayGuideTaskListVO[i].OpenUIParams;

                        if (intNums.Length < 2)
                        {
                            continue;
                        }
                        if (!tempList.Contains(intNums[1]))
                        {
                            tempList.Add(intNums[1]);
                        }
                    }
                }
                return tempList;
            }
        }

        /// <summary>
        /// One-based position of taskId in the sorted guide config. Example: config [101,102,103]
        /// and id 102 give 2; an unknown id or an empty config gives 0.
        /// </summary>
        public int FinishFirstDayGuideTaskCount(int taskId)
        {
            if (mFirstDayGuideTaskListVO != null && mFirstDayGuideTaskListVO.Count > 0)
            {
                int index = mFirstDayGuideTaskListVO.FindIndex((TaskVO s) => { return s.ID == taskId; });

                if (index >= 0)
                {
                    return index + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Title text comes from the special-parameter config key GuideTask_Name.
        /// </summary>
        public string FirstDayGuideTaskTitle
        {
            get
            {
                return UnifiedConfig.SpecialPara.GetStringData("GuideTask_Name");
            }
        }

        /// <summary>
        /// Guide steps show only when the role level is at least the configured GuideTask_Level.
        /// Example: with a configured 10, level 10 passes and level 9 does not.
        /// </summary>
        public bool IsFirstDayGuideTaskOpenByLevel
        {
            get
            {
                return Global.Data.roleData.Level >= UnifiedConfig.SpecialPara.GetIntData("GuideTask_Level");
            }
        }

        /// <summary>
        /// Runs only while a guide window is recorded. It notifies the server, with 1 as the second
        /// argument, only if that guide task is still in TaskList.
        /// </summary>
        public void NotifyCloseOthersWindow()
        {
            if (DoingFirstDayGuideTask > 0)
            {
                List<BaseTask> taskList = TaskModule.Instance.TaskList;

                if (taskList != null)
                {
                    int index = taskList.FindIndex((BaseTask s) => s.TaskId == DoingFirstDayGuideTask);

                    if (index >= 0)
                    {
                        GameInstance.Game.Request_CMD_SPR_GUIDE_TASK_NOTIFY(DoingFirstDayGuideTask, 1);
                    }

                    // The record is cleared only when TaskList exists; otherwise
                    // DoingFirstDayGuideTask keeps its value.
                    DoingFirstDayGuideTask = -1;
                }
            }
        }

        // 公共函数：判断Task是否显示
        public bool IsDisplayTask(int taskId)
        {
            // Unknown ids and tasks that are not guide tasks are always shown. For guide tasks
            // this call also changes state: the first guide id asked about while the level gate
            // passes becomes the only visible one. Example: with no latch, asking for 102 latches
            // 102 and returns true, and a later call for 103 returns false.
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(taskId);

            if (vo != null)
            {
                if (vo.TaskClass == (int)TaskClasses.FirstDayGuideTask)
                {
                    if (IsFinishFirstDayGuideTask)
                    {
                        return false;
                    }

                    // Once a step is latched, only that id is shown, and only while the level gate
                    // still passes.
                    if (currentFirstDayGuideTask != 0)
                    {
                        if (currentFirstDayGuideTask == taskId)
                        {
                            return IsFirstDayGuideTaskOpenByLevel;
                        }
                        return false;
                    }
                    else
                    {
                        // Below the level gate nothing is latched, so a later call after levelling
                        // up can still pick the step.
                        if (IsFirstDayGuideTaskOpenByLevel)
                        {
                            currentFirstDayGuideTask = taskId;
                        }
                        return IsFirstDayGuideTaskOpenByLevel;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 指定的任务是否显示
        /// </summary> 
        public bool IsDisplaySpecialTaskWhenFinishFirstDayTask(int taskId)
        {
            // Tasks listed under GuideTask_Other stay hidden until the whole guide is finished;
            // every other task is shown. Because the finished case returns first, a listed task
            // always reaches the later branch with false.
            if (IsFinishFirstDayGuideTask)
            {
                return true;
            }
            // Loaded lazily. While the config gives nothing, each call tries to load it again.
            if (limitTaskArr == null || limitTaskArr.Length == 0)
            {
                limitTaskArr = UnifiedConfig.SpecialPara.GetIntArrData("GuideTask_Other");
            }

            bool isContainId = false;
            for (int i = 0; i < limitTaskArr.Length; i++)
            {
                if (limitTaskArr[i] == taskId)
                {
                    isContainId = true;
                    break;
                }
            }

            if (isContainId)
            {
                return IsFinishFirstDayGuideTask;
            }

            return true;
        }

        /// <summary>
        /// Cache for the GuideTask_Other id list, filled by
        /// IsDisplaySpecialTaskWhenFinishFirstDayTask.
        /// </summary>
        private int[] limitTaskArr;
        #endregion

        #region 自动任务某些行为打断自动寻路
        /// <summary>
        /// Set by StartSafePauseAutoFindRoad; cleared by SafeContineFindRoad and by Clear.
        /// SafePauseAutoFindRoad pauses movement only while it is set.
        /// </summary>
        public bool autoRunTaskIsNeedPauseAutoRoad;

        public bool AutoRunTaskIsNeedPauseAutoRoad
        {
            get { return autoRunTaskIsNeedPauseAutoRoad; }
        }

        /// <summary>
        /// All three static helpers return at once while a fly guide is active, so they do not arm,
        /// pause or resume movement during the flight.
        /// </summary>
        public static void StartSafePauseAutoFindRoad()
        {
            if (FlyShowVO.FlyTaskGuideID > 0)
            {
                return;
            }
            TaskModule taskModule = TaskModule.Instance;

            taskModule.autoRunTaskIsNeedPauseAutoRoad = true;
        }

        /// <summary>
        /// Pauses only if StartSafePauseAutoFindRoad armed the flag first, so an unarmed pause
        /// request does nothing.
        /// </summary>
        public static void SafePauseAutoFindRoad()
        {
            if (FlyShowVO.FlyTaskGuideID > 0)
            {
                return;
            }
            TaskModule taskModule = TaskModule.Instance;

            if (taskModule.autoRunTaskIsNeedPauseAutoRoad)
            {
                GameInstance.Game.GameScene.PauseAutoFindRoad();
            }
        }

        /// <summary>
        /// Resumes at most once per arming. The flag is cleared before ContinueAutoMoving, so a
        /// second call does nothing.
        /// </summary>
        public static void SafeContineFindRoad()
        {
            if (FlyShowVO.FlyTaskGuideID > 0)
                return;
            TaskModule taskModule = TaskModule.Instance;

            if (taskModule.autoRunTaskIsNeedPauseAutoRoad)
            {
                taskModule.autoRunTaskIsNeedPauseAutoRoad = false;
                GameInstance.Game.GameScene.ContinueAutoMoving();
            }
        }
        #endregion
        #region 初始化主界面的任务
        /// <summary>
        /// 任务开始，添加任务监听事件
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            //虚拟摇杆按下： 
            UIEventCenter.Instance.RegisterObserver((int)EventType.RealJoyStickPressDown, OnRealJoyStickPressDown);

            // Each observer registered here has a matching unregister in InternalClose. A new
            // observer needs both calls, or it stays registered after the module closes.
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshShengWangTask, GoOnShengWangTask);
            UIEventCenter.Instance.RegisterObserver(EventType.AddTask, OnAddTask);
            UIEventCenter.Instance.RegisterObserver(EventType.LevelUp, OnLevelUp);
        }

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        //  发主线任务
        public void INIT(bool isForceInit = false)
        {
            // A forced call enables later INIT calls and also clears every task before rebuilding.
            // A call without force rebuilds on top of existing tasks, and _AddTask replaces
            // entries that have the same id.
            if (isForceInit)
            {
                _isCanInit = true;
            }
            else
            {
                if (!_isCanInit)
                {
                    return;
                }
            }

            // Only a forced init clears here. Clear sets showTaskType to None and resets the copy
            // main ids, which are then set again just below.
            if (isForceInit)
            {
                Clear();
            }

            // Maps flagged as instance-only show copy tasks. Every other map shows the common task
            // set.
            TaskShowType taskShowType;
            if (FuBenVO.IsOnlyShowFuBenTask(Global.Data.roleData.MapCode))
            {
                taskShowType = TaskShowType.FuBen;
                FirstCopyMainTaskID = TaskVOLogic.FirstCopyMainTaskID;
            }
            else
            {
                taskShowType = TaskShowType.Common;
            }

            InitTask(taskShowType);

            // Recomputes the task-driven weather for the current map after the task set has been
            // rebuilt.
            UpdateWeatherByTask(0, false);
            

            initData();

        }
        /// <summary>
        /// Reads the configured id that ShiLiRenWuChangToMainTaskId returns.
        /// </summary>
        public void initData()
        {
            shiLiRenWuChangToMainTaskId = UnifiedConfig.SpecialPara.GetIntData("Task_ShiLiRenWu_Guide");
        }

        /// <summary>
        /// 任务关闭，移除任务监听事件
        /// </summary>
        protected override void InternalClose()
        {
            // Teardown order: tasks are cleared, the gather retry timer is stopped, the NamedTask
            // singleton is destroyed if present, then observers are removed.
            Clear();

            stopTimer();

            if (NamedTask.HasInstance())
            {
                NamedTask.Instance.Destroy();
            }

            UIEventCenter.Instance.UnRegisterObserver((int)EventType.RealJoyStickPressDown, OnRealJoyStickPressDown);
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshShengWangTask, GoOnShengWangTask);

            UIEventCenter.Instance.UnRegisterObserver(EventType.AddTask, OnAddTask);
            UIEventCenter.Instance.UnRegisterObserver(EventType.LevelUp, OnLevelUp);

            TaskMiniBoxUIIsVisible = false;
        }

        // 向服务器发任务，客户端处理交互完再发
        public void ClickSendRunTask(int taskid, bool isForceSend = false, bool isTrans = false)
        {
            // Unknown task ids are ignored. isForceSend sends straight away. A transmit task is
            // sent only when isTrans is set, after the map travel animation finishes, and does
            // nothing otherwise. Any other task is sent at once.
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskid);

            if (taskVo == null)
            {
                return;
            }

            if (isForceSend)
            {
                GameInstance.Game.SpriteDoTask(taskid);
            }
            else if (taskVo.IsTransmitTask())
            {
                if (isTrans)
                {
                    GameInstance.Game.GameScene.PlayMapTravelAnimate(Global.GetLang("MapTravel_Waiting"), 2, () =>
                    {
                        GameInstance.Game.SpriteDoTask(taskid);
                    });
                }
            }
            else
            {
                GameInstance.Game.SpriteDoTask(taskid);
            }
        }

        /// <summary>
        /// 所有任务自动啥的操作都走这条路线
        /// </summary>
        /// <param name="taskid">任务ID</param>
        /// <param name="dontEnterFuBen">[客户端自己用的] true:遇到任务需要进入副本的，暂时返回 false:不允许进入副本</param>
        /// <param name="autoTransport">[客户端自己用的] true:  传送到目标场景 自动战斗状态下使用</param>
        public void ProccessAutoTaskFindRoad(int taskid, bool dontEnterFuBen = false, bool autoTransport = true)
        {
            // Unknown ids are ignored. Transmit tasks whose target map Super reports as
            // load-limited stop here. Other transmit tasks play the travel animation and then send
            // the task. Non-transmit tasks go to Super's path-finding with both flags.
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskid);

            if (taskVo == null)
            {
                return;
            }

            if (taskVo.IsTransmitTask())
            {
                if (Super.IsLimitLoadMap(taskVo.TransmitMapCode))
                {
                    Debug.LogError("4.0 拦截成功");
                    return;
                }
                GameInstance.Game.GameScene.PlayMapTravelAnimate(Global.GetLang("MapTravel_Waiting"), 2, () =>
                {
                    GameInstance.Game.SpriteDoTask(taskid);
                });
            }
            else
            {
                Super.ProccessAutoTaskFindRoad(taskid, dontEnterFuBen, autoTransport);
            }
        }
        /// <summary>
        /// 主界面任务栏点击声望任务自动做
        /// </summary>
        /// <param name="taskid"></param>
        public void AutoDoDailyShengWangTask(int taskid)
        {
            // Acts only in the Normal map mode, and first cancels following the team leader. A new
            // id goes through ProccessAutoTaskFindRoad, with its transmit handling, and is
            // remembered. Repeating the same id calls Super's path-finding directly.
            if (MapGameModeUtil.GetMapSceneUIClass() == AldaRix.GameCore.MapGameMode.Normal)
            {
                if (TeamHotfixGameInterface.IsHasTeam() && TeamHotfixGameInterface.GetLeaderIsInFollowState())
                {
                    TeamHotfixGameInterface.SafeCancelFollow();
                }
				
                if (DailyTaskID != taskid)
                {
                    Instance.ProccessAutoTaskFindRoad(taskid, false, true);
                    DailyTaskID = taskid;
                }
                else
                {
                    Debug.LogError("直接做任务：" + taskid);
                    Super.ProccessAutoTaskFindRoad(taskid, false, true);
                }
            }
        }

        /// <summary>
        /// 手动点击虚拟摇杆打断声望寻路
        /// </summary>
        public void OnRealJoyStickPressDown(EventObject eventObject)
        {
            // Clears the tracked prestige id only while the leader is in the MapTravel action, so
            // GoOnShengWangTask will not resume that task after the player steers manually during
            // travel.
            if (GameInstance.Game.GameScene.Leader.RoleAction.ActiveState == GActions.MapTravel)
            {
                DailyTaskID = 0;
            }
        }
        /// <summary>
        /// 传送过程中点击虚拟摇杆打断声望寻路
        /// </summary>
        public void GoOnShengWangTask(EventObject eventObject)
        {
            // First resumes a tracked prestige task if the role still has one. Otherwise the
            // team-leader branch below runs the empire patrol task on its own, when the team
            // target group and map mode match.
            if (DailyTaskID > 0)
            {
                TaskData task = LeaderTaskDataHelper.GetTaskDataByTaskType((int)TaskClasses.DailyShengWangTask);
                if (task != null)
                {
                    AutoDoDailyShengWangTask(DailyTaskID);
                    return;
                }
            }

            //如果参加了帝国巡逻不会继续寻路
            if (TeamTargetListVO.GetGroupByType(TeamHotfixGameInterface.GetCurTeamTarget()) == 141 && TeamHotfixGameInterface.IsMeLeader() && MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal)
            {
                // Sets CurrDoTask to EmpirePatrol before the auto run, so the continue methods see
                // that class.
                TaskData task = LeaderTaskDataHelper.GetTaskDataByTaskType((int)TaskClasses.EmpirePatrol);

                if (task != null)
                {
                    GameInstance.LocalData.CurrDoTask = TaskClasses.EmpirePatrol;
                    DiGuoXunLuoGameInterface.AutoRunEmpirePatrolTaskTask();
                }
            }
        }

        /// <summary>
        /// 处理所有采集资源类任务相关 (服务器会下发 资源刷新 给客户端)
        /// </summary>
        public void AutoGather(int taskid)
        {
            // Cancels any earlier retry timer first, so at most one gather retry loop runs at a
            // time.
            stopTimer();

            GActions action = GameInstance.Game.GameScene.Leader.Action;
            // An idle leader gets repeated path-finding attempts. A leader already acting gets a
            // single direct call.
            if (action == GActions.Stand || action == GActions.None)
            {
                // The callback counts attempts and stops the timer once the leader starts an
                // action. Example: if the leader stays idle, the 10th callback stops it, as does
                // the limit-load-map dialog being shown.
                shengwangDispatcherTimer = UIHelper.DelayInvoke(0.5F, (a, b) =>
                {

                    times++;
                    Super.ProccessAutoTaskFindRoad(taskid, false, true);
                    GActions currentAction = GameInstance.Game.GameScene.Leader.Action;
                    if (currentAction == GActions.Stand || currentAction == GActions.None)
                    {
                        if (times >= 10 || Super.limitLoadMapDialogIsVisible)
                        {
                            stopTimer();
                        }
                    }
                    else
                    {
                        stopTimer();
                    }

                }, true);
            }
            else
            {
                Super.ProccessAutoTaskFindRoad(taskid, false, true);
            }
        }
        /// <summary>
        /// Handle of the AutoGather retry timer, released by stopTimer.
        /// </summary>
        DispatcherTimer shengwangDispatcherTimer;
        /// <summary>
        /// Resets the attempt counter even when no timer exists, so the next AutoGather starts
        /// counting from 0.
        /// </summary>
        public void stopTimer()
        {
            times = 0;

            if (shengwangDispatcherTimer != null)
            {
                shengwangDispatcherTimer.Dispose();
                shengwangDispatcherTimer = null;
            }
        }
        #endregion

        #region 业务数据重置相关方法
        /// <summary>
        /// Back-to-login reset. Clearing _isCanInit means INIT needs a forced call again. Setting
        /// needShowGuideArrowTaskIds to null and noAutoFightTaskId to 0 makes both configs load
        /// again on next use.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);

            IsSetWeatherByTask = false;
            _isCanInit = false;
            DailyTaskID = 0;
            isCanRunAllHide = true;
            isCanRunAllShow = true;
            CurrentIsAutoRunShengWangTask = false;
            dictTaskClickCanRunTick.Clear();
            noAutoFightTaskId = 0;
            needShowGuideArrowTaskIds = null;
            ResetFirstDayGuideTaskState();
            listWaitShowBranchLineTask.Clear();
        }

        /// <summary>
        /// Reconnect reset. It also drops the prestige task waiting to be shown, clears the guide
        /// window record to -1 and hides the network notice.
        /// </summary>
        public override void OnReconnect()
        {
            nextShowShengWangTask = null;
            _isCanInit = false;
            IsPlayingFirstDayGuide = false;
            NetworkNoticeView.Hide();
            DoingFirstDayGuideTask = -1;
            CurrentIsAutoRunShengWangTask = false;
            isCanRunAllHide = true;
            isCanRunAllShow = true;
            ResetFirstDayGuideTaskState();
            listWaitShowBranchLineTask.Clear();
        }
        #endregion 

        #region 任务重构内容（单个任务可预加载相关资源）
        /// <summary>
        /// 任务管理器
        /// </summary>
        public List<BaseTask> TaskList
        {
            // Same list as m_TaskList. Assigning a new list replaces the display list used by
            // every method here.
            get => m_TaskList;
            set => m_TaskList = value;
        }

        /// <summary>
        /// Linear scan that skips null entries and returns the first task with a matching id, or
        /// null.
        /// </summary>
        public BaseTask GetTaskById(int taskid)
        {
            for (int i = 0; i < m_TaskList.Count; i++)
            {
                BaseTask task = m_TaskList[i];
                if (task != null)
                {
                    if (task.TaskId == taskid)
                    {
                        return task;
                    }
                }
            }
            return null;
        }

        public bool IsShowFuBenTask()
        {
            return this.showTaskType == TaskShowType.FuBen;
        }
        public bool IsShowCommomTask()
        {
            return this.showTaskType == TaskShowType.Common;
        }
        /// <summary>
        /// True only after INIT stored a positive first copy main id. CompleteTask uses it to
        /// decide whether to add the next copy main task.
        /// </summary>
        public bool IsFuBenMainTask()
        {
            return this.FirstCopyMainTaskID > 0;
        }
        // 是否处于互动任务状态
        public bool IsInInteractTask()
        {
            // Completed tasks are skipped, so only an unfinished task in interaction makes this
            // true.
            for (int i = 0; i < m_TaskList.Count; i++)
            {
                BaseTask baseTask = m_TaskList[i];
                if (baseTask.IsCompleted)
                {
                    continue;
                }

                if (baseTask.IsInInteract)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 任务的主体逻辑Update
        /// </summary>
        public override void Update()
        {
            // Order matters: a queued prestige task is added to the list before the interaction
            // timers and the per-task loop updates run in the same frame.
            UpdateWaitShowTask();

            UpdateResTimeTask();

            LoopUpdateAllTask();

            onTimerCheckBranchLineTask();
        }

        /// <summary>
        /// For RES_TIME tasks, standing at one of the target NPCs starts a timer, and the task
        /// completes after TaskTime seconds. Example: TaskTime 5 starts at t0 and completes on the
        /// first frame where now minus t0 is at least 5000 ms. Wolf soul tasks have their own
        /// timers and are removed when they expire.
        /// </summary>
        public void UpdateResTimeTask()
        {
            if (!TaskMiniBoxUIIsVisible)
            {
                return;
            }

            for (int i = 0; i < m_TaskList.Count; i++)
            {
                BaseTask task = m_TaskList[i];
                if (task.IsCompleted)
                {
                    continue;
                }

                // Completed tasks were skipped above, so a finished interaction task is not timed
                // again.
                if (task.IsTargetType1((int)TaskTargetTypes.RES_TIME_TASK))
                {
                    // BindNpcID must be one of the task's target NPCs. Moving away cancels the
                    // interaction, and the timer starts again from zero next time.
                    if (task.TaskVO.TargetNpcList.Contains(Global.Data.roleData.BindNpcID))
                    {
                        if (!task.IsInInteract)
                        {
                            task.IsInInteract = true; // 进入互动装填
                            task.InteractStartTime = TimeManager.GetCorrectLocalTime(); // 开始互動時間
                            UIEventCenter.Instance.Execute(EventType.RefreshTaskTime, task.TaskId);
                        }
                        else
                        {
                            long interval = TimeManager.GetCorrectLocalTime() - task.InteractStartTime;

                            if (interval >= task.TaskVO.TaskTime * 1000)
                            {
                                // Marked complete on the client right away, so later frames skip
                                // this task before the server replies. The elapsed milliseconds go
                                // with the completion request.
                                task.IsCompleted = true;
                                task.CurrentNumber += 1;
                                CameraHotfixGameInterface.ClosePaiZhaoWindowInInterAction();
                                ModuleManager.Instance.GetUILogic<InterActionModule>().FinishInterAction();
                                GameInstance.Game.SpriteCompleteTask(0, task.TaskId, 0, (int)interval);
                                UIEventCenter.Instance.Execute(EventType.RefreshTaskTime, task.TaskId);
                            }
                            else
                            {
                                UIEventCenter.Instance.Execute(EventType.RefreshTaskTime, task.TaskId);
                            }
                        }
                    }
                    else
                    {
                        // 此时玩家模型已经离开问题npc 需要隐藏进度
                        if (task.IsInInteract)
                        {
                            task.IsInInteract = false;
                            UIEventCenter.Instance.Execute(EventType.RefreshTaskTime, task.TaskId);
                        }
                    }
                }
                else if (task.TaskClass == (int)TaskClasses.WolfSoulTask)
                {
                    // UpdateTimer returns whether the shown time changed and reports expiry
                    // through isExpired.
                    WolfSoulTask wolfSoulTask = task as WolfSoulTask;
                    bool isExpired = false;

                    if (wolfSoulTask.UpdateTimer(out isExpired))
                    {
                        UIEventCenter.Instance.Execute(EventType.RefreshTaskTime, task.TaskId);
                    }

                    // An expired wolf soul task is removed from the role's task data and from both
                    // indexes, and the RemoveTask event fires.
                    if (isExpired)
                    {
                        LeaderTaskDataHelper.RemoveTaskDataById(wolfSoulTask.TaskId);
                        RemoveTask((TaskClasses)wolfSoulTask.TaskClass, wolfSoulTask.TaskId, false);
                    }
                }
            }
        }

       
        /// <summary>
        /// 任务的轮巡逻辑
        /// </summary>
        public void LoopUpdateAllTask()
        {
            // Every non-null task gets OnFrameUpdate each frame. An OnLoopUpdate that returns true
            // fires LoopRefreshTask with that task's id.
            for (int i = 0; i < m_TaskList.Count; i++)
            {
                BaseTask task = m_TaskList[i];

                if (task != null)
                {
                    task.OnFrameUpdate();


                    // Only a true result fires an event, so tasks decide for themselves how often
                    // the UI is refreshed.
                    if (task.OnLoopUpdate())
                    {
                        UIEventCenter.Instance.Execute(EventType.LoopRefreshTask, task.TaskId);
                    }
                }
            }
        }

        /// <summary>
        /// Empties both task indexes and the move-trigger list, drops the pending request id and
        /// the prestige task waiting to be shown, and resets the show mode and copy main ids.
        /// _isCanInit is not touched here.
        /// </summary>
        public void Clear()
        {
            autoRunTaskIsNeedPauseAutoRoad = false;

            if (m_Task != null)
                m_Task.Clear();

            if (m_TaskList != null)
                m_TaskList.Clear();
            if (MoveToPosTriggerTask != null)
            {
                MoveToPosTriggerTask.Clear();
            }

            CurrentSendTaskId = -1;
            nextShowShengWangTask = null;
            // The end of the prestige waiting queue is popped before the queue is cleared; the two
            // helper calls run in this order.
            LeaderTaskDataHelper.PopEndWaitShowShengWangTaskDataToTaskDataList();

            LeaderTaskDataHelper.ClearWaitShowShengWangTaskData();

            npcBranchLineData = null;

            // Set to None until the next InitTask.
            showTaskType = TaskShowType.None;
            FirstCopyMainTaskID = 0;
            CompletedCopyMainTaskID = 0;
        }



        /// <summary>
        /// The mode is stored before anything is built, because AddTask, TryAddMainTask and
        /// TryAddCopyMainTask read showTaskType. None and unknown values fall back to the common
        /// set.
        /// </summary>
        public void InitTask(TaskShowType showTaskType)
        {
            this.showTaskType = showTaskType;
            switch (showTaskType)
            {
                case TaskShowType.Common:
                    {
                        InitCommonTasks();
                        break;
                    }
                case TaskShowType.FuBen:
                    {
                        InitFuBenTask();
                        break;
                    }
                default:
                    {
                        InitCommonTasks();
                        break;
                    }
            }
        }

        /// <summary>
        /// 接受第一个支线任务。(先排查)
        /// </summary>
        public Server.Data.SCNpcZhiXianFinishData npcBranchLineData;

        /// <summary>
        /// Write-only. BranchLineTaskIdByNpcId reads the stored data.
        /// </summary>
        public Server.Data.SCNpcZhiXianFinishData NpcBranchLineData
        {
            set
            {
                this.npcBranchLineData = value;
            }
        }

        /// <summary>
        /// Returns the stored server list only when it is non-empty and belongs to the given NPC;
        /// otherwise returns null.
        /// </summary>
        public List<int> BranchLineTaskIdByNpcId(int npcId)
        {
            if (npcBranchLineData == null || npcBranchLineData.taskIds == null || !(npcBranchLineData.taskIds.Count > 0))
            {
                return null;
            }

            if (npcBranchLineData.npcId != npcId)
            {
                return null;
            }

            return npcBranchLineData.taskIds;
        }

        /// <summary>
        /// Marks the sub-task cache dirty, then refreshes the first YiTiaoLong parent task found,
        /// which raises the RefreshTask event for it.
        /// </summary>
        public void RefreshYiTiaoLongTask()
        {
            isRefreshYiTiaoLongTaskData = true;

            BaseTask task = GetTask(TaskClasses.YiTiaoLongTask);

            if (task != null)
                RefreshTask(task.TaskId);
        }

        /// <summary>
        /// Returns the cache unless it is empty or marked dirty. A rebuild scans TaskList for
        /// YiTiaoLong sub tasks and sorts them, which may tell the server about a new first id.
        /// </summary>
        public List<BaseTask> GetYiTiaoLongSubTask()
        {
            if (listYiTiaoLongSubTask == null) listYiTiaoLongSubTask = new List<BaseTask>();

            // An empty cache is always rebuilt, so this cache never needs an explicit dirty mark
            // while it is empty.
            if (listYiTiaoLongSubTask.Count > 0 && !isRefreshYiTiaoLongTaskData)
                return listYiTiaoLongSubTask;

            isRefreshYiTiaoLongTaskData = false;
            listYiTiaoLongSubTask.Clear();

            for (int i = 0; i < TaskList.Count; ++i)
            {
                BaseTask t = TaskList[i];

                if (t.TaskVO != null && t.TaskVO.IsYiTiaoLongSubTask())
                {
                    listYiTiaoLongSubTask.Add(t);
                }
            }

            SortYiTiaoLongSubTask(listYiTiaoLongSubTask);

            return listYiTiaoLongSubTask;
        }

        /// <summary>
        /// Sorts by ascending id and tells the server only when the smallest id changes. Example:
        /// last sent 0 and ids [305,301] give [301,305] and send 301; a rebuild with the same ids
        /// sends nothing.
        /// </summary>
        public void SortYiTiaoLongSubTask(List<BaseTask> listYiTiaoLongSubTask)
        {
            if (listYiTiaoLongSubTask == null || listYiTiaoLongSubTask.Count <= 0)
            {
                return;
            }

            listYiTiaoLongSubTask.Sort((a, b) =>
            {
                return a.TaskId.CompareTo(b.TaskId);
            });

            // The smallest sub-task id is what the server is told about.
            if (lastYiTiaoLongTaskSyncToServer != listYiTiaoLongSubTask[0].TaskId)
            {
                lastYiTiaoLongTaskSyncToServer = listYiTiaoLongSubTask[0].TaskId;
                GameInstance.Game.CMD_TASK_SHOW_YITIAOLONG_TASK(lastYiTiaoLongTaskSyncToServer);
            }
        }

        /// <summary>
        /// Marks the cache dirty only when it already holds tasks. An empty cache is rebuilt
        /// anyway, so the flag is cleared then.
        /// </summary>
        public void RefreshYiTiaoLongTaskData(int taskID)
        {
            if (listYiTiaoLongSubTask == null || listYiTiaoLongSubTask.Count <= 0)
            {
                isRefreshYiTiaoLongTaskData = false;
                return;
            }

            isRefreshYiTiaoLongTaskData = true;
        }

        /// <summary>
        /// Unlike the YiTiaoLong cache, this list is rebuilt from TaskList on every call, sorted by
        /// ascending id.
        /// </summary>
        public List<BaseTask> GetFirstDayGuideTask()
        {
            if (listFirstDayGuideTask == null) listFirstDayGuideTask = new List<BaseTask>();

            listFirstDayGuideTask.Clear();

            for (int i = 0; i < TaskList.Count; ++i)
            {
                BaseTask t = TaskList[i];

                if (t.TaskVO != null && t.TaskVO.IsFirstDayGuideTask())
                {
                    listFirstDayGuideTask.Add(t);
                }
            }

            listFirstDayGuideTask.Sort((a, b) =>
            {
                return a.TaskId.CompareTo(b.TaskId);
            });

            return listFirstDayGuideTask;
        }

        /// <summary>
        /// True only when prestige data exists, resettimes is positive and taskprogress is 0.
        /// UpdateWaitShowTask auto-runs a new prestige task only when this is false.
        /// </summary>
        public static bool IsOpenDailyTaskUI()
        {
            DailyPrestigeData d = Global.Data.roleData.dailyPrestigeData;//每日声望数据

            if (d != null)
            {
                return d.resettimes > 0 && 0 == d.taskprogress;
            }

            return false;
        }

        /// <summary>
        /// Builds the common task set from the role's active task data and skips copy tasks and sub
        /// tasks. Then it makes sure a main task exists, sorts once, rebuilds the move-trigger list
        /// and refreshes the YiTiaoLong parent.
        /// </summary>
        public void InitCommonTasks()
        {
            List<TaskData> tempList = Global.Data.roleData.TaskDataList;

            if (tempList != null && tempList.Count > 0)
            {
                foreach (var taskData in tempList)
                {
                    TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
                    if (taskVo != null)
                    {
                        // Copy tasks belong to the instance set built by InitFuBenTask.
                        if (taskVo.IsCopyTask())
                        {
                            continue;
                        }

                        // Sub tasks get no display entry of their own in the common set.
                        if (taskVo.IsSubTask())
                        {
                            continue;
                        }

                        BaseTask newTask = _AddTask((TaskClasses)taskVo.TaskClass, taskVo.ID);

                        _RefreshTask(taskVo.ID, 0);
                    }
                }
            }

            // Passes false so that sorting happens once, just below, instead of twice.
            TryAddMainTask(false);

            SortTask();

            updateMoveToPositionTaskList();

            RefreshYiTiaoLongTask();
        }

        /// <summary>
        /// Builds the instance task set. A map without instance config leaves the task list empty.
        /// Only copy tasks that pass both guide display checks are added, then the next copy main
        /// task.
        /// </summary>
        public void InitFuBenTask()
        {
            FuBenVO fuBenVO = FuBenVO.GetFuBenVOByMapCode(Global.Data.roleData.MapCode);

            if (fuBenVO == null)
            {
                return;
            }

            List<TaskData> tempList = Global.Data.roleData.TaskDataList;

            if (tempList != null && tempList.Count > 0)
            {
                foreach (var taskData in tempList)
                {
                    TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);

                    if (taskVo != null && taskVo.IsCopyTask())
                    {
                        // These checks can latch the current guide step as a side effect.
                        if (!TaskModule.Instance.IsDisplayTask(taskVo.ID))
                        {
                            continue;
                        }

                        if (!TaskModule.Instance.IsDisplaySpecialTaskWhenFinishFirstDayTask(taskVo.ID))
                        {
                            continue;
                        }

                        BaseTask newTask = _AddTask((TaskClasses)taskVo.TaskClass, taskVo.ID);
                        _RefreshTask(taskVo.ID, 0);
                    }
                }
            }

            // Passes false so that sorting happens once, just below.
            TryAddCopyMainTask(false);

            SortTask();

            updateMoveToPositionTaskList();
        }

        /// <summary>
        /// 设置到达坐标触发的任务，当设置好玩家地图之后，初始化副本任务或者公共任务
        /// </summary>
        public void updateMoveToPositionTaskList()
        {
            // Rebuilt from scratch on every call. Only MOVE_TO_POINT tasks that still have server
            // task data are kept.
            if (MoveToPosTriggerTask != null)
            {
                MoveToPosTriggerTask.Clear();
            }

            if (m_TaskList != null && m_TaskList.Count > 0)
            {
                int triggerTaskType = (int)TaskTargetTypes.MOVE_TO_POINT;
                for (int i = 0; i < m_TaskList.Count; ++i)
                {
                    if (m_TaskList[i].IsTargetType1(triggerTaskType))
                    {
                        // A task object without matching task data is left out of the trigger
                        // list.
                        TaskData tempTaskData = LeaderTaskDataHelper.GetTaskDataByID(m_TaskList[i].TaskId);
                        if (tempTaskData != null)
                        {
                            MoveToPosTriggerTask.Add(m_TaskList[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当前地图是否有需要移动至某个坐标范围内触发完成的任务
        /// </summary>
        public bool CurrentMapIsHaveMoveToPositionTask()
        {
            if (MoveToPosTriggerTask != null && MoveToPosTriggerTask.Count > 0)
            {
                for (int i = 0; i < MoveToPosTriggerTask.Count; ++i)
                {
                    // Only the target map is compared; the position check is done in
                    // IsTriggerMoveToPositionTask.
                    if (MoveToPosTriggerTask[i].TaskVO.TargetMapCode1 == Global.Data.roleData.MapCode)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 玩家新到达坐标满足任务要求(按照差的长度的平方根(优化))
        /// </summary>
        /// <param name="newCoordinate"></param>
        /// <returns></returns>
        public bool IsTriggerMoveToPositionTask(Point newCoordinate, out TaskVO taskVO)
        {
            // Returns the first trigger task on the current map whose circle of radius TargetR
            // around TargetCoord1 contains the new point, and outputs its config. Otherwise taskVO
            // stays null.
            taskVO = null;

            if (MoveToPosTriggerTask != null && MoveToPosTriggerTask.Count > 0)
            {
                for (int i = 0; i < MoveToPosTriggerTask.Count; ++i)
                {
                    TaskVO tempTaskVO = MoveToPosTriggerTask[i].TaskVO;

                    if (tempTaskVO.TargetMapCode1 != Global.Data.roleData.MapCode)
                    {
                        continue;
                    }

                    // Checked in list order, so when trigger circles overlap the earlier task
                    // wins.
                    if (MovingUtils.InCircle(newCoordinate, tempTaskVO.TargetCoord1, tempTaskVO.TargetR))
                    {
                        taskVO = tempTaskVO;
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 继续执行点击
        /// </summary>
        /// <param name="isForce">false 会判断自动传送开关状态</param>
        public void ContinueRunMainTask(bool isForce = true)
        {
            // Acts only on the first Main-class task. It sets the auto controller and CurrDoTask
            // so later continue calls resume the same task.
            if (m_TaskList != null && m_TaskList.Count > 0)
            {
                for (int i = 0; i < m_TaskList.Count; ++i)
                {
                    BaseTask baseTask = m_TaskList[i];
                    if (baseTask.TaskClass == (int)TaskClasses.Main)
                    {
                        // With isForce false, the task runs only if AutoAll allows auto-run for
                        // it.
                        if (isForce || AutoAll.IsAuto(baseTask.TaskVO.ID, baseTask.TaskVO.IsAutoRun))
                        {
                            GameInstance.Game.PlayZone.PlayerAutoController.Active = true;
                            GameInstance.LocalData.CurrDoTask = TaskClasses.Main;
                            GameInstance.LocalData.CurrDoTaskId = baseTask.TaskId;
                            baseTask.DoTask();
                        }
                        // Returns after the first Main task either way, so a main task that is not
                        // auto-run stops the search.
                        return;
                    }
                }
            }
        }

        public void ContinueRunLastClickTask(bool noFoundIsRunType = false)
        {
            // Does nothing after a click path that set CurrDoTask to None, as the UI-opening
            // checks do, or when no task id was recorded.
            if (GameInstance.LocalData.CurrDoTask == TaskClasses.None)
                return;

            if (GameInstance.LocalData.CurrDoTaskId <= 0)
                return;

            // The class is captured up front so the fallback can look up and restore the same
            // class.
            int taskClass = (int)GameInstance.LocalData.CurrDoTask;

            if (m_TaskList != null && m_TaskList.Count > 0)
            {
                for (int i = 0; i < m_TaskList.Count; ++i)
                {
                    BaseTask baseTask = m_TaskList[i];

                    if (baseTask.TaskId
                       == GameInstance.LocalData.CurrDoTaskId)
                    {
                        GameInstance.Game.PlayZone.PlayerAutoController.Active = true;
                        GameInstance.LocalData.CurrDoTask = (TaskClasses)taskClass;
                        GameInstance.LocalData.CurrDoTaskId = baseTask.TaskId;
                        baseTask.DoTask();
                        return;
                    }
                }

                // Fallback when the exact id is gone, for example replaced by a later step: the
                // first task of the same class is run instead.
                if (noFoundIsRunType)
                {
                    for (int i = 0; i < m_TaskList.Count; ++i)
                    {
                        BaseTask baseTask = m_TaskList[i];

                        if (baseTask.TaskClass == (int)GameInstance.LocalData.CurrDoTask)
                        {
                            GameInstance.Game.PlayZone.PlayerAutoController.Active = true;
                            GameInstance.LocalData.CurrDoTask = (TaskClasses)taskClass;
                            GameInstance.LocalData.CurrDoTaskId = baseTask.TaskId;
                            baseTask.DoTask();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 继续执行声望任务
        /// </summary>
        public bool ContinueRunDailyShengWangTask()
        {
            // Runs the first prestige task and returns true, or returns false when there is none.
            if (m_TaskList != null && m_TaskList.Count > 0)
            {
                for (int i = 0; i < m_TaskList.Count; ++i)
                {
                    BaseTask baseTask = m_TaskList[i];
                    if (baseTask.TaskClass == (int)TaskClasses.DailyShengWangTask)
                    {
                        GameInstance.Game.PlayZone.PlayerAutoController.Active = true;
                        GameInstance.LocalData.CurrDoTask = TaskClasses.DailyShengWangTask;
                        GameInstance.LocalData.CurrDoTaskId = baseTask.TaskId;
                        // This flag lets UpdateWaitShowTask auto-run later prestige tasks as they
                        // are revealed.
                        Instance.CurrentIsAutoRunShengWangTask = true;
                        baseTask.DoTask();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the class does not fit the current show mode. A task that is not a sub
        /// task is also refreshed, sorted, flagged for its seconds display and announced with the
        /// AddTask event. A sub task only rebuilds the move-trigger list and raises no event.
        /// </summary>
        public BaseTask AddTask(TaskClasses _taskClass, int _taskId, bool isSubTask = false)
        {
            // In instance mode, only copy classes are accepted, plus sub tasks whose parent is a
            // copy class.
            if (showTaskType == TaskShowType.FuBen)
            {
                if (!(_taskClass == TaskClasses.CopyBranchLineTask || _taskClass == TaskClasses.CopyMainTask))
                {
                    TaskVO subTaskVO = FlatBufferVO<TaskVO>.Instance.GetData(_taskId);

                    if (subTaskVO != null && subTaskVO.IsSubTask())
                    {
                        TaskVO parentTaskVO = FlatBufferVO<TaskVO>.Instance.GetData(subTaskVO.GetParentTaskId());

                        if (parentTaskVO != null
                            && (parentTaskVO.TaskClass == (int)TaskClasses.CopyBranchLineTask
                            || parentTaskVO.TaskClass == (int)TaskClasses.CopyMainTask))
                        {
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {

                // In common mode, copy classes are rejected.
                if (_taskClass == TaskClasses.CopyBranchLineTask || _taskClass == TaskClasses.CopyMainTask)
                {
                    return null;
                }
            }
            Debug.LogError("AddTask : " + _taskClass + " | " + _taskId);

            BaseTask newTask = _AddTask(_taskClass, _taskId);

            // Only tasks that are not sub tasks are sorted and announced.
            if (!isSubTask)
            {
                _RefreshTask(_taskId, 0);
                SortTask();
                updateMoveToPositionTaskList();

                // The seconds flag is set only outside instance mode: off for main tasks, on for
                // every other class.
                if (newTask != null && !IsShowFuBenTask())
                {
                    if (_taskClass == TaskClasses.Main)
                    {
                        newTask.IsShowSeconds = false;
                    }
                    else
                    {
                        newTask.IsShowSeconds = true;
                    }
                }

                // OnAddTask listens for this event and may queue a branch-line task until it is
                // allowed to show.
                UIEventCenter.Instance.Execute(EventType.AddTask, _taskId);
            }
            else
            {
                updateMoveToPositionTaskList();
            }
            return newTask;
        }

        /// <summary>
        /// Creates the class bucket when missing. If the bucket exists, any task with the same id
        /// is removed first, so adding again replaces it. The new task is appended to m_TaskList
        /// unsorted, and null is returned when the class has no mapped type.
        /// </summary>
        public BaseTask _AddTask(TaskClasses _taskClass, int _taskId)
        {
            if (m_Task == null)
                m_Task = new Dictionary<TaskClasses, Dictionary<int, BaseTask>>();

            Dictionary<int, BaseTask> tempMap;
            m_Task.TryGetValue(_taskClass, out tempMap);
            if (tempMap == null)
            {
                tempMap = new Dictionary<int, BaseTask>();
                m_Task[_taskClass] = tempMap;
            }
            else
            {
                // Passes isSort false, because the caller sorts after adding.
                _RemoveTask(_taskClass, _taskId, false);
            }

            BaseTask task;
            tempMap.TryGetValue(_taskId, out task);
            if (task == null)
            {
                // Reflection loads by the type's full name from the executing assembly, so mapped
                // task types must live in this assembly.
                Assembly asm = Assembly.GetExecutingAssembly();
                if (asm != null)
                {
                    Type tp;
                    taskClass2ClassName.TryGetValue(_taskClass, out tp);
                    if (tp != null)
                    {
                        task = asm.CreateInstance(tp.ToString()) as BaseTask;
                        task.Init(_taskId);

                        // For classes that may show only once on the main UI, earlier list entries
                        // of the same class are dropped from m_TaskList; the class bucket keeps
                        // its earlier ids.
                        if (MainUIOnlyOneTaskClasses.ContainsKey(_taskClass) && tempMap.Count > 0)  //主界面只能存在一个的任务，且任务已经存在，直接跳过，不需要重复添加
                        {
                            // 修复任务现在第1580处卡住，经常此时任务栏中不显示主线任务
                            for (int i = m_TaskList.Count - 1; i >= 0; --i)
                            {
                                if (m_TaskList[i].TaskClass == (int)_taskClass) // 主界面显示唯一的，先删掉之前的旧的
                                {
                                    Debug.LogError("补救_taskClass:" + _taskClass + " 删除之前tasdid:" + m_TaskList[i].TaskId);
                                    m_TaskList.RemoveAt(i);
                                }

                            }

                            Debug.LogError("---【经常】【任务】任务做到1580时，经常此时任务栏中不显示主线任务");
                        }

                        // The task enters both indexes only after its Init call.
                        m_TaskList.Add(task);
                        tempMap[_taskId] = task;
                    }
                }
            }
            return task;
        }

        /// <summary>
        /// A sub task is never removed from the indexes here; only the move-trigger list is
        /// rebuilt. Other tasks are removed, the list is sorted, triggers are rebuilt and the
        /// RemoveTask event fires.
        /// </summary>
        public void RemoveTask(TaskClasses _taskClass, int _taskId, bool isSubTask = false)
        {
            if (isSubTask)
            {
                updateMoveToPositionTaskList();
                return;
            }
            _RemoveTask(_taskClass, _taskId);
            updateMoveToPositionTaskList();
            UIEventCenter.Instance.Execute(EventType.RemoveTask, _taskId);
        }

        /// <summary>
        /// Removes one task from both indexes and, when isSort is true, sorts again. Missing
        /// classes or ids do nothing.
        /// </summary>
        public void _RemoveTask(TaskClasses _taskClass, int _taskId, bool isSort = true)
        {
            if (m_Task != null && m_Task.ContainsKey(_taskClass) && m_Task[_taskClass] != null)
            {
                // Prestige tasks are removed as a whole class regardless of _taskId, and Clear is
                // not called on them.
                if (_taskClass == TaskClasses.DailyShengWangTask)
                {
                    foreach (var item in m_Task[_taskClass])
                    {
                        m_TaskList.Remove(item.Value);
                    }
                    m_Task[_taskClass].Clear();

                    if (isSort)
                    {
                        SortTask();
                    }
                    return;
                }

                // Clear is called on the task before it is unlinked from both indexes.
                if (m_Task[_taskClass].ContainsKey(_taskId))
                {
                    BaseTask baseTask = m_Task[_taskClass][_taskId];
                    if (baseTask != null)
                    {
                        baseTask.Clear();
                    }

                    m_TaskList.Remove(baseTask);

                    m_Task[_taskClass].Remove(_taskId);

                    if (isSort)
                    {
                        SortTask();
                    }
                }
            }
        }

        /// <summary>
        /// With -1, returns whichever task the class bucket enumerates first. That is a
        /// well-defined choice only for classes that hold a single task, such as Main.
        /// </summary>
        public BaseTask GetTask(TaskClasses _taskClass, int _taskId = -1)
        {
            if (m_Task == null) return null;

            Dictionary<int, BaseTask> tempMap;
            m_Task.TryGetValue(_taskClass, out tempMap);

            if (tempMap == null) return null;

            // Dictionary enumeration order is not specified, so -1 should be used only when at
            // most one task of the class exists.
            if (_taskId == -1)
            {
                foreach (var item in tempMap)
                {
                    return item.Value;
                }
                return null;
            }
            BaseTask ret;
            tempMap.TryGetValue(_taskId, out ret);
            return ret;
        }
        public void SortYiTiaoLongTask()
        {
        }
        /// <summary>
        /// An empty list is left as it is.
        /// </summary>
        public void SortTask()
        {
            if (m_TaskList != null && m_TaskList.Count > 0)
                m_TaskList.Sort(SortTaskMethod);
        }
        /// <summary>
        /// 排序规则, 优先级是【置顶】>【新近添加】
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int SortTaskMethod(BaseTask a, BaseTask b)
        {
            // Order: tasks of different classes follow a fixed class ladder first; then tasks
            // flagged ToppingTask come first; then the latest of add or finish time, newest first;
            // ties go to the smaller id. Example: A added 100 with finish 0 gives 100, B added 50
            // finished 120 gives 120, so B comes before A.
            TaskClasses cla = (TaskClasses)a.TaskClass;
            TaskClasses clb = (TaskClasses)b.TaskClass;
            bool ha = a.TaskVO != null && a.TaskVO.ToppingTask == 1;
            bool hb = b.TaskVO != null && b.TaskVO.ToppingTask == 1;


            // Class ladder: Main, then ClearPKPoint, EmpirePatrol, WolfSoulTask, BackFlow, then
            // prestige tasks, which rank only while their daily progress is positive.
            if (cla != clb)
            {
                if (clb == TaskClasses.Main)
                {
                    return 1;
                }
                if (cla == TaskClasses.Main)
                {
                    return -1;
                }

                if (clb == TaskClasses.ClearPKPoint)
                {
                    return 1;
                }
                if (cla == TaskClasses.ClearPKPoint)
                {
                    return -1;
                }

                if (clb == TaskClasses.EmpirePatrol)
                {
                    return 1;
                }
                if (cla == TaskClasses.EmpirePatrol)
                {
                    return -1;
                }

                if (clb == TaskClasses.WolfSoulTask)
                {
                    return 1;
                }
                if (cla == TaskClasses.WolfSoulTask)
                {
                    return -1;
                }

                if (clb == TaskClasses.BackFlow)
                {
                    return 1;
                }
                if (cla == TaskClasses.BackFlow)
                {
                    return -1;
                }



                // Without prestige progress, prestige tasks get no class rank and fall through to
                // the later rules.
                DailyPrestigeData dailyData = Global.Data.roleData.dailyPrestigeData;
                if (dailyData != null && dailyData.taskprogress > 0)
                {
                    if (clb == TaskClasses.DailyShengWangTask)
                    {
                        return 1;
                    }
                    if (cla == TaskClasses.DailyShengWangTask)
                    {
                        return -1;
                    }
                }

            }
            else
            {
                // Within Main or BackFlow, and within prestige tasks with progress or patrol tasks
                // with times left, entries count as equal and their relative order is left to the
                // sort.
                if (cla == TaskClasses.Main || cla == TaskClasses.BackFlow)
                {
                    return 0;
                }

                DailyPrestigeData dailyData = Global.Data.roleData.dailyPrestigeData;
                if (dailyData != null && dailyData.taskprogress > 0)
                {
                    if (cla == TaskClasses.DailyShengWangTask)
                    {
                        return 0;
                    }
                }

                EmpirePatrolData Data = Global.Data.roleData.empirePatrolData;
                if (Data != null && Data.EmpirePatrolTimes > 0)
                {
                    if (cla == TaskClasses.EmpirePatrol)
                    {
                        return 0;
                    }
                }
            }
            // Reached when the class rules did not decide; a topped task comes before one that is
            // not topped.
            if (ha != hb)
            {
                if (hb)
                {
                    return 1;
                }
                if (ha)
                {
                    return -1;
                }
            }

            TaskData tempTaskDataA = LeaderTaskDataHelper.GetTaskDataByID(a.TaskId);
            TaskData tempTaskDataB = LeaderTaskDataHelper.GetTaskDataByID(b.TaskId);

            if (tempTaskDataA != null && tempTaskDataB != null)
            {
                // Example of a tie: both tasks with latest time 200 and ids 7 and 3 give 7 - 3 =
                // 4, so id 3 comes first.
                long taskALastTimeValue = Math.Max(tempTaskDataA.AddDateTime, tempTaskDataA.FinishDateTime);
                long taskBLastTimeValue = Math.Max(tempTaskDataB.AddDateTime, tempTaskDataB.FinishDateTime);
                if (taskALastTimeValue > taskBLastTimeValue)
                {
                    return -1;
                }
                else if (taskALastTimeValue < taskBLastTimeValue)
                {
                    return 1;
                }
                else if (taskALastTimeValue == taskBLastTimeValue)
                {
                    // 如果两个任务的添加时间或者完成时间相同，那么取小的
                    return a.TaskId - b.TaskId;
                }
            }

            return 0;
        }

        /// <summary>
        /// 刷新任务 一律走这个方法
        /// </summary>
        /// <param name="newTaskID"></param>
        /// <param name="triggerType">Task_TriggerType</param>
        /// <param name="refreshUiType">Task_Task</param>
        public void RefreshTask(int newTaskID, int triggerType = -1, int refreshUiType = -1)
        {
            // Updates the task, then fires RefreshTask for the id the UI shows. A sub task maps to
            // its parent id, and a YiTiaoLong sub task maps to the current YiTiaoLong parent task,
            // which takes precedence over the parent id.
            _RefreshTask(newTaskID, triggerType);

            int eventTaskID = newTaskID;
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(newTaskID);
            // Sub tasks have no display entry of their own, so their parent's entry is refreshed.
            if (vo != null && vo.IsSubTask())
            {
                eventTaskID = vo.ParentTaskId;
            }

            //一条龙子任务
            if (vo != null && vo.IsYiTiaoLongSubTask())
            {
                // GetTask with -1 takes any YiTiaoLong parent; one is expected.
                BaseTask parentTask = TaskModule.Instance.GetTask(TaskClasses.YiTiaoLongTask, -1);
                if (parentTask != null)
                {
                    eventTaskID = parentTask.TaskId;
                }
            }

            // refreshUiType is passed through so listeners can choose how much to redraw.
            UIEventCenter.Instance.Execute(EventType.RefreshTask, eventTaskID, refreshUiType);
        }

        /// <summary>
        /// 刷新活动任务
        /// </summary>
        public void RefreshActivityTask(ActivityId inActivityId)
        {
            // Refreshes branch-line tasks of the ACTIVITY_NEED_COMPLETE_TIME target type whose
            // Parameters parse to the given activity id; no branch-line bucket means no work.
            Dictionary<int, BaseTask> tempMap;
            m_Task.TryGetValue(TaskClasses.BranchLine, out tempMap);

            if (tempMap == null)
            {
                return;
            }

            foreach (var item in tempMap)
            {
                BaseTask baseTask = item.Value;
                if (baseTask == null || baseTask.TaskVO == null)
                {
                    continue;
                }

                if (baseTask.TaskVO.TargetType1 != (int)TaskTargetTypes.ACTIVITY_NEED_COMPLETE_TIME)
                {
                    continue;
                }

                // Unparsable Parameters become 0, which does not match a real activity id.
                int activityIdParm = LibExt.SafeToInt32(baseTask.TaskVO.Parameters, 0);
                if (activityIdParm != (int)inActivityId)
                {
                    continue;
                }

                RefreshTask(baseTask.TaskVO.ID);
            }
        }

        /// <summary>
        /// Ids of 0 or below do nothing. An unconfigured id is logged. Only an existing task object
        /// is updated; nothing is created here.
        /// </summary>
        public void _RefreshTask(int newTaskID = -1, int triggerType = -1)
        {
            if (newTaskID > 0)
            {
                TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(newTaskID);
                if (vo == null)
                {
                    Debug.LogError("任务ID未配置 " + newTaskID);
                }
                else
                {
                    BaseTask task = GetTask((TaskClasses)vo.TaskClass, vo.ID);
                    if (task != null)
                    {
                        task.UpdateData(triggerType);
                    }
                }
            }
        }

        /// <summary>
        /// After a completion: in instance mode, adds the next copy main task only when a copy main
        /// chain exists; otherwise adds the next main task. Then it sorts, rebuilds triggers if
        /// something was added, applies any camera yaw set in config, clears CurDoingTaskID and
        /// fires CompleteTask.
        /// </summary>
        public void CompleteTask(int _taskID, int _triggerType)
        {
            bool isAddTask = false;

            // TryAddMainTask already returns false in instance mode; this branch picks the copy
            // chain instead.
            if (IsShowFuBenTask())
            {
                if (IsFuBenMainTask())
                {
                    isAddTask = TryAddCopyMainTask(false);
                }
            }
            else
            {
                isAddTask = TryAddMainTask(false);
            }

            SortTask();

            if (isAddTask)
            {
                updateMoveToPositionTaskList();
            }

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(_taskID);
            // A camera yaw from config is applied only on instance maps.
            if (taskVO != null && taskVO.ChangeCam > 0)
            {
                if (SettingMapVO.IsFuBenMap(-1))
                {
                    CameraManager.Instance.SpecialYaw = taskVO.ChangeCam;
                }
            }
            // Cleared only when the completed id is the one shown as running.
            if(_taskID == Instance.CurDoingTaskID)
                Instance.CurDoingTaskID = 0;
            UIEventCenter.Instance.Execute(EventType.CompleteTask, _taskID);
        }

        /// <summary>
        /// Does nothing in instance mode or when a main task exists. When every main task is
        /// finished, a placeholder with id -100 is added; otherwise the next configured main task
        /// is added. Returns whether a task was added.
        /// </summary>
        public bool TryAddMainTask(bool isSort = true)
        {
            if (showTaskType == TaskShowType.FuBen)
            {
                return false;
            }

            BaseTask task = GetTask(TaskClasses.Main);
            if (task != null)
            {
                return false;
            }

            MainTask newTask = null;

            // The -100 placeholder keeps a main task entry in the list after the chain ends.
            if (TaskVOLogic.IsFinishAllMainTask())
            {
                newTask = _AddTask(TaskClasses.Main, -100) as MainTask;
            }
            else
            {
                TaskVO vo = TaskVOLogic.FindNextTask(TaskClasses.Main);
                if (vo != null)
                {
                    newTask = _AddTask(TaskClasses.Main, vo.ID) as MainTask;
                }
            }

            if (newTask != null)
            {
                newTask.UpdateData();
                if (isSort)
                {
                    SortTask();
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Instance-mode version, skipped in the ShiJieZhiZhu map mode. Unlike main tasks, nothing
        /// is added once every copy main task is finished.
        /// </summary>
        public bool TryAddCopyMainTask(bool isSort = true)
        {
            if (showTaskType != TaskShowType.FuBen)
            {
                return false;
            }

            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShiJieZhiZhu)
            {
                return false;
            }

            BaseTask task = GetTask(TaskClasses.CopyMainTask);
            if (task != null)
            {
                return false;
            }

            CopyMainTask newTask = null;
            // No placeholder is used for a finished copy chain.
            if (TaskVOLogic.IsFinishAllCopyMainTask())
            {
            }
            else
            {
                TaskVO vo = TaskVOLogic.FindNextTask(TaskClasses.CopyMainTask);
                if (vo != null)
                {
                    newTask = _AddTask(TaskClasses.CopyMainTask, vo.ID) as CopyMainTask;
                }
            }

            if (newTask != null)
            {
                newTask.UpdateData();
                if (isSort)
                {
                    SortTask();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Non-positive NPC role ids return false. The role id minus a fixed offset gives the
        /// config NPC id used for the copy branch-line check, and the submit UI opens only when
        /// isOpenSubmitUI is true.
        /// </summary>
        public bool CheckNPCIsSubmitToNPCTask(int taskId, long npcRoleID, bool isOpenSubmitUI = true)
        {
            if (npcRoleID <= 0)
                return false;

            // CompSubmitToNPCTask adds the same offset back before sending.
            int newNpcRoleID = (int)(npcRoleID - 2130706432L);

            bool isBool = LeaderTaskDataHelper.JudeNPCIsSubmitToNPCTask((int)TaskClasses.CopyBranchLineTask, newNpcRoleID, taskId);

            if (isBool)
            {
                if (isOpenSubmitUI)
                {
                    EraHotfixGameInterface.OpenSubmitToNPCUIView(taskId);
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// Needs both the server task data and the config. The destination NPC comes from Super,
        /// and its id is offset the same way before the completion is sent.
        /// </summary>
        public void CompSubmitToNPCTask(int taskID)
        {
            TaskData td = LeaderTaskDataHelper.GetTaskDataByID(taskID);

            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskID);

            if (td != null && taskVo != null)
            {
                int mapCode = 0;
                int point = 0;
                int npcID = 0;

                // Only npcID is used afterwards; mapCode and point are filled in but not sent.
                Super.GetTaskDestNPCID(taskVo, ref mapCode, ref point, ref npcID);

                GameInstance.Game.SpriteCompleteTask(npcID + 2130706432L, taskID);
            }
        }

        /// <summary>
        /// With this set to true, the early returns in the weather methods never run.
        /// </summary>
        public const bool IS_ENABLE_TASK_WEATHER = true;
        /// <summary>
        /// True while a weather block applied by UpdateWeatherByTask is in effect; reset on
        /// back-to-login.
        /// </summary>
        public bool IsSetWeatherByTask = false;
        /// <summary>
        /// No completed main task sets the first task id. Otherwise the next configured main task
        /// is used, or 0 when none is left.
        /// </summary>
        public static void UpdateRoleMainTaskId()
        {
            int compId = Global.Data.roleData.CompletedMainTaskID;

            if (compId <= 0)
            {
                //没有完成一个引导任务
                Global.Data.roleData.CurrentMainTaskID = TaskVOLogic.FirstTaskID;
            }
            else
            {
                TaskVO vo = TaskVOLogic.FindNextTask(TaskClasses.Main);

                if (vo != null)
                {
                    Global.Data.roleData.CurrentMainTaskID = vo.ID;
                }
                else
                {
                    Global.Data.roleData.CurrentMainTaskID = 0;
                }
            }
        }

        /// <summary>
        /// Among active tasks whose rank config has weather for the current map, the one with the
        /// lowest sortId wins. A Period or Weather of -1 takes the server's value when server
        /// settings exist. Outputs the winning rank's ID, or 0 and null when nothing applies.
        /// </summary>
        public static EnvSettingVO GetCurrentSceneTaskWeather(out int taskId)
        {
            taskId = 0;

            if (!IS_ENABLE_TASK_WEATHER) return null;

            List<TaskData> list = Global.Data.roleData.TaskDataList;

            if (list == null || list.Count <= 0)
            {
                DebugLog("当前场景的 无任务天气");
                return null;
            }

            TaskRankVO taskRankVO = null;

            int mapCode = Global.Data.roleData.MapCode;

            for (int i = 0; i < list.Count; i++)
            {
                int cur_taskId = list[i].TaskID;

                TaskRankVO vo = TaskRankVO.GeTaskRankVOByTaskId(cur_taskId);

                if (vo == null)
                {
                    continue;
                }


                if (!vo.IsHaveWeather(mapCode))
                {
                    continue;
                }

                // Example: ranks with sortId 3 and 1 both apply, so sortId 1 wins; the first one
                // seen wins ties.
                if (taskRankVO == null || vo.sortId < taskRankVO.sortId)
                {
                    taskRankVO = vo;
                }
            }

            if (taskRankVO == null)
            {
                DebugLog("当前场景的 无任务天气");
                return null;
            }

            taskId = taskRankVO.ID;

            DebugLog("0当前场景的 有任务天气 任务ID:" + taskRankVO.ID);

            EnvSettingVO serverEnv = ConfigVO<EnvSettingVO>.Instance.GetData(GameInstance.LocalData.ServerWeatherID);

            int periodId = taskRankVO.Period;

            int weatherId = taskRankVO.Weather;

            // Example: Period -1, Weather 4 and server period 2 look up map, period 2, weather 4.
            if (periodId != -1 && weatherId != -1)
            {
                DebugLog("1使用策划配置的昼夜和天气");
            }

            // Without server settings a -1 is passed on unchanged to GetEnvSettingVo.
            if (periodId == -1 && serverEnv != null)
            {
                periodId = (int)serverEnv.Period;
                DebugLog("1使用服务器的昼夜 periodId:" + periodId);
            }

            if (weatherId == -1 && serverEnv != null)
            {
                weatherId = (int)serverEnv.WeatherID;
                DebugLog("1使用服务器的天气 weatherId:" + weatherId);
            }

            // The result may be null, and the caller then applies no task weather.
            EnvSettingVO resVo = EnvSettingVO.GetEnvSettingVo(mapCode, periodId, weatherId);

            if (resVo != null)
            {
                DebugLog("2 任务锁定WeatherSchemeDataConfig.ID:" + resVo.ID + " 服务器的WeatherSchemeDataConfig.ID:" + (serverEnv != null ? serverEnv.ID : 0));
            }

            return resVo;
        }

        /// <summary>
        /// Restores the server weather first when a task weather block was applied, then applies
        /// the newly chosen one with its configured fade time, so the flag always matches the last
        /// call. The arguments are not read.
        /// </summary>
        public static void UpdateWeatherByTask(int _taskId, bool _isAdd)
        {
            if (!IS_ENABLE_TASK_WEATHER)
            {
                return;
            }

            DebugLog("-------任务变化时调用--开始--");

            // The restore runs before the new choice is made, so if no task weather applies any
            // more, the server weather stays.
            if (Instance.IsSetWeatherByTask)
            {
                Instance.IsSetWeatherByTask = false;
                DebugLog("-----ChangeWeatherByID------使用服务器 天气ID:" + GameInstance.LocalData.ServerWeatherID);
                EnvironmentMgr.RestoreWeatherBlock();
            }

            int taskId = 0;
            // taskId from here picks the fade time for the new block.
            EnvSettingVO wService = GetCurrentSceneTaskWeather(out taskId);

            if (wService != null)
            {
                Instance.IsSetWeatherByTask = true;
                DebugLog("-------ChangeWeatherByID---使用任务天气 天气ID:" + wService.ID);
                EnvironmentMgr.BlockWeatherWithID(wService.ID, TaskRankVO.GeTaskRankFadeTimeByTaskId(taskId));
            }

            DebugLog("-------任务变化时调用--结束--");
        }

        /// <summary>
        /// Empty body, so every DebugLog call in this module produces no output.
        /// </summary>
        public static void DebugLog(string str)
        {
        }

        /// <summary>
        /// Returns false when the same id is already pending, which lets callers skip sending a
        /// duplicate request. Any new id replaces the pending one.
        /// </summary>
        public bool SetReqID(int Id)
        {
            if (Id != CurrentSendTaskId)
            {
                CurrentSendTaskId = Id;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Clears the pending id only when the response matches it, so a late reply for an older
        /// request leaves a newer pending id alone.
        /// </summary>
        public void SetResID(int Id)
        {
            if (Id == CurrentSendTaskId)
            {
                CurrentSendTaskId = -1;
            }
        }

        public List<int> needShowGuideArrowTaskIds;
        public List<int> DoNotneedShowGuideArrowTaskIds;

        /// <summary>
        /// Loaded once from First_Task_Guide. OnResetData sets it to null so it loads again; a
        /// missing config gives an empty list.
        /// </summary>
        public List<int> GetNeedShowGuideArrowTaskIds()
        {
            if (needShowGuideArrowTaskIds == null)
            {
                needShowGuideArrowTaskIds = new List<int>();
                var arradd = UnifiedConfig.SpecialPara.GetIntArrData("First_Task_Guide");

                if (arradd != null)
                {
                    for (int i = 0; i < arradd.Length; i++)
                    {
                        needShowGuideArrowTaskIds.Add(arradd[i]);
                    }
                }
            }
            return needShowGuideArrowTaskIds;
        }

        /// <summary>
        /// Loaded once from First_Task_Touch; a missing config gives an empty list.
        /// </summary>
        public List<int> GetDoNotNeedShowGuideArrowTaskIds()
        {
            if (DoNotneedShowGuideArrowTaskIds == null)
            {
                DoNotneedShowGuideArrowTaskIds = new List<int>();

                var arradd = UnifiedConfig.SpecialPara.GetIntArrData("First_Task_Touch");

                if (arradd != null)
                {
                    for (int i = 0; i < arradd.Length; i++)
                    {
                        DoNotneedShowGuideArrowTaskIds.Add(arradd[i]);
                    }
                }
            }
            return DoNotneedShowGuideArrowTaskIds;
        }

        /// <summary>
        /// An empty or missing list means no task shows the guide arrow.
        /// </summary>
        public bool IsNeedShowGuideArrow(int taskId)
        {
            var arr = GetNeedShowGuideArrowTaskIds();
            if (arr == null || !(arr.Count > 0))
            {
                return false;
            }
            return arr.Contains(taskId);
        }

        /// <summary>
        /// An empty or missing list means every task may use the automatic guide arrow.
        /// </summary>
        public bool DoNotNeedAutoGuideArrow(int taskID)
        {
            var arr = GetDoNotNeedShowGuideArrowTaskIds();
            if (arr == null || !(arr.Count > 0))
            {
                return false;
            }

            return arr.Contains(taskID);
        }

        /// <summary>
        /// Set by ContinueRunDailyShengWangTask and cleared on reset or reconnect.
        /// UpdateWaitShowTask reads it to decide whether a newly revealed prestige task starts at
        /// once.
        /// </summary>
        public bool CurrentIsAutoRunShengWangTask
        {
            get { return isAutoShengWangTask; }
            set { isAutoShengWangTask = value; }
        }


        /// <summary>
        /// Shows at most one queued prestige task per frame. Every prestige entry in the role's
        /// task data is replaced by the new one, the task is added to the module and, if
        /// auto-running, started.
        /// </summary>
        public void UpdateWaitShowTask()
        {
            if (LeaderTaskDataHelper.WaitShowShengWangTaskDataIsEmpty())
            {
                return;
            }

            if (nextShowShengWangTask == null)
            {
                // Popped only when nothing is in progress, and the pop may still return null.
                nextShowShengWangTask = LeaderTaskDataHelper.PopWaitShowShengWangTaskData();
                if (nextShowShengWangTask == null)
                {
                    return;
                }
                //把其他的声望任务先弹出(巅峰声望和巅峰声望优化2 互斥)
                List<TaskData> data = Global.Data.roleData.TaskDataList;
                // All other prestige entries are taken out of the role data first, so only one
                // prestige task stays active.
                if (data.Count > 0)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(data[i].TaskID);
                        if (vo != null && vo.TaskClass == (int)TaskClasses.DailyShengWangTask)
                        {
                            // Stepping i back after RemoveAt checks the element that moved into
                            // the freed index.
                            data.RemoveAt(i);
                            i--;
                        }
                    }
                }

                TaskVO nextShowShengWangTaskVo = FlatBufferVO<TaskVO>.Instance.GetData(nextShowShengWangTask.TaskID);

                if (nextShowShengWangTaskVo == null)
                {
                    return;
                }

                TaskClasses taskClasses = (TaskClasses)nextShowShengWangTaskVo.TaskClass;

                // The role data gets the new entry before AddTask, because _RefreshTask and
                // sorting read task data.
                Global.Data.roleData.TaskDataList.Add(nextShowShengWangTask);
                // For the prestige class, _AddTask clears the whole class bucket, so the earlier
                // prestige task object is replaced.
                BaseTask newTask = TaskModule.Instance.AddTask(taskClasses, nextShowShengWangTaskVo.ID);

                //自动打手从新添加的任务开始走
                if (newTask != null)
                {
                    // Starts the new task only when the daily task UI state is not open and the
                    // player was already on this class or auto-running prestige tasks; completed
                    // tasks are not started.
                    if (!IsOpenDailyTaskUI() &&
                        (nextShowShengWangTaskVo.TaskClass == (int)GameInstance.LocalData.CurrDoTask ||
                         CurrentIsAutoRunShengWangTask))
                    {
                        if (!newTask.IsCompleted)
                        {
                            //关闭打怪函数
                            if (GameInstance.LocalData.AutoFightData.Fighting)
                            {
                                // An auto fight is cancelled first, and the new task starts in the
                                // cancel callback, so the two never overlap.
                                GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = true;
                                GameInstance.Game.GameScene.CancelAutoFight(() =>
                                {
                                    newTask.CodeRunDoTask();
                                });
                            }
                            else
                            {
                                newTask.CodeRunDoTask();
                            }
                        }
                    }
                }

                // Cleared only after a successful add, so the next frame can pop the next queued
                // entry.
                nextShowShengWangTask = null;
            }
        }

        #region 多人组队副本相关

        /// <summary>
        /// 组队副本任务逻辑处理
        /// </summary>
        /// <param name="taskId"> 任务Id </param>
        public static void RunTeamFuBenLogic(int taskId)
        {
            // For LEADER_ENTER_TEAM_FB targets, TargetNPC1 holds the instance id. With a team, the
            // team view opens and is given the instance's target type only when it differs from
            // the current one. Without a team, a message box offers the team platform or creating
            // a team with that target.
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskId);

            if (taskVo != null && taskVo.TargetType1 == (int)TaskTargetTypes.LEADER_ENTER_TEAM_FB)
            {
                // Reads the instance id from TargetNPC1, as CheckIsNeedOnlyLogic does for
                // IN_SIDE_FUBEN.
                int teamFuBenId = taskVo.TargetNPC1;

                FuBenVO fuBenVo = FuBenVO.GetFuBenVOById(teamFuBenId);

                if (fuBenVo != null)
                {
                    int teamTargetType = MapGameModeUtil.GetMapSceneTeamTargetType(fuBenVo.MapCode);

                    // The team target type comes from the instance's map code.
                    if (TeamHotfixGameInterface.IsHasTeam())
                    {
                        if (teamTargetType != TeamHotfixGameInterface.GetCurTeamTarget())
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.MyTeam, true, teamTargetType);
                        }
                        else
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.MyTeam, true);
                        }
                    }
                    else
                    {
                        // Both buttons close the box before acting, so the box never stays open
                        // behind the next window.
                        MessageBoxView.ShowMessageBox(Global.GetLang("TaskFubenTips"), Global.GetLang("STR_101243"),
                            (view) =>
                            {
                                view.CloseWindow();

                                UIViewManager.Instance.OpenWindow(UIViewID.TeamPlatformSrc, true, teamTargetType);

                            }, Global.GetLang("STR_101244"),
                            (view) =>
                            {
                                view.CloseWindow();

                                TeamHotfixGameInterface.RequestCreateTeam(-1, -1, teamTargetType, 0, true, true, true, true, 0);
                            }, true, -1, null, MessageBoxType.None);
                    }
                }
            }
            else
            {
                Debug.LogError("数据有问题");
            }
        }
        #endregion
        #region 疲劳度想关
        /// <summary>
        /// 【恶魔广场】
        /// </summary>
        public static void RunEMoGuangChangLogic(int taskId)
        {
            // For IN_SIDE_FUBEN targets, enters the instance only when its FuBenUse equals 7; the
            // log line runs whether or not the instance was entered.
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskId);

            if (taskVo != null && taskVo.TargetType1 == (int)TaskTargetTypes.IN_SIDE_FUBEN)
            {
                int teamFuBenId = taskVo.TargetNPC1;

                FuBenVO fuBenVo = FuBenVO.GetFuBenVOById(teamFuBenId);

                // Other FuBenUse values and missing instance config enter nothing.
                if (fuBenVo != null && fuBenVo.FuBenUse == 7)
                {
                    GameInstance.Game.SpriteEnterFuBen(teamFuBenId, true);
                }
                Debug.LogError($"[磨练之路]恶魔广场：taskId：{taskId}fuBenId:{teamFuBenId}");
            }
        }

        #endregion

        #region  支线任务事件

        /// <summary>
        /// Queues a newly added branch-line task that is flagged as receivable but not yet allowed
        /// to show. Event parameter 0 must be the task id as an int, or the cast fails.
        /// </summary>
        public void OnAddTask(EventObject obj)
        {
            DefaultEventObject defaultEventObject = obj as DefaultEventObject;

            int taskId = (int)defaultEventObject.Param[0];

            if (GetIsWaitShowBranchLineTask(taskId))
            {
                if (!this.listWaitShowBranchLineTask.Contains(taskId))
                {
                    this.listWaitShowBranchLineTask.Add(taskId);

                    // Resetting the stamp lets the next Update run the check without waiting the
                    // full 10 seconds.
                    this.showBranchLineTaskMillsec = 0;
                }
            }
        }

        /// <summary>
        /// Levelling up can satisfy the level gate, so the wait list is checked at once.
        /// </summary>
        public void OnLevelUp(EventObject obj)
        {
            if (CheckShowBranchLineTask())
            {
                UIEventCenter.Instance.Execute((int)EventType.RefreshTaskList);
            }
        }

        /// <summary>
        /// Runs at most every 10000 ms while the wait list is non-empty. RefreshTaskList fires only
        /// when an entry became showable.
        /// </summary>
        public void onTimerCheckBranchLineTask()
        {
            if (listWaitShowBranchLineTask == null || listWaitShowBranchLineTask.Count <= 0)
            {
                return;
            }

            // The stamp moves forward only when a check actually runs.
            if (Time.milliseconds - this.showBranchLineTaskMillsec < 10000)  // 10秒 检查一次
            {
                return;
            }

            this.showBranchLineTaskMillsec = Time.milliseconds;

            if (CheckShowBranchLineTask())
            {
                UIEventCenter.Instance.Execute((int)EventType.RefreshTaskList);
            }
        }
        /// <summary>
        /// Removes the first showable id and returns true. Example: with [a,b] both showable, this
        /// call removes a, and b waits for the next check.
        /// </summary>
        public bool CheckShowBranchLineTask()
        {
            if (listWaitShowBranchLineTask == null || listWaitShowBranchLineTask.Count <= 0)
            {
                return false;
            }

            for (int i = 0; i < listWaitShowBranchLineTask.Count; i++)
            {
                if (GetServerDayTaskIsCanShow(listWaitShowBranchLineTask[i]))
                {
                    // The method returns right after removing, so the loop never reads past the
                    // removed index.
                    this.listWaitShowBranchLineTask.RemoveAt(i);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 任务是否可领取
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static bool GetServerDayTaskIsCanShow(int taskId)
        {
            // Tasks not flagged IsReceive == 1, and classes other than BranchLine, always pass.
            // Flagged branch-line tasks need the server-day window and a level within MinLevel to
            // MaxLevel inclusive. Unknown ids fail.
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(taskId);

            if (vo == null)
                return false;

            bool isBranch_Line = vo.IsReceive == 1;

            if (!isBranch_Line)
            {
                return true;
            }

            if (!(vo.TaskClass == (int)TaskClasses.BranchLine))
            {
                return true;
            }

            int days_start, days_end;

            // days_start and days_end are filled in but not used by this check.
            if (!LeaderTaskDataHelper.GetTaskServerStartDayIsEnough(taskId, out days_start, out days_end))
            {
                return false;
            }

            int curLv = Global.Data.roleData.Level;

            // Example: MinLevel 30 and MaxLevel 50 pass at level 50 and fail at level 51.
            if (vo.MinLevel > curLv || curLv > vo.MaxLevel)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 每秒 扫描支线任务是否可提交
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static bool GetIsWaitShowBranchLineTask(int taskId)
        {
            // True only for flagged branch-line tasks that are not yet showable; this is the
            // opposite of GetServerDayTaskIsCanShow, limited to those tasks.
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(taskId);

            if (vo == null)
                return false;

            bool isBranch_Line = vo.IsReceive == 1;

            if (!isBranch_Line)
            {
                return false;
            }

            if (!(vo.TaskClass == (int)TaskClasses.BranchLine))
            {
                return false;
            }

            bool isCanShow = GetServerDayTaskIsCanShow(taskId);

            return !isCanShow;
        }

        // 无需自动战斗的任务Id (策划需求)
        public int noAutoFightTaskId = 0;

        /// <summary>
        /// Loaded lazily. A stored 0 means not loaded, so a config value of 0 is read again on
        /// every call. OnResetData sets it back to 0.
        /// </summary>
        public int GetNoAutoFightTaskId()
        {
            if (noAutoFightTaskId == 0)
            {
                noAutoFightTaskId = UnifiedConfig.SpecialPara.GetIntData("NoAutoFightTaskId");
            }

            return noAutoFightTaskId;
        }

        #endregion
        /// <summary>
        /// Returns true for any first-day guide task that needs a UI, whether or not a window was
        /// opened. Only the three era activity views open the must-do window, with OpenUIParams[1]
        /// and 1, and only when that system is open. Null, other classes and tasks without a UI
        /// return false.
        /// </summary>
        public static bool CheckIsNeedOpenFirstDayGuide(TaskVO taskVO, bool isFilter = false)
        {
            FirstDayGuideDelayUITime = 0;

            if (taskVO == null)
            {
                return false;
            }

            if (!(taskVO.TaskClass == (int)TaskClasses.FirstDayGuideTask))
            {
                return false;
            }

            if (!taskVO.IsNeedOpenUI())
            {
                return false;
            }

            // Needs at least two values: the view id and one extra parameter.
            int[] openUI = taskVO.OpenUIParams;

            int uiViewId = openUI[0];

            int extendParams1 = openUI[1];

            UIViewID viewId = (UIViewID)uiViewId;

            // A closed system opens nothing but still returns true.
            if (SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId(viewId), true, false, false))
            {
                bool needClose = false;
                switch (viewId)
                {
                    case UIViewID.EraActivity_MustDo:
                    case UIViewID.EraActivity_Challenge:
                    case UIViewID.EraActivity_ZQ:
                        needClose = true;
                        break;
                }

                // Records the guide task so that NotifyCloseOthersWindow can report it when other
                // windows close.
                if (needClose)
                {
                    DoingFirstDayGuideTask = taskVO.ID;
                    FirstDayGuideDelayUITime = 0f;
                    IsPlayingFirstDayGuide = true;

                    UIViewManager.Instance.OpenWindow(UIViewID.EraActivity_MustDo, true, extendParams1, 1);
                }
            }


            return true;
        }

        /// <summary>
        /// 点击任务单元。检查是否需要打断操作
        /// </summary>
        /// <param name="taskVO"></param>
        /// <param name="runType">0 是自动任务 1 是点击任务 2 是等级不满足任务</param>
        /// <returns></returns>
        public static bool CheckClickTaskItemIsInterrupt(TaskVO taskVO, int runType, out bool isNeedOpenUI)
        {
            // Decides whether a task click opens a UI or pathing instead of normal auto-running.
            // runType 2 first parses the level-limit guide: result 1 goes on using
            // LevelLimitOpenUIParams, 2 shows a hint and stops, anything else returns false. Other
            // run types need a task that opens a UI.
            isNeedOpenUI = false;
            if (taskVO == null)
            {
                return false;
            }

            // Only runType 2 switches to the level-limit parameters; 0 and 1 use OpenUIParams.
            bool isLevelNotEnough = runType == 2; // 等级不满足任务
            if (isLevelNotEnough)
            {
                int result;
                string guide = taskVO.ParselLevelLimitGuide(out result);
                if (result == 1)
                {
                }
                else if (result == 2)
                {
                    //提示主界面
                    Super.HintMainText(guide);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (!taskVO.IsNeedOpenUI())
            {
                return false;
            }

            // Layout: element 0 is the view id, and the remaining elements become extendParams.
            int[] openUI = taskVO.OpenUIParams;

            //任务等级不满足和普通任务 不使用一样的UI参数
            if (isLevelNotEnough)
            {
                // Must hold at least the view id, because element 0 is read next.
                openUI = taskVO.LevelLimitOpenUIParams;
            }

            int uiViewId = openUI[0];
            object[] extendParams = new object[0];
            if (openUI.Length > 1)
            {
                extendParams = new object[openUI.Length - 1];
                for (int i = 0; i < extendParams.Length; i++)
                {
                    extendParams[i] = openUI[i + 1];
                }
            }

            // View id -1 means walk to the NPC in element 1. The click is consumed even when that
            // NPC has no config.
            if (uiViewId == -1 && openUI.Length > 1)
            {
                int npcId = openUI[1];
                NPCInfoVO npcInfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcId);
                if (npcInfoVO != null)
                {
                    Super.AutoFindRoad(npcInfoVO.MapCode, 3, npcId, 1);
                }


                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskVO.ID;

                return true;
            }

            // View id -2 shows the item-source popup for the listed ids, then carries on into the
            // generic handling below.
            if (uiViewId == -2 && openUI.Length > 1)
            {
                int[] ids = new int[openUI.Length - 1];

                for (int i = 0; i < ids.Length; i++)
                {
                    ids[i] = openUI[i + 1];
                }

                if (ids != null && ids.Length != 0)
                {
                    Widget targetParent;

                    FunctionIconView.GetTaskShowGetWayWidget(out targetParent);
                    GoodsGetWayView.Show(ids, new Vector2(0.5f, 0.5f), targetParent, PositionType.Center, 0);
                }
            }

            // Shop tasks rebuild extendParams from Parameters as "tab,g0,g1,...", picking the
            // goods entry at Occupation + 1. Example: "30,1001,1002,1003" with Occupation 1 picks
            // index 2, so tab 30 and goods 1002. A list too short for the occupation gives goods
            // 0.
            if (taskVO.TargetType1 == (int)TaskTargetTypes.GO_SHOP)
            {
                if (!string.IsNullOrEmpty(taskVO.Parameters))
                {
                    string[] shopItemIds = taskVO.Parameters.Split(',');

                    if (shopItemIds != null && shopItemIds.Length != 0)
                    {
                        extendParams = new object[2];

                        int tab = Global.SafeConvertToInt32(shopItemIds[0]);

                        extendParams[0] = tab;

                        // Occupation + 1 skips the tab entry at index 0.
                        int occupation = Global.Data.roleData.Occupation + 1;

                        //shopItemIds  存在相应的职业，那么使用这个参数！
                        if (shopItemIds.Length > occupation)
                        {
                            int goodsId = Global.SafeConvertToInt32(shopItemIds[occupation]);

                            extendParams[1] = goodsId;
                        }
                        else
                        {
                            extendParams[1] = 0;
                        }
                    }
                }
            }

            UIViewID viewId = (UIViewID)uiViewId;

            // A closed system opens nothing, but the click is still consumed below.
            if (SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId(viewId), true, false, false))
            {
                if (viewId == UIViewID.Store)
                {
                    if (extendParams != null && extendParams.Length != 0)
                    {
                        // Shop type 600 also requires Global.IsHavingBangHui(); otherwise a hint
                        // is shown and nothing opens.
                        if ((int)extendParams[0] == 600)
                        {
                            if (!Global.IsHavingBangHui())
                            {
                                Super.HintMainText("TaskTips2");

                                return true;
                            }
                        }

                        if (extendParams.Length > 1)
                        {
                            int shopType = (int)extendParams[0];
                            int goodsId = (int)extendParams[1];

                            StoreGoodsItemIndexData StoreGoodsItemIndexData = new StoreGoodsItemIndexData();

                            StoreGoodsItemIndexData.targetShopType = shopType;
                            StoreGoodsItemIndexData.targetStoreSubTabIndex = 0;
                            StoreGoodsItemIndexData.targetGoodsId = goodsId;
                            // Shop types that are not multiples of 10 carry a sub-tab in the last
                            // digit. Example: 23 gives shop 20 with sub-tab index 2.
                            if (shopType % 10 != 0)
                            {
                                int subIndex = shopType % 10 - 1;
                                int shopIndex = shopType - shopType % 10;
                                StoreGoodsItemIndexData.targetShopType = shopIndex;
                                StoreGoodsItemIndexData.targetStoreSubTabIndex = subIndex;
                            }

                            UIViewManager.Instance.OpenWindow(viewId, true, StoreGoodsItemIndexData);
                        }
                        else
                        {
                            StoreShopIndexData StoreShopIndexData = new StoreShopIndexData();
                            StoreShopIndexData.targetShopType = (int)extendParams[0];
                            StoreShopIndexData.targetStoreSubTabIndex = 0;

                            UIViewManager.Instance.OpenWindow(viewId, true, StoreShopIndexData);
                        }
                    }
                    else
                    {
                        UIViewManager.Instance.OpenWindow(viewId, true);
                    }
                }
                else if (viewId == UIViewID.ZMJuanXian)
                {
                    Global.ShowUI(UIViewID.ZMJuanXian, false);
                }
                else if (viewId == UIViewID.ActivityTip)
                {
                    if (openUI.Length >= 2)
                    {
                        ActivityVO vo = ActivityVO.GeActivityVOById(openUI[1]);

                        UIViewManager.Instance.OpenWindow(UIViewID.ActivityTip, true, vo);
                    }
                    else
                    {
                        UIViewManager.Instance.OpenWindow(viewId, true, extendParams);
                    }
                }
                else if (viewId == UIViewID.ShiLi)
                {
                    if (openUI.Length == 3)
                    {
                        int influenceType = openUI[1];
                        int influenceCamp = openUI[2];

                        ShiLiHotfixGameInterface.OpenInfluenceUI(influenceType, influenceCamp);
                    }
                }
                else if (viewId == UIViewID.TradeBankMainUI)
                {
                    if (openUI.Length == 2)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.TradeBankMainUI, true, openUI[1]);
                    }
                    else
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.TradeBankMainUI, true);
                    }
                }
                else if (viewId == UIViewID.ArenaMain)
                {
                    if (ArenaMainModule.IsOpenArena())
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.ArenaMain, true);
                    }
                }
                else if (viewId == UIViewID.XSCBEntrance)
                {
                    if (ModuleManager.Instance.GetUILogic<XueSeChengBaoMoule>().IsInActivityOpenTime())
                        UIViewManager.Instance.OpenWindow(UIViewID.XSCBEntrance, true);
                    else Super.HintMainText("BloodCastle_Text11");
                }
                else if (viewId == UIViewID.ZuoQiMain)
                {
                    if (openUI.Length > 1)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true, false, openUI[1]);
                    }
                    else
                    {
                        Debug.LogError("打开ui 策划参数配置错误:" + taskVO.ID + " OpenUI长度太少");
                        UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true);
                    }
                }
                else
                {
                    UIViewManager.Instance.OpenWindow(viewId, true, extendParams);
                }
            }

            // Every path that gets here reports a UI click and sets CurrDoTask to None, so
            // ContinueRunLastClickTask will not resume the task automatically.
            isNeedOpenUI = true;

            GameInstance.LocalData.CurrDoTask = TaskClasses.None;
            GameInstance.LocalData.CurrDoTaskId = taskVO.ID;

            return true;
        }

        /// <summary>
        /// 检查特殊（但）逻辑处理
        /// </summary>
        /// <param name="taskVO"></param>
        /// <returns></returns>
        public static bool CheckIsNeedOnlyLogic(TaskVO taskVO)
        {
            // Handles particular task ids and target types with their own window or pathing. Each
            // handled case sets CurrDoTask to None and records the id, then returns true so the
            // caller skips its normal auto-run. Null or unmatched tasks return false.
            if (taskVO == null)
            {
                return false;
            }

            int targetType = taskVO.TargetType1;

            int taskId = taskVO.ID;

            // Compared against the id that KaLiMaModule supplies.
            if (taskId == KaLiMaModule.Instance.KaLiMaYinDaoTaskId())
            {
                UIViewManager.Instance.OpenWindow(UIViewID.KLM_YinDao, true);
                //kalima
                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (taskVO.IsJiFenTask())
            {
                UIViewManager.Instance.OpenWindow(UIViewID.Task_YinDaoUI, true, taskId);
                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.FIT_CONTINUOUS_LOGIN)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.MoXiMainView, true);
                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.DO_TRANSFER)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.TransferCareer, true);


                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.MOJI_NEED_JUANXIAN)
            {
                if (SystemOpen.IsGongNengOpend(SystemOpenID.EquipJuanXian, true, false, false))
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ShiLiJuanXian, true);
                }

                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.ACTIVATE_MOUNT)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true);

                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.BOSS_KILL_NUM)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.BossMenu, true);
                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.ACT_MAGIC_WING)
            {
                UIViewID viewId = UIViewID.WingStar;

                if (SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId(viewId), true, false, false))
                {
                    UIViewManager.Instance.OpenWindow(viewId, true);
                }

                GameInstance.LocalData.CurrDoTask = TaskClasses.None;

                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.LEADER_ENTER_TEAM_FB)
            {
                /* 跳转NPC同时，记录任务id */
                BaseTask.TrackingTaskId = taskVO.ID;

                int destnpcId = -1;
                int destmap = -1;
                int destnpcFollowPoint = -1;
                Super.GetTaskDestNPCID(taskVO, ref destmap, ref destnpcFollowPoint, ref destnpcId);
                Point npcPoint = ConfigMap.GetNPCPointByID(destmap, destnpcId);
                GameInstance.Game.GameScene.AutoFindRoad(destmap, (Point3D)npcPoint, new ToNpcPathModifier(destmap, destnpcId), ExtActionTypes.EXTACTION_ENTER_TEAM_FUBEN_LOGIC, 0, false);

                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.DO_YELLOW)
            {
                UIViewID viewId = UIViewID.TouXianMain;

                if (SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId(viewId), true, false, false))
                {
                    UIViewManager.Instance.OpenWindow(viewId, true);
                }

                GameInstance.LocalData.CurrDoTask = TaskClasses.None;

                GameInstance.LocalData.CurrDoTaskId = taskId;

                return true;
            }
            else if (targetType == (int)TaskTargetTypes.IN_SIDE_FUBEN)
            {
                // For this target type, TargetNPC1 holds the instance id.
                int fuBenId = taskVO.TargetNPC1;

                FuBenVO fuBenVo = FuBenVO.GetFuBenVOById(fuBenId);

                // Acts only when LibExt.SafeToInt32 of Parameters gives 1. Otherwise the click is
                // still consumed, but nothing opens.
                if (fuBenVo != null && LibExt.SafeToInt32(taskVO.Parameters, 0) == 1)
                {
                    // Branches run in order: FuBenUse 13 opens the window named by Parameters with
                    // 8 and its second value; a FubenGuide string opens its window; FuBenUse 1
                    // goes to the DestNPC or opens the personal instance; FuBenUse 7 walks to the
                    // task NPC; anything else shows a hint.
                    if (fuBenVo.FuBenUse == 13)
                    {
                        int[] arr = XElement.String2IntArray(taskVO.Parameters);
                        if (arr == null || arr.Length < 2)
                        {
                            Debug.LogError("策划配置的数据不合法 task.id:" + taskVO.ID + " Parameters:" + taskVO.Parameters);
                        }
                        else
                        {
                            UIViewManager.Instance.OpenWindow(arr[0], true, 8, arr[1]);
                        }
                    }
                    else if (!string.IsNullOrEmpty(taskVO.FubenGuide))
                    {
                        int[] arr = XElement.String2IntArray(taskVO.FubenGuide);
                        if (arr == null || arr.Length < 2)
                        {
                            Debug.LogError("策划配置的数据不合法 task.id:" + taskVO.ID + "FubenGuide:" + taskVO.FubenGuide);
                        }
                        else
                        {
                            UIViewManager.Instance.OpenWindow(arr[0], true, arr[1]);
                        }
                    }
                    else if (fuBenVo.FuBenUse == 1)
                    {
                        // Set before pathing, so the enter action on arrival knows which task
                        // started it.
                        BaseTask.TrackingTaskId = taskVO.ID;  // 进个人副本前，记录任务Id

                        //如果配置以下景，走npc
                        if (taskVO.DestNPC > 0)
                        {
                            int destnpcId = taskVO.DestNPC;
                            int destmap = 0;
                            int destnpcFollowPoint = 0;
                            NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(destnpcId);
                            if (npcInfo != null)
                            {
                                destmap = npcInfo.MapCode;
                                destnpcFollowPoint = npcInfo.ID;
                            }

                            Point npcPoint = ConfigMap.GetNPCPointByID(destmap, destnpcFollowPoint);
                            GameInstance.Game.GameScene.AutoFindRoad(destmap, (Point3D)npcPoint, new ToNpcPathModifier(destmap, destnpcFollowPoint), ExtActionTypes.EXTACTION_ENTER_GEREN_FUBEN_LOGIC, 0, false);
                        }
                        else
                        {
                            PersonalFuBenHotfixGameInterface.OpenPersonalFuBen(taskVO.TargetNPC1);
                        }

                    }
                    else if (fuBenVo.FuBenUse == 7)
                    {
                        // Set before pathing, as in the FuBenUse 1 branch.
                        BaseTask.TrackingTaskId = taskVO.ID;  // 进个人副本前，记录任务Id

                        int destnpcId = -1;
                        int destmap = -1;
                        int destnpcFollowPoint = -1;
                        Super.GetTaskDestNPCID(taskVO, ref destmap, ref destnpcFollowPoint, ref destnpcId);
                        Point npcPoint = ConfigMap.GetNPCPointByID(destmap, destnpcId);
                        GameInstance.Game.GameScene.AutoFindRoad(destmap, (Point3D)npcPoint, new ToNpcPathModifier(destmap, destnpcId), ExtActionTypes.EXTACTION_ENTER_EMOGUANGCHUANG_LOGIC, 0, false);
                    }
                    else
                    {
                        Super.HintMainText(Global.GetLang("STR_101692"));
                    }
                }

                // Reached for every IN_SIDE_FUBEN task, including the hint and bad-config
                // branches.
                GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                GameInstance.LocalData.CurrDoTaskId = taskVO.ID;

                return true;
            }

            return false;
        }


        /// <summary>
        /// Stops a different fly guide that is still running, then starts this task's guide if it
        /// has fly config and the leader is within 1000 of the start position. Example: at distance
        /// 800 it starts and returns true; at 1200 it returns false, and any previous guide has
        /// already been stopped.
        /// </summary>
        public static bool FlyTaskGuide(TaskVO taskVO)
        {
            // A repeat call for the guide already running does not stop it.
            if (FlyShowVO.FlyTaskGuideID > 0 &&
               !(taskVO.ID == FlyShowVO.FlyTaskGuideID))
            {
                StopFlyTaskGuide();
            }
            FlyShowVO data = ConfigVO<FlyShowVO>.Instance.GetData(taskVO.ID);

            if (data == null)
                return false;

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;

            float dis = Point.Distance(leader.Coordinate, data.BeginPosion);

            // Nothing is set up when too far away, so the earlier module state is left as it is.
            if (dis > 1000f)
            {
                return false;
            }

            // Stored before the leader starts flying, so the pause and resume helpers ignore
            // requests during the flight.
            FlyShowVO.FlyTaskGuideID = taskVO.ID;

            FlyShowVO.SprintNum = 0;

            FlyShowVO.SetNextSprintTime();

            GameInstance.Game.SpriteFlyTask(taskVO.ID);

            leader.FlyGuide(taskVO.ID, true, FlyByPath);

            return true;
        }

        /// <summary>
        /// Callback from the leader's fly guide; a task without fly config does nothing.
        /// </summary>
        public static void FlyByPath(int taskId)
        {
            FlyShowVO data = ConfigVO<FlyShowVO>.Instance.GetData(taskId);

            if (data == null)
                return;

            GameInstance.Game.GameScene.StartAutoFlyToTarget(data.Path);
        }

        /// <summary>
        /// Clears the active id before clearing the leader's data and sending 0 to the server; does
        /// nothing when no guide runs.
        /// </summary>
        public static void StopFlyTaskGuide()
        {
            if (FlyShowVO.FlyTaskGuideID > 0)
            {
                Debug.LogError("xxx StopFlyTaskGuide ", true, true);
                int taskId = FlyShowVO.FlyTaskGuideID;

                // Cleared first, so any code reached from the calls below already sees no active
                // guide.
                FlyShowVO.FlyTaskGuideID = 0;

                GameInstance.Game.GameScene.Leader.ClearFlyGuideData(taskId);

                GameInstance.Game.SpriteFlyTask(0);
            }
        }

        #region  过滤一些特殊任务

        /// <summary>
        /// 把 A任务 针对 B任务做处理
        /// </summary>
        public bool FilterSpecialTask(int taskId)
        {
            // True when the configured partner of taskId is among the role's active tasks.
            // Example: config "101,205|102,206" makes FilterSpecialTask(101) true while 205 is
            // active.
            List<TaskData> list = Global.Data.roleData.TaskDataList;

            if (list == null || list.Count <= 0)
                return false;

            // Parses lazily; an empty or missing config makes every id return false.
            ParseFilterSpecialTaskCfg();

            if (DictCfgFilterTask == null || DictCfgFilterTask.Count <= 0)
                return false;

            if (DictCfgFilterTask.ContainsKey(taskId))
            {
                int guanLianTaskId = DictCfgFilterTask[taskId];

                int index = list.FindIndex(s => s.TaskID == guanLianTaskId);

                return index >= 0;
            }
            return false;
        }

        public Dictionary<int, int> DictCfgFilterTask;
        /// <summary>
        /// Parses once into id pairs. A non-empty map is never parsed again, and a later pair with
        /// the same key overwrites an earlier one.
        /// </summary>
        public void ParseFilterSpecialTaskCfg()
        {
            if (DictCfgFilterTask != null && DictCfgFilterTask.Count > 0)
                return;

            string cfgStr = UnifiedConfig.SpecialPara.GetStringData("GuideTask_Display");

            if (string.IsNullOrEmpty(cfgStr))
                return;

            if (DictCfgFilterTask == null)
                DictCfgFilterTask = new Dictionary<int, int>();

            // Each "|" entry must hold two comma-separated ids; unparsable values become 0.
            string[] valueArray = cfgStr.Split('|');
            for (int i = 0; i < valueArray.Length; i++)
            {
                string[] vs = valueArray[i].Split(',');
                int key = LibExt.SafeToInt32(vs[0], 0);

                DictCfgFilterTask[key] = LibExt.SafeToInt32(vs[1], 0);
            }
        }
        #endregion

        #region 多人组队副本任务 (需求编号:8152)


        /// <summary>
        /// Filled by initData from Task_ShiLiRenWu_Guide.
        /// </summary>
        public int shiLiRenWuChangToMainTaskId;

        public int ShiLiRenWuChangToMainTaskId
        {
            get { return shiLiRenWuChangToMainTaskId; }
        }


        /// <summary>
        /// Removes duplicate task ids from the role's task data. Walking from the end keeps the
        /// last occurrence. Example: [5,7,5] becomes [7,5]. id only appears in the log line.
        /// </summary>
        public static void DebugAllTaskList(int id)
        {
            if (Global.Data.roleData == null)
                return;


            List<TaskData> list = Global.Data.roleData.TaskDataList;

            if (list == null || list.Count <= 0)
            {
                return;
            }


            TaskModule.taskIds.Clear();
            // Walking backwards keeps the indexes of unvisited entries valid after RemoveAt.
            for (int i = list.Count - 1; i >= 0; --i)
            {
                int taskId = list[i].TaskID;

                if (TaskModule.taskIds.Contains(taskId))
                {
                    Debug.LogError("任务数据重复!!!通知服务器同学 taskId:" + taskId + "  inputId:" + id);
                    list.RemoveAt(i);
                }
                else
                {
                    TaskModule.taskIds.Add(taskId);
                }
            }
            TaskModule.taskIds.Clear();
        }

        #endregion

        /// <summary>
        /// Serializes the award id and sends the draw-share-award command with the flag set to
        /// true.
        /// </summary>
        public void CMD_SPR_DRAW_TASK_SHARE_AWARD_Req(int awardID)
        {
            byte[] bytes = DataHelperEx.ObjectToBytes<int>(awardID);

            Debug.LogError("CMD_SPR_DRAW_TASK_SHARE_AWARD_Req  awardID: " + awardID);

            SendData(bytes, (int)AldaRix.Network.TCPGameServerCmds.CMD_SPR_DRAW_TASK_SHARE_AWARD, true);
        }
        #endregion
    }
    #endregion
}
