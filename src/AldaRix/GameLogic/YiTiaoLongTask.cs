/*
 * Drives the main chain task, whose state follows its sub-tasks. DoTask fires TrackTask for this
 * task's id before base.DoTask. OnCollectUIData starts from the template's title and takes
 * completion from the first sub-task listed by TaskModule. When that sub-task is done, or no
 * sub-tasks remain, it stamps this record's FinishDateTime, re-sorts the tasks and raises
 * GetTaskDataList. The <Task> placeholder is then swapped by completion.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using Server.Data;
    using AldaRix.GameData;
    using AldaRix.GameFramework;

    /// <summary>
    /// 一条龙主线任务需要传送上缴任务，子任务不需要传送上缴任务
    /// </summary>
    public class YiTiaoLongTask : BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        public override bool DoTask()
        {
            UIEventCenter.Instance.Execute(EventType.TrackTask, m_TaskId);
            return base.DoTask();
        }


        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null) return;
            // 一条龙主线任务描述 = 一条龙主线任务的配置描述 + 子任务
            TaskVO taskTemplate = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
            if (taskTemplate != null)
            {
                // 任务目标描述
                this.Description = taskTemplate.GetTitle_Language();

                List<BaseTask> yiTiaoLongKillTask = TaskModule.Instance.GetYiTiaoLongSubTask();
                // Only the first sub-task in the list decides completion.
                if (yiTiaoLongKillTask.Count > 0)
                {
                    TaskData firstTaskData = LeaderTaskDataHelper.GetTaskDataByID(yiTiaoLongKillTask[0].TaskId, false);
                    // If the first sub-task has no record, IsCompleted keeps its earlier value and
                    // no finish time is set.
                    if (firstTaskData != null)
                    {
                        TaskVO firstTaskTemplate = FlatBufferVO<TaskVO>.Instance.GetData(firstTaskData.TaskID);
                        IsCompleted = TaskVOLogic.JugeTaskComplete(firstTaskTemplate, firstTaskData.DoingTaskVal1);
                        // 由于一条龙的任务默认没有小窗给下一个子任务
                        if (IsCompleted)
                        {
                            // The finish time is written into the passed record itself before
                            // SortTask and the list event run.
                            taskData.FinishDateTime = Global.GetCorrectLocalTime();
                            TaskModule.Instance.SortTask();
                            UIEventCenter.Instance.Execute(EventType.GetTaskDataList);
                        }
                    }
                }
                else
                {
                    // An empty sub-task list counts as the whole chain being done.
                    IsCompleted = true;
                    taskData.FinishDateTime = Global.GetCorrectLocalTime();
                    TaskModule.Instance.SortTask();
                    UIEventCenter.Instance.Execute(EventType.GetTaskDataList);
                }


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
