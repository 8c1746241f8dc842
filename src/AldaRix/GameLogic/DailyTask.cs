/*
 * Builds the task-panel display state for the daily prestige task. OnCollectUIData fills
 * CurrentNumber, mTargetNumber, IsCompleted and mDescription from one of two sources. When the
 * daily task UI is open, the source is the configured reset count minus the role's used resets.
 * Otherwise it is the task's own first target value. DoTask flips isClicked once while that UI is
 * open, and refreshes the data and the item view. IsProcessDailyTask is a static check for the two
 * special task ids, and it starts pathfinding to an NPC for StartTask.
 */
using AldaRix;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 日常声望任务
    /// </summary>
    public class DailyTask : BaseTask
    {
        /// <summary>
        /// IsProcessDailyTask treats this id as the start task; its Parameters field holds the
        /// activity id used to route to that activity's NPC.
        /// </summary>
        public static int StartTask = 50005;
        /// <summary>
        /// IsProcessDailyTask reports this id as handled without any side effect.
        /// </summary>
        public static int EndTask = 50000;

        //是否被点击过
        public bool isClicked = false;

        /// <summary>
        /// Only delegates to the base implementation.
        /// </summary>
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        /// <summary>
        /// 直接执行任务
        /// </summary>
        public override bool DoTask()
        {
            // The refresh happens once, on the first call while the daily UI is open; onUpdateData
            // runs before itemView.UpdateUI so the view redraws from the updated fields.
            if (TaskModule.IsOpenDailyTaskUI())
            {
                if(isClicked == false)
                {
                    isClicked = true;
                    onUpdateData();
                    itemView.UpdateUI();
                }
            }

            // Runs on every call, clicked or not, and its result is what DoTask returns.
            return base.DoTask();
        }

        /// <summary>
        /// 同步收集界面数据
        /// </summary>
        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null)
                return;

            // If no config record is found, every display field is left as it was.
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
            if(taskVO != null)
            {
                if (TaskModule.IsOpenDailyTaskUI())
                {
                    int targetNumber = UnifiedConfig.SpecialPara.GetIntData("Resetting");
                    // Remaining count equals configured "Resetting" minus used resets, clamped at
                    // zero; e.g. target 3 and resettimes 1 gives 2 of 3, not completed.
                    CurrentNumber = targetNumber - Global.Data.roleData.dailyPrestigeData.resettimes;
                    if(CurrentNumber < 0)
                    {
                        CurrentNumber = 0;
                    }

                    mTargetNumber = targetNumber;
                    //任务面板只有“前往”和“已完成”的区分
                    IsCompleted = CurrentNumber >= mTargetNumber;
                    mDescription = GetWaitDescription();
                    if(isClicked == false)
                    {
                        // Before the first click, any remaining count above zero appends the done
                        // text to the description.
                        if(CurrentNumber > 0)
                        {
                            mDescription += Global.GetLang("Prestige_done");
                        }
                    }
                }
                else
                {
                    // Outside the daily UI, completion is judged on the task's first target
                    // against DoingTaskVal1; a met target also appends the done text.
                    string tskdesc = GetTaskDescription(m_TaskId);
                    int targetNum = taskVO.TargetNum1New;
                    bool isComplete = TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);
                    if (isComplete)
                    {
                        tskdesc += Global.GetLang("Prestige_done");
                    }
                    mDescription = tskdesc;
                    IsCompleted = isComplete;
                    CurrentNumber = taskData.DoingTaskVal1;
                    mTargetNumber = targetNum;
                }
            }
        }

        /// <summary>
        /// Produces the title wrapped in TaskTitle tags, a newline, then the mission target,
        /// reading m_TaskVO.
        /// </summary>
        public string GetWaitDescription()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<TaskTitle>");
            sb.Append(m_TaskVO.GetTitle_Language());
            sb.Append("</>");
            sb.Append('\n');
            sb.Append(m_TaskVO.GetMissionTarget_Language());

            return sb.ToString();
        }

        public string GetTaskDescription(int taskId)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            if(taskVO != null)
            {
                // Only a DailyTask-class record with non-null prestige data produces text; every
                // other case returns an empty string.
                if(taskVO.TaskClass == (int)TaskClasses.DailyTask)
                {
                    DailyPrestigeData dailyPrestigeData = Global.Data.roleData.dailyPrestigeData;
                    if(dailyPrestigeData != null)
                    {
                        int processed = dailyPrestigeData.taskprogress;
                        //取参数表的ID
                        int complete = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.Complete);
                        sb.Append("<TaskTitle>");
                        sb.Append(taskVO.GetTitle_Language());

                        // Once progress reaches the Complete parameter, the title tag closes
                        // before the done text; otherwise the progress stays inside the tag.
                        if (processed >= complete)
                        {
                            sb.Append("</>");
                            sb.Append(Global.GetLang("Prestige_done"));
                        }
                        else
                        {
                            // Example: Complete 10 and processed 3 format as 3 and 9. A negative
                            // result is replaced by 1.
                            int remainCompelet = complete - 1;
                            if (remainCompelet < 0)
                            {
                                remainCompelet = 1;
                            }
                            sb.Append(string.Format(Global.GetLang("STR_TASK_HUAN"), processed, remainCompelet));
                            sb.Append("</>");
                        }
                        
                        sb.Append('\n');
                        sb.Append(taskVO.GetMissionTarget_Language());
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 用于检测，某种任务状态是否是处理的状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static bool IsProcessDailyTask(int taskId)
        {
            if(taskId == StartTask)
            {
                TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
                // The task's Parameters value is read as an ActivityId; if no activity matches,
                // execution falls through and returns false.
                int activityId = taskVO.Parameters.SafeConvertToInt32();
                ActivityVO activityVO = ActivityVO.GetActivityVOByActivityID((ActivityId)activityId);
                if(activityVO != null)
                {
                    activityVO.AutoFindRoadToNpc();
                    return true;
                }
            }

            if(taskId == EndTask)
            {
                return true;
            }

            return false;
        }
    }
}
