/*
 * Fills the shared task UI fields (description, completion, current and target counts) for a
 * branch-line task. Only target 1 is checked, against DoingTaskVal1.
 */
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 支线任务
    /// </summary>
    public class BranchLineTask : BaseTask
    {
        /// <summary>
        /// A finished task shows the destination NPC text with progress 1/1; otherwise target 1's
        /// description and counts.
        /// </summary>
        public override void OnCollectUIData(TaskData taskData)
        {
            // A null task returns early and leaves the fields from the previous call unchanged.
            if (taskData == null)
                return;

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
            bool iscomplete = TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);

            string strDesc = "";
            int currNum = 0;
            int targetNum = 1;
            if (iscomplete)
            {
                strDesc = GetTaskDestNPCDesc(true);
                currNum = targetNum;
            }
            else
            {
                // The out arguments overwrite both starting values, so the counts come from the
                // task target.
                strDesc = GetTaskTargetDescStr(taskData, 1, out currNum, out targetNum);
            }
            mDescription = strDesc;
            IsCompleted = iscomplete;
            CurrentNumber = currNum;
            mTargetNumber = targetNum;
        }
    }
}
