/*
 * Static queries over the task config table FlatBufferVO<TaskVO>, mainly for walking task chains.
 * Main and copy-main tasks link through NextTask and PrevTask. FindNextTask returns the chain's
 * first task when none is completed; otherwise it follows NextTask from the last completed one.
 * Other helpers find patrol tasks by target, test whether a task target's count is met, and gather
 * the branch-line tasks an NPC offers, minus finished ones.
 */
using System;
using System.Collections.Generic;
using static AldaRix.GameFramework.ModuleManager;
using AldaRix.GameFramework;
using AldaRix.GameData;
using Server.Tools;
using Server.Data;
using ZalbeRia;
using Client_Data = Server.Data;


namespace AldaRix.GameLogic
{
    public class TaskVOLogic
    {
		/// <summary>
		/// Cache for FirstTaskID; 0 means not found yet. If no task matches, the full scan reruns
		/// on every access.
		/// </summary>
		private static int mFirstTaskID = 0;
		public static int FirstTaskID
		{
			get
			{
                if (mFirstTaskID != 0) return mFirstTaskID;
				// GetData("") is iterated as the whole table. The first main task with a negative
				// PrevTask in iteration order wins.
				Dictionary <int, TaskVO> vos = FlatBufferVO <TaskVO>.Instance.GetData("");
				foreach (var item in vos)
				{
					TaskVO vo = item.Value;
					if (vo.TaskClass == (int)TaskClasses.Main && vo.PrevTask < 0)
					{
						mFirstTaskID = item.Key;
						break;
					}
				}
				return mFirstTaskID;
			}
		}

		/// <summary>
		/// A task id is returned only when the current map's dungeon shows only its own tasks. It
		/// is the dungeon's first contained task if that is a copy-main task; otherwise the result
		/// is -1.
		/// </summary>
		public static int FirstCopyMainTaskID
		{
			get
			{
				FuBenVO fubenVO = FuBenVO.GetFuBenVOByMapCode(Global.Data.roleData.MapCode);
				if (fubenVO != null && fubenVO.IsOnlyShowFuBenTask())
				{
					int taskId = fubenVO.ContainTask[0];
					TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
				    if (taskVO != null && taskVO.TaskClass == (int) TaskClasses.CopyMainTask)
				    {
				        return taskId;
				    }
				}
			    return -1;
			}
		}

		/// <summary>
		/// For Main and CopyMainTask, the method returns the chain's first task when nothing is
		/// completed. Otherwise it follows NextTask, e.g. completed 1005 with NextTask 1006 returns
		/// 1006. It returns null when the chain ends or an id is missing. Other classes return the
		/// first table entry of that class.
		/// </summary>
		public static TaskVO FindNextTask(TaskClasses taskClass)
		{
			if (taskClass == TaskClasses.Main)
			{
				bool isFirstTask = false;
				int taskID = Global.Data.roleData.CompletedMainTaskID;
				if (taskID <= 0)
				{
					taskID = FirstTaskID;
					isFirstTask = true;
				}
				TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
				if (taskVO == null)
					return null;
				if (isFirstTask)
					return taskVO;
				taskID = taskVO.NextTask;
				if (taskID <= 0)
					return null;
				return FlatBufferVO<TaskVO>.Instance.GetData(taskID);
			}
            else if (taskClass == TaskClasses.CopyMainTask)
			{
                // Reads both ids from TaskModule rather than from this class's
                // FirstCopyMainTaskID.
                int firstCopyMainTaskID = TaskModule.Instance.FirstCopyMainTaskID;
                if(firstCopyMainTaskID <= 0)
                {
                    return null;
                }
                bool isFirstTask = false;

				int taskID = TaskModule.Instance.CompletedCopyMainTaskID;

                if (taskID <= 0)
                {
                    taskID = firstCopyMainTaskID;
                    isFirstTask = true;
                }
				TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
				if (taskVO == null)
					return null;
                if (isFirstTask)
					return taskVO;
				taskID = taskVO.NextTask;

				if (taskID <= 0)
					return null;
				return FlatBufferVO<TaskVO>.Instance.GetData(taskID);
			}

			Dictionary <int, TaskVO> vos = FlatBufferVO <TaskVO>.Instance.GetData("");
			foreach (var item in vos)
			{
				TaskVO vo = item.Value;
				if (vo.TaskClass == (int)taskClass)
					return vo;
			}

			return null;
		}

