/*
 * Fills the task-panel fields for an era task from the first target value in its task data. The
 * other overrides only delegate to the base.
 */
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 时代任务
    /// </summary>
    public class EraTask : BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        /// <summary>
        /// 直接执行任务
        /// </summary>
        public override bool DoTask()
        {
            return base.DoTask();
        }

        /// <summary>
        /// 同步收集界面数据
        /// </summary>
        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null)
                return;

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);

            // When the first target is met, the description points to the destination NPC and both
            // counts are 1. Otherwise GetTaskTargetDescStr supplies the description and both
            // counts through its out parameters.
            bool iscomplete = TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);

            string strDesc = "";
            int merchantNum = 0;
            int tagetnum = 1;
            if (iscomplete)
            {
                strDesc = GetTaskDestNPCDesc(true);
                merchantNum = tagetnum;
            }
            else
            {
                strDesc = GetTaskTargetDescStr(taskData, 1, out merchantNum, out tagetnum);
            }
            mDescription = strDesc;
            IsCompleted = iscomplete;
            CurrentNumber = merchantNum;
            mTargetNumber = tagetnum;
        }
    }
}
