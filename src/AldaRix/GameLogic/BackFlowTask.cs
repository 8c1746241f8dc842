/*
 * Builds the progress text for one task type. onUpdateData and DoTask only forward to BaseTask.
 * OnCollectUIData looks up the task config for the TaskData's id and asks TaskVOLogic whether
 * target 1 is met by DoingTaskVal1. It then writes the description, completion flag and counts
 * into the inherited fields.
 */
using AldaRix.GameFramework;
using Server.Data;
using AldaRix.GameData;
using PELLAREX;
using ZalbeRia;
using ProtoBuf;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 任务分为领取任务->任务目标(完成押镖任务)->交任务(自动任务会自动交需要回去完成的任务)
    /// 当前该任务在领取任务状态
    /// 当前该任务是在完成任务状态，仅自动任务，手动配置在交任务状态
    /// </summary>
    public class BackFlowTask : BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }


        /// <summary>
        /// 执行任务（仅自动任务才会执行）
        /// </summary>
        /// <returns></returns>
        public override bool DoTask()
        {
            return base.DoTask();
        }

        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null)
            {
                return;
            }

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);

            bool tmpIsCompleted = TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);
            string tmpDescription = "";
            int tmpCurrentNumber = 0;
            int tmpTargetNumber = 1;

            // A met target shows the destination NPC text and forces progress to 1 of 1. Otherwise
            // GetTaskTargetDescStr returns the text and fills both counts through its out
            // parameters.
            if (tmpIsCompleted)
            {
                tmpDescription = GetTaskDestNPCDesc(true);
                tmpCurrentNumber = tmpTargetNumber;
            }
            else
            {

                tmpDescription = GetTaskTargetDescStr(taskData, 1, out tmpCurrentNumber, out tmpTargetNumber);
            }

            mDescription = tmpDescription;
            IsCompleted = tmpIsCompleted;
            CurrentNumber = tmpCurrentNumber;
            mTargetNumber = tmpTargetNumber;
        }

    }
}
