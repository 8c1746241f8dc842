/*
 * Answers questions about the local role's tasks by scanning global role data: NPC task states,
 * accepted task data, and daily and patrol counters. Several lookups resolve each task's static
 * TaskVO by ID and skip tasks that have no entry. Some helpers change the role's task list in
 * place, either removing entries or stamping add times. A static FIFO queue of prestige task data
 * waiting for a popup is shared with GetTaskDataByID, which also searches it unless told not to,
 * so queued tasks count as held. The open-day check turns a task's minimum server-open day into
 * the remaining days or hours.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using Mellalia.Contract;
using AldaRix.GameLogic;
using System.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameData
{
    /// <summary>
    /// 任务系统数据处理帮助
    /// </summary>
    public static class LeaderTaskDataHelper
    {
        /// <summary>
        /// 查找Npc状态
        /// </summary>
        /// <param name="npcExID"></param>
        /// <returns></returns>
        public static NPCTaskState GetNPCTaskState(int npcExID)
        {
            // Returns null both when the list is missing and when no state has this NPC ID; the
            // first match wins.
            List<NPCTaskState> npcStateList = Global.Data.roleData.NPCTaskStateList;
            if (npcStateList == null)
            {
                return null;
            }

            for (int i = 0; i < npcStateList.Count; i++)
            {
                if (npcStateList[i].NPCID == npcExID)
                {
                    return npcStateList[i];
                }
            }

            return null;
        }
        /// <summary>
        /// 判断当前Npc状态是否显示状态图标
        /// </summary>
        /// <param name="npcTaskState">Npc状态 TaskConst中NPCTaskState</param>
        /// <returns></returns>
        public static bool NpcIsShowTaskIcon(int npcTaskState)
        {
            // Only these three states show an icon; any other value, including 0, gives false.
            return npcTaskState == (int)NPCTaskStates.NEWTASK || npcTaskState == (int)NPCTaskStates.DOINGTASK || npcTaskState == (int)NPCTaskStates.OKTASK;
        }
        /// <summary>
        /// 查找NPC状态对应图标
        /// </summary>
        /// <param name="NpcID"></param>
        /// <returns></returns>
        public static string getNpcTaskStateIcon(int NpcID)
        {
            // Icon names come from config by key; with no state, or a state that shows no icon,
            // the empty string is returned.
            NPCTaskState npcState = GetNPCTaskState(NpcID);
            if (npcState != null && NpcIsShowTaskIcon(npcState.TaskState))
            {
                switch (npcState.TaskState)
                {
                    case (int)NPCTaskStates.NEWTASK:  //可接任务
                        return UnifiedConfig.SpecialPara.GetStringData("MapNpcIcon_Accept");
                    case (int)NPCTaskStates.DOINGTASK://进行中任务
                        return UnifiedConfig.SpecialPara.GetStringData("MapNpcIcon_Doing");
                    case (int)NPCTaskStates.OKTASK:   //完成任务
                        return UnifiedConfig.SpecialPara.GetStringData("MapNpcIcon_Complete");
                    default:
                        break;
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// 查找某类型的任务是否已经接取
        /// </summary>
        /// <param name="taskClass"></param>
        /// <param name="taskData"></param>
        /// <returns></returns>
        public static bool FindTaskDataByClass(int taskClass, out TaskData taskData)
        {
            // Set before any return, so callers get null whenever the result is false.
            taskData = null;

            List<TaskData> taskList = Global.Data.roleData.TaskDataList;
            if (taskList == null)
            {
                return false;
            }
            for (int i = 0; i < taskList.Count; i++)
            {
                // Tasks whose ID has no TaskVO entry are skipped instead of ending the search; the
                // first task of the class is returned.
                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskList[i].TaskID);
                if (taskVo == null)
                {
                    continue;
                }
                if (taskVo.TaskClass == taskClass)
                {
                    taskData = taskList[i];
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 设置任务添加时间。
        /// </summary>
        /// <param name="taskClass"></param>
        public static void SetTaskDataAddTimeByClass(int taskClass)
        {

            List<TaskData> taskList = Global.Data.roleData.TaskDataList;
            if (taskList == null)
            {
                return;
            }
            for (int i = 0; i < taskList.Count; i++)
            {
                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskList[i].TaskID);
                if (taskVo == null)
                {
                    continue;
                }
                // Unlike FindTaskDataByClass, this stamps every task of the class, not only the
                // first.
                if (taskVo.TaskClass == taskClass)
                {
                    taskList[i].AddDateTime = Global.GetCorrectLocalTime();
                }
            }

            // The sort runs once, after all stamps, and runs even when no task matched.
            TaskModule.Instance.SortTask();
        }
        /// <summary>
        /// 根据任务类型查找对应的每日任务的累计
        /// </summary>
        /// <param name="taskClass"></param>
        /// <returns></returns>
        public static DailyPrestigeData FindDailyTaskDataByTaskClass(int taskClass)
        {
            // Returns the role's single daily prestige record whatever taskClass is passed.
            DailyPrestigeData dailyData = Global.Data.roleData.dailyPrestigeData;
            return dailyData;
        }

        /// <summary>
        /// 获取最大任务星数(每日任务)
        /// </summary>
        /// <param name="taskClass"></param>
        /// <returns></returns>
        public static int GetMaxDailyTaskNum(int taskClass, Server.Data.DailyPrestigeData dailyTaskData)
        {
            int maxTaskNum = 0;
            int extMaxTaskNum = 0;

            // extMaxTaskNum stays 0 here, so each listed class gets exactly its TaskConst maximum.
            // Class 6 returns 10 at once. Any unlisted class yields 0, which CanDoPaoHuanTask
            // treats as no allowance.
            if (3 == taskClass)
            {
                maxTaskNum = TaskConst.MaxLieShaDailyNum + extMaxTaskNum;
            }
            else if (4 == taskClass)
            {
                maxTaskNum = TaskConst.MaxWuXueDailyNum + extMaxTaskNum;
            }

            else if (5 == taskClass)
            {
                maxTaskNum = TaskConst.MaxJunGongDailyNum + extMaxTaskNum;
            }
            else if (7 == taskClass)
            {
                maxTaskNum = TaskConst.MaxBangHuiDailyNum + extMaxTaskNum;
            }
            else if (6 == taskClass)
            {
                return 10;
            }
            else if (9 == taskClass)
            {
                maxTaskNum = TaskConst.MaxMUTaoFaDailyNum + extMaxTaskNum;
            }

            return maxTaskNum;
        }

        public static bool GetIsCanReceiveShengWangTask()
        {
            // True when the configured default prestige task is held, either in the role's list or
            // in the popup queue, because GetTaskDataByID searches both.
            int shiLiTaskDefaultID = UnifiedConfig.SpecialPara.GetIntData("ShiLiTaskDefault");
            return null != GetTaskDataByID(shiLiTaskDefaultID);
        }

        /// <summary>
        /// 根据ID获取自己的任务数据
        /// </summary>
        /// <returns></returns>
        public static Server.Data.TaskData GetTaskDataByID(int id,bool isOnlyBaseTaskData=false)
        {
            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null)
            {
                return null;
            }

            // The role's own list is searched first, so a task present in both places returns the
            // list entry.
            for (int n = 0; n < taskDataListInfo.Count; n++)
            {
                Server.Data.TaskData td = taskDataListInfo[n];
                if (id == td.TaskID)
                {
                    return td;
                }
            }

            // With isOnlyBaseTaskData false, tasks waiting in the prestige popup queue are also
            // found.
            if (!isOnlyBaseTaskData)
            {
                for (int n = 0; n < listWaitShowShengWangTaskData.Count; n++)
                {
                    Server.Data.TaskData td = listWaitShowShengWangTaskData[n];
                    if (id == td.TaskID)
                    {
                        return td;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取是否能飞的状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCanFly()
        {
            int tryTaskId = UnifiedConfig.SpecialPara.GetIntData("Task_Fly_Try");
            int maxTaskId = UnifiedConfig.SpecialPara.GetIntData("Task_Fly_Over");

            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null)
            {
                return false;
            }

            for (int n = 0; n < taskDataListInfo.Count; n++)
            {
                Server.Data.TaskData td = taskDataListInfo[n];
                // Both bounds are inclusive. With try 100 and over 110, task 100 or 110 allows
                // flying, but 111 does not.
                if (td.TaskID >= tryTaskId && td.TaskID <= maxTaskId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 去除任务记录
        /// </summary>
        /// <returns></returns>
        public static void RemoveTaskDataByTaskClass(int taskClass)
        {
            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null || taskDataListInfo.Count <= 0)
            {
                return;
            }

            // Walking backwards stops RemoveAt from shifting an unvisited element into the current
            // index, so every matching entry is removed.
            for (int n = taskDataListInfo.Count - 1; n >= 0; n--)
            {
                // Matches on TaskData.TaskClass directly, without the TaskVO lookup that the other
                // class searches use.
                if (taskDataListInfo[n].TaskClass == taskClass)
                {
                    taskDataListInfo.RemoveAt(n);
                }
            }
            return;
        }

        /// <summary>
        /// 去除任务记录
        /// </summary>
        /// <returns></returns>
        public static void RemoveTaskDataById(int taskId)
        {
            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null || taskDataListInfo.Count <= 0)
            {
                return;
            }

            // Removes every entry with this ID, not just the first.
            for (int n = taskDataListInfo.Count - 1; n >= 0; n--)
            {
                if (taskDataListInfo[n].TaskID == taskId)
                {
                    taskDataListInfo.RemoveAt(n);
                }
            }
            return;
        }

        /// <summary>
        /// 根据任务类型获取已接任务
        /// </summary>
        /// <returns></returns>
        public static Server.Data.TaskData GetTaskDataByTaskType(int taskType)
        {
            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null)
            {
                return null;
            }

            for (int n = 0; n < taskDataListInfo.Count; n++)
            {

                // Same search as FindTaskDataByClass: the first accepted task whose TaskVO class
                // matches is returned.
                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskDataListInfo[n].TaskID);
                if (taskVo == null)
                {
                    continue;
                }
                if (taskVo.TaskClass == taskType)
                {
                    return taskDataListInfo[n];
                }
            }
            return null;
        }

        /// <summary>
        /// 根据任务类型获取已接任务
        /// </summary>
        /// <returns></returns>
        public static List<Server.Data.TaskData> GetTaskDataListByTargetType(int TargetType1)
        {
            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null)
            {
                return null;
            }

            // Returns null only when the role list is missing. When nothing matches, the result is
            // an empty new list; that list is separate from the role's list but shares its
            // elements.
            List<Server.Data.TaskData> newTaskListInfo = new List<Server.Data.TaskData>();
            for (int n = 0; n < taskDataListInfo.Count; n++)
            {

                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskDataListInfo[n].TaskID);
                if (taskVo == null)
                {
                    continue;
                }
                if (taskVo.TargetType1 == TargetType1)
                {
                    newTaskListInfo.Add(taskDataListInfo[n]);
                }
            }

            return newTaskListInfo;
        }
        /// <summary>
        /// 是否包含某任务类型的任务
        /// </summary>
        /// <returns></returns>
        public static bool GetIsHaveTaskByTargetType(TaskTypes TargetType1)
        {
            // The enum is converted once so the loop compares ints with TaskVO.TargetType1.
            int iTargetType1 = (int)TargetType1;

            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null)
            {
                return false;
            }

            for (int n = 0; n < taskDataListInfo.Count; n++)
            {

                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskDataListInfo[n].TaskID);
                if (taskVo == null)
                {
                    continue;
                }
                if (taskVo.TargetType1 == iTargetType1)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 判断某NPC是否是提交某类型的任务 <br/>
        /// taskId:任务ID，外部会根据此ID来做判断，若外部改变了此ID的值 则外部会受到影响 因此 请注意！
        /// </summary>
        /// <param name="TargetType1"></param>
        /// <param name="npcId"></param>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static bool JudeNPCIsSubmitToNPCTask(int TargetType1, int npcId,out int taskId)
        {
            // taskId stays 0 on every false return; on success it is the matching TaskVO's ID.
            taskId = 0;
            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null)
            {
                return false;
            }

            for (int n = 0; n < taskDataListInfo.Count; n++)
            {
                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskDataListInfo[n].TaskID);
                if (taskVo == null)
                {
                    continue;
                }
                // The first task that matches both target type and destination NPC wins.
                if (taskVo.TargetType1 == TargetType1 && taskVo.DestNPC == npcId)
                {
                    taskId = taskVo.ID;
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 判断某NPC是否是提交类型为 TargetType1 和 taskID的任务
        /// </summary>
        /// <param name="TargetType1"></param>
        /// <param name="npcId"></param>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static bool JudeNPCIsSubmitToNPCTask(int TargetType1, int npcId, int taskId)
        {
            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (taskDataListInfo == null)
            {
                return false;
            }

            for (int n = 0; n < taskDataListInfo.Count; n++)
            {
                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskDataListInfo[n].TaskID);
                if (taskVo == null)
                {
                    continue;
                }
                // Target type, destination NPC and task ID must all match within the same task.
                if (taskVo.ID == taskId && taskVo.TargetType1 == TargetType1 && taskVo.DestNPC == npcId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 帝国巡逻任务是否可以完成
        /// </summary>
        /// <param name="taskClass"></param>
        /// <param name="recNum"></param>
        /// <param name="dailyTaskMaxNum"></param>
        /// <returns></returns>
        public static bool CanDoEmpirePatrolTask(int taskClass, out int recNum, out int dailyTaskMaxNum)
        {
            // The limit is read from config before the null check, so it is set on both paths.
            dailyTaskMaxNum = UnifiedConfig.SpecialPara.GetIntData("DGXF_FineAward");
            var data =  Global.Data.roleData.empirePatrolData;
            if (data == null)
            {
                // With no patrol record yet, the task counts as doable and recNum reports 1.
                recNum = 1;return true;
            }
            else
            {
                recNum = data.EmpirePatrolTimes;
                // Example: a limit of 5 with 5 patrols done gives false.
                return recNum < dailyTaskMaxNum;
            }
        }
        /// <summary>
        /// 跑环任务是否可以完成
        /// </summary>
        /// <param name="taskClass"></param>
        /// <param name="recNum"></param>
        /// <param name="dailyTaskMaxNum"></param>
        /// <returns></returns>
        public static bool CanDoPaoHuanTask(int taskClass, out int recNum, out int dailyTaskMaxNum)
        {
            // On the null path, dailyTaskMaxNum stays 0 while recNum is 1 and the result is true.
            dailyTaskMaxNum = 0;
            DailyPrestigeData dailyData = Global.Data.roleData.dailyPrestigeData;
            if (dailyData == null)
            {
                recNum = 1;
                return true;
            }
            dailyTaskMaxNum = GetMaxDailyTaskNum(taskClass, dailyData);
            // Negative maxima are clamped to 0.
            dailyTaskMaxNum = dailyTaskMaxNum > 0 ? dailyTaskMaxNum : 0;
            // A record with no resets and no progress is treated as used up: recNum equals the
            // maximum and the result is false.
            if (dailyData.resettimes == 0 && dailyData.taskprogress == 0)
            {
                recNum = dailyTaskMaxNum;
            }
            else
            {
                recNum = dailyData.taskprogress;
                // Progress above the maximum is capped. Example: max 10 and progress 4 give recNum
                // 4 and true; progress 12 gives 10 and false.
                recNum = (recNum < dailyTaskMaxNum) ? recNum : dailyTaskMaxNum;
            }
            return recNum < dailyTaskMaxNum;
        }

        #region  声望

        //等待弹框的荣誉
        public static List<Server.Data.TaskData> listWaitShowShengWangTaskData = new List<Server.Data.TaskData>();
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="task"></param>
        public static void AddWaitShowShengWangTaskData(Server.Data.TaskData task)
        {
            // Null tasks are ignored, so this method never queues null.
            if(null == task)
            {
                return;
            }
            listWaitShowShengWangTaskData.Add(task);
        }

        /// <summary>
        /// 判断数据是否为空
        /// </summary>
        /// <returns></returns>
        public static bool WaitShowShengWangTaskDataIsEmpty()
        {
            if(null == listWaitShowShengWangTaskData || listWaitShowShengWangTaskData.Count <= 0)
            { 
                return true; 
            }

            return false;
        }

        /// <summary>
        /// 弹出第一个声望数据
        /// </summary>
        /// <returns></returns>
        public static Server.Data.TaskData PopWaitShowShengWangTaskData()
        {
            // Entries leave from the front, in the order AddWaitShowShengWangTaskData queued them;
            // an empty queue gives null.
            if (null != listWaitShowShengWangTaskData && listWaitShowShengWangTaskData.Count > 0)
            {
                Server.Data.TaskData task = listWaitShowShengWangTaskData[0];
                listWaitShowShengWangTaskData.RemoveAt(0);
                return task;
            }

            return null;
        }

        /// <summary>
        /// 弹出屏蔽发送的数据到任务数据
        /// </summary>
        public static void PopEndWaitShowShengWangTaskDataToTaskDataList()
        {
            if (null == Global.Data.roleData)
            {
                return;
            }

            List<Server.Data.TaskData> taskDataListInfo = Global.Data.roleData.TaskDataList;
            if (null == taskDataListInfo)
            {
                return;
            }

            if (null != listWaitShowShengWangTaskData && listWaitShowShengWangTaskData.Count > 0)
            {
                // Only the most recently queued entry is copied into the role's list, and it also
                // stays in the queue; earlier entries are not added.
                Server.Data.TaskData shengWangTask = listWaitShowShengWangTaskData[listWaitShowShengWangTaskData.Count - 1];

                if (null != shengWangTask)
                {
                    // Passing true checks only the role's list. Searching the queue too would
                    // always find this entry and block the add.
                    if (null == GetTaskDataByID(shengWangTask.TaskID,true))
                    {
                        taskDataListInfo.Add(shengWangTask);
                    }
                }
            }
        }


        /// <summary>
        /// 清楚等待显示的声望任务数据
        /// </summary>
        /// <returns></returns>
        public static void ClearWaitShowShengWangTaskData()
        {
            if (null == listWaitShowShengWangTaskData)
            {
                return;
            }
            // After clearing, GetTaskDataByID no longer finds those queued tasks.
            listWaitShowShengWangTaskData.Clear();
        }
        #endregion

        #region 功能开放啥的

        /// <summary>
        /// 获取任务开服天数是否足够
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static bool GetTaskServerStartDayIsEnough(int taskId,out int remainDays,out int remainHours)
        {
            remainDays = 0;
            remainHours = 0;
            TaskVO taskData = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            // A task ID with no TaskVO, or a MinOpenDay of 0 or below, has no day gate and passes.
            if (null == taskData) { return true; }

            int conditionMinStartDay = taskData.MinOpenDay;
            if(conditionMinStartDay <= 0)
            {
                return true;
            }

            TimeSpan tSpan = Super.GetServerStartDay();

            // Required hours minus elapsed hours, with the fractional hour dropped by the int
            // cast. Example: MinOpenDay 3 with 30.5 hours elapsed gives 72 - 30 = 42.
            int remainTotalHours = conditionMinStartDay * 24 - (int)tSpan.TotalHours;

            // Above 24, only whole days are reported: 42 gives remainDays 1 and remainHours 0.
            // From 1 to 24, such as 22, gives remainHours 22. Zero or less passes.
            if (remainTotalHours > 24)
            {
                remainDays = remainTotalHours/24;
                return false;
            }
            else if (remainTotalHours > 0)
            {
                remainHours = remainTotalHours;
                return false;
            }

            return true;
        }
        #endregion
    }

}
