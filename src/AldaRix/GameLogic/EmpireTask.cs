/*
 * Builds tracker text for a task with one target from its server record and template, and leaves
 * updating and running the task to the base class. Completion of target 1 picks either the
 * destination NPC text or the target progress text.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;

    public class EmpireTask : BaseTask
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
            if (taskData == null)
                return;
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
            // The template is only a local here and is not kept on the object.
            bool bComplete = TaskVOLogic.JugeTaskTargetComplete(vo, 1, taskData.DoingTaskVal1);

            string strDescription = "";
            int currentNumber = 0;
            int TargetNumber = 1;

            if (bComplete)
            {
                strDescription = GetTaskDestNPCDesc(true);
                // When the target is complete, GetTaskTargetDescStr is not called, so the count
                // stays at the default target of 1.
                currentNumber = TargetNumber;
            }
            else
            {
                strDescription = GetTaskTargetDescStr(taskData, 1, out currentNumber, out TargetNumber);
            }

            this.mDescription = strDescription;
            this.IsCompleted = bComplete;
            this.CurrentNumber = currentNumber;
            this.mTargetNumber = TargetNumber;
        }
    }
}
