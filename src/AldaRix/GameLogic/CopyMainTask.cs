/*
 * Turns a main-line task's config record and the server's progress data into the text and counters
 * shown in the task UI, and blocks starting a task flagged as fake by showing a hint instead.
 * OnCollectUIData has two modes. With no TaskData it describes the task from config and the role's
 * level alone. With TaskData it checks the target, the time limit and the publish window before it
 * picks the progress line. Its results land in mDescription, levelIsEnough, IsCompleted,
 * CurrentNumber and mTargetNumber.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System.Text;
    using ZalbeRia;

    public class CopyMainTask : BaseTask
    {
        /// <summary>
        /// When isFakeMainTask reports the task as fake, this shows a hint and returns false, so
        /// the base start logic never runs for it.
        /// </summary>
        public override bool DoTask()
        {
            if (this.isFakeMainTask())
            {
                Super.HintMainText(Global.GetLang("STR_101723"), false, false);
                return false;
            }
            return base.DoTask();
        }

        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
            if (TaskVOLogic.IsFinishAllCopyMainTask())
            {
            }
        }

        /// <summary>
        /// A null taskData takes the branch that uses only the config record and the role's level;
        /// a non-null one also weighs recorded progress and time.
        /// </summary>
        public override void OnCollectUIData(TaskData taskData)
        {
            string empty = string.Empty;
            int dataID;
            if (taskData == null)
            {
                // TaskId -100 is handled before m_TaskVO is checked, so it needs no config record:
                // it shows fixed text and counts as completed.
                if (base.TaskId == -100)
                {
                    base.Description = Global.GetLang("STR_101723");
                    base.IsCompleted = true;
                    return;
                }
                if (this.m_TaskVO == null)
                {
                    return;
                }
                // When the role's level is below LimitLevel, the task shows its title plus a level
                // hint and levelIsEnough becomes false; the progress fields are left untouched on
                // this path.
                if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
                {
                    StringBuilder builder = new StringBuilder("<TaskTitle>");
                    builder.Append(empty).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                    builder.Append("\n");
                    builder.Append(Global.GetLang("STR_101724"));
                    builder.Append("<TaskLevel>").Append(Global.GetShowLevel(this.TaskVO.LimitLevel, false, false)).Append("</>");
                    builder.Append(Global.GetLang("STR_101725"));
                    this.mDescription = builder.ToString();
                    this.levelIsEnough = false;
                    return;
                }
                // Otherwise the entry points at the source NPC with progress 0 of 1.
                this.mDescription = this.GetTaskSourceNPCDesc();
                base.IsCompleted = false;
                base.CurrentNumber = 0L;
                this.mTargetNumber = 1L;
                this.levelIsEnough = true;
            }
            else
            {
                string title = this.m_TaskVO.GetTitle_Language();
                int taskClass = this.m_TaskVO.TaskClass;
                // Target index 1 is checked against DoingTaskVal1; the result decides whether the
                // failure checks run and which description is built below.
                bool isTargetDone = (taskData != null) ? TaskVOLogic.JugeTaskTargetComplete(this.m_TaskVO, 1, taskData.DoingTaskVal1) : false;
                dataID = this.m_TaskVO.LimitLevel;
                int zhuanLevelLimit = this.m_TaskVO.LimitZhuanSheng;
                // levelIsEnough is set here for every non-null taskData, whatever the later
                // outcome.
                if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
                {
                    this.levelIsEnough = false;
                    StringBuilder levelHintBuilder = new StringBuilder();
                    levelHintBuilder.Append("<TaskTitle>").Append(empty).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                    levelHintBuilder.Append("\n");
                    levelHintBuilder.Append(Global.GetLang("STR_101724"));
                    levelHintBuilder.Append("<TaskLevel>").Append(Global.GetShowLevel(this.m_TaskVO.LimitLevel, false, false)).Append("</>");
                    levelHintBuilder.Append(Global.GetLang("STR_101725"));
                    this.mDescription = levelHintBuilder.ToString();
                }
                else
                {
                    this.levelIsEnough = true;
                }
                bool isFailed = false;
                if (!isTargetDone)
                {
                    int taketime = this.m_TaskVO.Taketime;
                    bool hasTimeLimit = (taskData != null) && (taketime > 0);
                    // Taketime is scaled by 1000 to match the millisecond clock: with Taketime 60
                    // and AddDateTime 10 000 ms, the task counts as failed from 70 000 ms on.
                    if (hasTimeLimit && ((ZalbeRia.Time.milliseconds - taskData.AddDateTime) >= (taketime * 0x3e8L)))
                    {
                        isFailed = true;
                        StringBuilder failedBuilder = new StringBuilder();
                        failedBuilder.Append(title);
                        failedBuilder.Append("<TaskFailed>").Append(Global.GetLang("STR_101726")).Append("</>");
                        this.mDescription = failedBuilder.ToString();
                    }
                    string pubStartTime = this.m_TaskVO.PubStartTime;
                    string pubEndTime = this.m_TaskVO.PubEndTime;
                    // The publish window applies only when both bounds are present; a current time
                    // outside start to end also marks the task failed, and either failure sets the
                    // description to the title plus the failure text.
                    if (!(string.IsNullOrEmpty(pubStartTime) || string.IsNullOrEmpty(pubEndTime)))
                    {
                        long milliseconds = ZalbeRia.Time.milliseconds;
                        long pubStartTicks = ConvertExt.SafeConvertToTicks(pubStartTime);
                        long pubEndTicks = ConvertExt.SafeConvertToTicks(pubEndTime);
                        if ((milliseconds < pubStartTicks) || (milliseconds > pubEndTicks))
                        {
                            isFailed = true;
                            StringBuilder failedBuilder = new StringBuilder();
                            failedBuilder.Append(title);
                            failedBuilder.Append("<TaskFailed>").Append(Global.GetLang("STR_101726")).Append("</>");
                            this.mDescription = failedBuilder.ToString();
                        }
                    }
                }
                // A failed task keeps only its failure text; IsCompleted, CurrentNumber and
                // mTargetNumber are not updated on that path.
                if (!isFailed)
                {
                    string description = "";
                    int currentNumber = 0;
                    int targetNumber = 1;
                    if (!isTargetDone)
                    {
                        if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
                        {
                            this.levelIsEnough = false;
                            StringBuilder levelHintBuilder = new StringBuilder();
                            levelHintBuilder.Append("<TaskTitle>").Append(empty).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                            levelHintBuilder.Append("\n");
                            levelHintBuilder.Append(Global.GetLang("STR_101724"));
                            levelHintBuilder.Append("<TaskLevel>").Append(Global.GetShowLevel(this.m_TaskVO.LimitLevel, false, false)).Append("</>");
                            levelHintBuilder.Append(Global.GetLang("STR_101725"));
                            description = levelHintBuilder.ToString();
                        }
                        else
                        {
                            this.levelIsEnough = true;
                            // A parent task shows its title and counts progress as DoingTaskVal1
                            // out of GetSubTaskSize(), e.g. 2 of 5 sub-tasks.
                            if (this.m_TaskVO.IsParentTask())
                            {
                                StringBuilder titleBuilder = new StringBuilder();
                                titleBuilder.Append("<TaskTitle>").Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                                description = titleBuilder.ToString();
                                titleBuilder = null;
                                currentNumber = (taskData != null) ? taskData.DoingTaskVal1 : 0;
                                targetNumber = this.m_TaskVO.GetSubTaskSize();
                            }
                            else
                            {
                                // A plain task lets GetTaskTargetDescStr supply the text and both
                                // the current and target counts for target 1.
                                description = this.GetTaskTargetDescStr(taskData, 1, out currentNumber, out targetNumber);
                            }
                        }
                    }
                    else
                    {
                        // A completed task shows full progress (currentNumber equals targetNumber) and points to the
                        // turn-in NPC.
                        currentNumber = targetNumber;
                        description = this.GetTaskDestNPCDesc(true);
                    }
                    this.mDescription = description;
                    base.IsCompleted = isTargetDone;
                    base.CurrentNumber = currentNumber;
                    this.mTargetNumber = targetNumber;
                }
            }
        }
    }
}
