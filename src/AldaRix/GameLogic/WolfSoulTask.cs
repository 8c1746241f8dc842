/*
 * Shows a task with one target plus a countdown. OnCollectUIData fills the description and counts,
 * and keeps the record and the template. UpdateTimer later rewrites the description with the time
 * left until the record's EndDateTime. UpdateTimer returns false until OnCollectUIData has stored
 * mTaskData.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;

    public class WolfSoulTask : BaseTask
    {
        //特功任务数据
        public Server.Data.TaskData mTaskData;
        public TaskVO mTaskVO;
        /// <summary>
        /// Holds the last whole-second value shown, so the text is rebuilt only when that value
        /// changes.
        /// </summary>
        public int mLastTime = 0;

        public override void onUpdateData(int triggerType = -1) { base.onUpdateData(triggerType); }

        public override bool DoTask()
        {
            return base.DoTask();
        }

        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null)
                return;

            mTaskData = taskData;
            mTaskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);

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

        public bool UpdateTimer(out bool remove)
        {
            remove = false;

            if (mTaskData != null)
            {
                // The difference is scaled by 0.001, so the times are in milliseconds. For
                // example, 90500 ms left becomes 90 seconds after truncation, and 999 ms left
                // becomes 0.
                int timeLeft = (int)((mTaskData.EndDateTime - AldaRix.GameFramework.Global.GetCorrectLocalTime()) * 0.001f);

                // remove turns true once no whole second is left, even when the text is not
                // rebuilt.
                remove = timeLeft <= 0;
                if (timeLeft != mLastTime)
                {
                    mDescription = string.Format(Super.GetTaskTargetDesc(m_TaskVO, 1, true), UIHelper.FormatDHMS3(timeLeft, "-"));
                    ZalbeRia.Debug.LogWarning("WolfSoulTask | " + this.mDescription);
                    this.mLastTime = timeLeft;
                    // true means the description changed and the caller should redraw.
                    return true;
                }

            }

            return false;
        }
    }
}