		/// <summary>
		/// Returns the id of the first RepeatableTaskDigu task whose TargetNPC1 equals the
		/// argument, or 0 if none matches.
		/// </summary>
		public static int FindTaskIdByFuBenIdDiGuoXunFang(int fubenid)
		{
			Dictionary <int, TaskVO> vos = FlatBufferVO <TaskVO>.Instance.GetData("");
			foreach (var item in vos)
			{
				TaskVO vo = item.Value;
				if (vo.TaskClass == (int)TaskClasses.RepeatableTaskDigu)
				{
				    if (vo.TargetNPC1 != fubenid) continue;
				    Debug.LogError("  正在巡防的副本：" + fubenid+"任务id："+vo.ID, false, false);
				    return vo.ID;
				}
			}
			return 0;
		}

		/// <summary>
		/// Uses the same match as above but returns the task's SourceNPC, or 0.
		/// </summary>
		public static int FindTaskIdByNPCIdDiGuoXunFang(int fubenid)
		{
			Dictionary <int, TaskVO> vos = FlatBufferVO <TaskVO>.Instance.GetData("");
			foreach (var item in vos)
			{
				TaskVO vo = item.Value;
				if (vo.TaskClass == (int)TaskClasses.RepeatableTaskDigu)
				{
				    if (vo.TargetNPC1 != fubenid) continue;
				    Debug.LogError("  在打的npc位置：" + vo.SourceNPC, false, false);
				    return vo.SourceNPC;
				}
			}
			return 0;
		}

		/// <summary>
		/// True only when a completed main task exists in the table and its NextTask is 0 or below;
		/// false when nothing is completed.
		/// </summary>
		public static bool IsFinishAllMainTask()
		{
		    int taskID = Global.Data.roleData.CompletedMainTaskID;
		    if (taskID <= 0)
		        return false;
		    TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
		    if (taskVO == null)
		        return false;
		    taskID = taskVO.NextTask;


		    return taskID <= 0;
		}

		public static bool IsFinishAllCopyMainTask()
        {
			int taskID = TaskModule.Instance.CompletedCopyMainTaskID;
		    if (taskID <= 0)
		        return false;
		    TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
		    if (taskVO == null)
		        return false;
		    taskID = taskVO.NextTask;


		    return taskID <= 0;
		}

		/// <summary>
		/// Scans for main tasks whose PrevTask is the given id and keeps the last match in
		/// iteration order. It returns -1 when there is no match or the given id is not a main
		/// task.
		/// </summary>
		public static int GetNextMainTask(int taskID)
		{
			TaskVO vo = FlatBufferVO <TaskVO>.Instance.GetData(taskID);
			if (vo == null)
				return -1;
			if (vo.TaskClass != (int)TaskClasses.Main)
				return -1;
			int nextID = -1;
            var allTask = FlatBufferVO <TaskVO>.Instance.GetData("");
            foreach (var item in allTask)
			{
				TaskVO task = item.Value;
				if (task.TaskClass != (int)TaskClasses.Main)
					continue;
				if (task.PrevTask == taskID)
					nextID = task.ID;
			}
			return nextID;
		}

		/// <summary>
		/// Ends up reading the NextTask of the given task's own entry, found by the loop.
		/// </summary>
		public static int GetNextCopyMainTask(int taskID)
		{
			TaskVO vo = FlatBufferVO <TaskVO>.Instance.GetData(taskID);
			if (vo == null)
				return -1;
			if (vo.TaskClass != (int)TaskClasses.CopyMainTask)
				return -1;
			int nextID = -1;
            var allTask = FlatBufferVO <TaskVO>.Instance.GetData("");
            foreach (var item in allTask)
			{
				TaskVO task = item.Value;
				if (task.TaskClass != (int)TaskClasses.CopyMainTask)
					continue;
				if (task.ID == taskID)
					nextID = task.NextTask;
			}
			return nextID;
		}

