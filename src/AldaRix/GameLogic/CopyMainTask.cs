namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System.Text;
    using ZalbeRia;

    public class CopyMainTask : BaseTask
    {
        /// <summary>
        /// Placeholder tasks don't run; they only show a hint.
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
        /// Builds the tracker text. With no task data it shows either the placeholder id -100, a
        /// level gate or the source NPC; with data, failure and progress override in order.
        /// </summary>
        public override void OnCollectUIData(TaskData taskData)
        {
            string empty = string.Empty;
            int dataID;
            if (taskData == null)
            {
                // -100 marks the placeholder entry and counts as completed so it shows no
                // progress.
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
                // The level gate returns before progress is set, so CurrentNumber and the target
                // stay as they were.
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
                // Completion is judged on target 1 against DoingTaskVal1.
                bool flag2 = (taskData != null) ? TaskVOLogic.JugeTaskTargetComplete(this.m_TaskVO, 1, taskData.DoingTaskVal1) : false;
                dataID = this.m_TaskVO.LimitLevel;
                int zhuanLevelLimit = this.m_TaskVO.LimitZhuanSheng;
                if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
                {
                    this.levelIsEnough = false;
                    StringBuilder builder2 = new StringBuilder();
                    builder2.Append("<TaskTitle>").Append(empty).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                    builder2.Append("\n");
                    builder2.Append(Global.GetLang("STR_101724"));
                    builder2.Append("<TaskLevel>").Append(Global.GetShowLevel(this.m_TaskVO.LimitLevel, false, false)).Append("</>");
                    builder2.Append(Global.GetLang("STR_101725"));
                    this.mDescription = builder2.ToString();
                }
                else
                {
                    this.levelIsEnough = true;
                }
                bool flag3 = false;
                if (!flag2)
                {
                    int taketime = this.m_TaskVO.Taketime;
                    bool flag5 = (taskData != null) && (taketime > 0);
                    // Taketime is in seconds; for example, 30 means the task fails once 30000 ms
                    // have passed since AddDateTime.
                    if (flag5 && ((ZalbeRia.Time.milliseconds - taskData.AddDateTime) >= (taketime * 0x3e8L)))
                    {
                        flag3 = true;
                        StringBuilder builder3 = new StringBuilder();
                        builder3.Append(title);
                        builder3.Append("<TaskFailed>").Append(Global.GetLang("STR_101726")).Append("</>");
                        this.mDescription = builder3.ToString();
                    }
                    string pubStartTime = this.m_TaskVO.PubStartTime;
                    string pubEndTime = this.m_TaskVO.PubEndTime;
                    // The publish window applies only when both ends are set; outside it the task
                    // shows as failed.
                    if (!(string.IsNullOrEmpty(pubStartTime) || string.IsNullOrEmpty(pubEndTime)))
                    {
                        long milliseconds = ZalbeRia.Time.milliseconds;
                        long num6 = ConvertExt.SafeConvertToTicks(pubStartTime);
                        long num7 = ConvertExt.SafeConvertToTicks(pubEndTime);
                        if ((milliseconds < num6) || (milliseconds > num7))
                        {
                            flag3 = true;
                            StringBuilder builder4 = new StringBuilder();
                            builder4.Append(title);
                            builder4.Append("<TaskFailed>").Append(Global.GetLang("STR_101726")).Append("</>");
                            this.mDescription = builder4.ToString();
                        }
                    }
                }
                // A failed task keeps the failure text and skips all progress fields.
                if (!flag3)
                {
                    string str4 = "";
                    int num = 0;
                    int num2 = 1;
                    if (!flag2)
                    {
                        if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
                        {
                            this.levelIsEnough = false;
                            StringBuilder builder5 = new StringBuilder();
                            builder5.Append("<TaskTitle>").Append(empty).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                            builder5.Append("\n");
                            builder5.Append(Global.GetLang("STR_101724"));
                            builder5.Append("<TaskLevel>").Append(Global.GetShowLevel(this.m_TaskVO.LimitLevel, false, false)).Append("</>");
                            builder5.Append(Global.GetLang("STR_101725"));
                            str4 = builder5.ToString();
                        }
                        else
                        {
                            this.levelIsEnough = true;
                            if (this.m_TaskVO.IsParentTask())
                            {
                                StringBuilder builder6 = new StringBuilder();
                                builder6.Append("<TaskTitle>").Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                                str4 = builder6.ToString();
                                builder6 = null;
                                // A parent task counts finished subtasks out of its subtask count.
                                num = (taskData != null) ? taskData.DoingTaskVal1 : 0;
                                num2 = this.m_TaskVO.GetSubTaskSize();
                            }
                            else
                            {
                                str4 = this.GetTaskTargetDescStr(taskData, 1, out num, out num2);
                            }
                        }
                    }
                    else
                    {
                        // A completed task shows full progress (num equals num2) and points to the
                        // turn-in NPC.
                        num = num2;
                        str4 = this.GetTaskDestNPCDesc(true);
                    }
                    this.mDescription = str4;
                    base.IsCompleted = flag2;
                    base.CurrentNumber = num;
                    this.mTargetNumber = num2;
                }
            }
        }
    }
}
