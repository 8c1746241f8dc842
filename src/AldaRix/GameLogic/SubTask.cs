/*
 * Represents a child task whose UI progress is derived from its parent task's data.
 * OnCollectUIData looks up the parent's TaskData and chooses one of three displays. If the
 * parent's multiProgress already has at least as many entries as the parent has subtasks, the
 * counter shows full progress with no text and not completed. If only this subtask's id is listed,
 * it shows completed text with full progress. Otherwise it checks this subtask's own target
 * against its config.
 */
using AldaRix.GameData;
using System;
using Server.Data;
using Mellalia.Contract;

namespace AldaRix.GameLogic
{
    public class SubTask : BaseTask
    {
        public BaseTask parentTask;

        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        public override void OnCollectUIData(TaskData taskData)
        {
            // If the parent has no TaskData, the method returns and this subtask's UI fields keep
            // their previous values.
            TaskData parentTaskData = LeaderTaskDataHelper.GetTaskDataByID(parentTask.TaskId);
            if (parentTaskData == null)
                return;

            if (parentTaskData.multiProgress != null && parentTaskData.multiProgress.Count >= parentTask.GetSubTaskSize())
            {
                int currentNum = 0;
                int exNum = 1;
                GetSubTaskTargetDesStr(taskData, 1, out currentNum, out exNum);
                // Overwriting current with target makes the counter read full, for example 3/3
                // instead of the actual count.
                currentNum = exNum;
                this.mDescription = string.Empty;
                this.IsCompleted = false;
                this.CurrentNumber = currentNum;
                this.mTargetNumber = exNum;
            }
            else if (parentTaskData.multiProgress != null && parentTaskData.multiProgress.Contains(m_TaskId))
            {
                string des = "";
                int currentNum2 = 0;
                int exNum2 = 1;
                des = GetCompleteSubTaskTargetDesStr(1, out currentNum2, out exNum2);
                currentNum2 = exNum2;
                this.mDescription = des;
                this.IsCompleted = true;
                this.CurrentNumber = currentNum2;
                this.mTargetNumber = exNum2;
            }
            else
            {
                TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(m_TaskId);
                // DoingTaskVal1 is treated as 0 when taskData is null, so a missing record is
                // evaluated as no progress.
                bool complete = TaskVOLogic.JugeTaskTargetComplete(vo, 1, (taskData != null ? taskData.DoingTaskVal1 : 0));

                string des = "";
                int currentNum = 0;
                int exNum = 1;
                if (complete)
                {
                    // Once the target is met, the text switches to the destination NPC and
                    // progress shows exNum over exNum, which is 1/1 because exNum is never
                    // reassigned in this branch.
                    des = GetTaskDestNPCDesc(false);
                    currentNum = exNum;
                }
                else
                {
                    des = GetSubTaskTargetDesStr(taskData, 1, out currentNum, out exNum);
                }
                this.mDescription = des;
                this.IsCompleted = false;
                this.CurrentNumber = currentNum;
                this.mTargetNumber = exNum;
            }
        }
    }
}
