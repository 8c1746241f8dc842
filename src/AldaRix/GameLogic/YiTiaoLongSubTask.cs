/*
 * Builds tracker text for a chain sub-task from its template's target line, and leaves running the
 * task to the base class. Completion comes from the template and DoingTaskVal1. The <Task>
 * placeholder becomes the NPC-name placeholder when the task is complete and the monster-name
 * placeholder otherwise.
 */
namespace AldaRix.GameLogic
{
    using System;
    using Server.Data;
    using AldaRix.GameData;

    /// <summary>
    /// 一条龙子任务不需要上缴任务
    /// </summary>
    public class YiTiaoLongSubTask : BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        public override bool DoTask()
        {
            return base.DoTask();
        }


        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null) return;

            TaskVO taskTemplate = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
            // Without a template, IsCompleted and Description keep their earlier values.
            if (taskTemplate == null) return;

            IsCompleted = TaskVOLogic.JugeTaskComplete(taskTemplate, taskData.DoingTaskVal1);

            // 任务目标描述
            this.Description = taskTemplate.GetMissionTarget_Language();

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
