/*
 * Turns a server task record into tracker text for a task with one target, and marks the task as
 * clicked the first time it is run. OnCollectUIData keeps the record and its template, checks
 * target 1 against DoingTaskVal1, and stores the description, completion flag and counts on the
 * base task. DoTask refreshes the data and the item view before passing on to the base class.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;

    public class EmpirePatrolTask : BaseTask
    {
        //特功任务数据
        public Server.Data.TaskData mTaskData;
        public TaskVO mTaskVO;
        public int mLastTime = 0;
        public bool isClicked = false;


        public override void onUpdateData(int triggerType = -1) { base.onUpdateData(triggerType); }
        
        public override bool DoTask()
        {
            // isClicked is set once, so later calls skip the refresh and go straight to
            // base.DoTask.
            if (!isClicked)
            {
                isClicked = true;
                onUpdateData(-1);
                itemView.UpdateUI(-1);
            }

            return base.DoTask();
        }

        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null)
                return;

            mTaskData = taskData;
            mTaskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);

            // Only target index 1 is checked. A complete target shows the destination NPC text and
            // sets the count to the target, for example 1 of 1.
            bool bComplete = TaskVOLogic.JugeTaskTargetComplete(this.mTaskVO, 1, taskData.DoingTaskVal1);

            string strDescription = "";
            int currentNumber = 0;
            int TargetNumber = 1;

            if (bComplete)
            {
                strDescription = GetTaskDestNPCDesc(true);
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