        public static int GetTaskClassByID(int id)
        {
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(id);
            if(vo == null)
            {
                return -1;
            }
            return vo.TaskClass;
        }

        /// <summary>
        /// Returns the leader's current task of the given class. With none, it falls back to the
        /// next main task whatever type was asked for.
        /// </summary>
        public static TaskVO GetMainTaskVO(TaskClasses type = TaskClasses.Main)
        {
             TaskData td;
            LeaderTaskDataHelper.FindTaskDataByClass((int) type, out td);
            if (td == null)
            {
                return FindNextTask(TaskClasses.Main);
            }
            else
            {
                TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(td.TaskID);
				return taskVO;
            }

        }

        /// <summary>
        /// num selects target 1 or 2. Target 1 counts as done when its NPC is negative (unless its
        /// type is 20) or its type is 37; target 2 counts as done when its NPC is negative. A
        /// required count below 1 is treated as 1, e.g. TargetNum1New 0 with taskVal 1 is complete.
        /// Other num values compare against 1.
        /// </summary>
        public static bool JugeTaskTargetComplete(TaskVO taskVO,int num, int taskVal)
        {
            int targetVal = 0;

            if (num == 1)
            {
                if (taskVO.TargetNPC1 < 0 && taskVO.TargetType1 != 20 || taskVO.TargetType1 == 37)
                {
                    return true;
                }
                targetVal = taskVO.TargetNum1New;
            }
            else if(num == 2)
            {
                if (taskVO.TargetNPC2 < 0)
                {
                    return true;
                }
                targetVal = taskVO.TargetNum2;          
            }

            if(targetVal <= 0)
            {
                targetVal = 1;
            }

            return taskVal >= targetVal;
        }

		/// <summary>
		/// Only target 1 is evaluated; taskVal2 is not read.
		/// </summary>
		public static bool JugeTaskComplete(TaskVO taskVO, int taskVal1, int taskVal2 = 0)
		{
			return JugeTaskTargetComplete(taskVO, 1, taskVal1);
		}

	    /// <summary>
	    /// Collects class-1 tasks from this NPC that are not hidden, fit the role's level and need
	    /// manual acceptance at the NPC, keyed by task id.
	    /// </summary>
	    public static Dictionary<int,TaskVO> GetNpcAllBranchLineTaskVo(int npcId)
	    {
	        Dictionary<int, TaskVO> dic = new Dictionary<int, TaskVO>();
	        int level = Global.Data.roleData.Level;
	        var vos = FlatBufferVO<TaskVO>.Instance.GetData("");
	        foreach (var item in vos)
	        {
	            TaskVO vo = item.Value;
	            if (vo.TaskClass != 1) //分支线
	                continue;
                if (vo.IsHideTask())//分支线隐藏任务
	                continue;
	            if (vo.SourceNPC != npcId)
	                continue;
	            if (!vo.LevelIsSuffice(level))
	                continue;
			    if (vo.IsNeedFindNpcManualAccess())
			    {
			        dic[vo.ID] = vo;
                    
                }
	            
	        }
	        return dic;
	    }
		/// <summary>
		/// Returns null, not an empty dictionary, when the NPC has no candidates; otherwise it
		/// removes the finished ids from the result.
		/// </summary>
		public static Dictionary<int,TaskVO> GetNpcAllUndoneBranchLineTaskVo(int npcId,List<int> listFinishBranchLineTaskId)
	    {
	        Dictionary<int, TaskVO> dic = GetNpcAllBranchLineTaskVo(npcId);
	        if (dic == null || dic.Count <= 0)
	        {
	            return null;
	        }

	        if (listFinishBranchLineTaskId != null && listFinishBranchLineTaskId.Count>0)
	        {
	            for (int i = 0; i < listFinishBranchLineTaskId.Count; i++)
	            {
	                int taskId = listFinishBranchLineTaskId[i];
	                if (dic.ContainsKey(taskId) == true)
	                {
	                    dic.Remove(taskId);
	                }
            	}
        	}
			return dic;
		}
	}
}
