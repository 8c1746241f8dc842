/*
 * Handles the first-day guide main task. Running it jumps to the first guide task listed by
 * TaskModule. DoTask records that task's id, recomputes IsCompleted from its record when both the
 * record and the template exist, and fires TrackTask before base.DoTask. OnCollectUIData builds
 * the text from the template's target line. It replaces the <Task> placeholder with the NPC-name
 * placeholder when the task is complete and with the monster-name placeholder otherwise.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using Server.Data;
    using AldaRix.GameData;
    using AldaRix.GameFramework;

    /// <summary>
    /// 新手教程主线任务 特殊处理
    /// </summary>
    public class FirstDayGuideTask : BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        public override bool DoTask()
        {
            List<BaseTask> mList = TaskModule.Instance.GetFirstDayGuideTask();
            // With no guide tasks, nothing is tracked and false is returned without calling
            // base.DoTask.
            if (mList == null || mList.Count <= 0)
                return false;


            mFirstGuideTaskId = mList[0].TaskId;

            // 检测是否断点继续
            TaskData firstGuideTaskData = LeaderTaskDataHelper.GetTaskDataByID(mFirstGuideTaskId, false);
            TaskVO firstGuideTaskVo = FlatBufferVO<TaskVO>.Instance.GetData(mFirstGuideTaskId);
            // If the record or the template is missing, IsCompleted keeps its earlier value and
            // the jump still happens.
            if (firstGuideTaskData != null && firstGuideTaskVo != null)
            {
                IsCompleted = TaskVOLogic.JugeTaskComplete(firstGuideTaskVo, firstGuideTaskData.DoingTaskVal1);
                ZalbeRia.Debug.LogError("----sss----IsCompleted------------ " + IsCompleted.ToString() + "     taskId     " + firstGuideTaskVo.ID);
            }


            // 跳转
            UIEventCenter.Instance.Execute(EventType.TrackTask, mFirstGuideTaskId);



            return base.DoTask();
        }


        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null) return;

            TaskVO taskTemplate = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
            if (taskTemplate != null)
            {
                IsCompleted = TaskVOLogic.JugeTaskComplete(taskTemplate, taskData.DoingTaskVal1);

                // The extra language string is appended only when the task is complete.
                this.Description = taskTemplate.GetMissionTarget_Language() + (IsCompleted ? Global.GetLang("STR_111040") : string.Empty);

                // 根据任务完成情况 替换 任务名称 和 目标形象
                if (IsCompleted)
                {
                    this.Description = this.Description.Replace("<Task>", "<TaskNPCName>");
                }
                else
                {
                    this.Description = this.Description.Replace("<Task>", "<TaskMonsterName>");
                }
            }
        }
    }
}
