/*
 * Adapts the shared task base to the main quest line. It forces the task to be shown after every
 * data update and refuses to start a task flagged by isFakeMainTask. It also turns server TaskData
 * into the description, completion flag and progress pair (CurrentNumber out of mTargetNumber)
 * that the UI reads. OnCollectUIData handles the case with no TaskData: a fixed placeholder for
 * TaskId -100, otherwise a level gate or a source-NPC hint. With TaskData it hands off to
 * OnCollectUIData_Common, which checks the time limit, the publish window and the level before
 * picking a description style.
 */
using Server.Data;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class MainTask : BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
            // Set after the base call, so whatever the base update leaves in IsForceShow is
            // overridden with true.
            this.IsForceShow = true;
        }

        public override bool DoTask()
        {
            // Shows a hint and returns false without calling the base, so nothing in base.DoTask
            // runs for such a task.
            if (isFakeMainTask())
            {
                Super.HintMainText(Global.GetLang("STR_101727"));
                return false;
            }
            
            return base.DoTask();
        }

        /// <summary>
        /// 收集数据
        /// </summary>
        public override void OnCollectUIData(Server.Data.TaskData taskData)
        {
            if (taskData == null)
            {
                // -100 is matched as a special id; it gets a fixed text and a completed 1/1
                // progress without consulting m_TaskVO.
                if (this.TaskId == -100)
                {
                    this.Description = Global.GetLang("STR_101727");
                    this.IsCompleted = true;
                    this.CurrentNumber = 1;
                    this.mTargetNumber = 1;
                }
                else
                {
                    if (this.m_TaskVO == null)
                        return;
                    string ConfigColor = string.Empty;
                    // The role is below the task's LimitLevel, so the description becomes the
                    // title plus the localized level requirement, while completion and progress
                    // are left as they were. ConfigColor is empty here, so nothing is inserted
                    // before the title.
                    if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
                    {
                        System.Text.StringBuilder AT2 = new System.Text.StringBuilder("<TaskTitle>").Append(ConfigColor).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                        AT2.Append("\n");
                        AT2.Append(Global.GetLang("STR_101724"));
                        AT2.Append("<TaskLevel>").Append(Global.GetShowLevel(this.TaskVO.LimitLevel, false, false)).Append("</>");
                        AT2.Append(Global.GetLang("STR_101725"));
                        this.mDescription = AT2.ToString();
                        this.levelIsEnough = false;
                    }
                    else
                    {
                        // Level is enough: the description shows where the task is picked up, with
                        // progress 0/1 and not completed.
                        this.mDescription = this.GetTaskSourceNPCDesc();
                        this.IsCompleted = false;
                        this.CurrentNumber = 0;
                        this.mTargetNumber = 1;
                        this.levelIsEnough = true;
                    }

                }
            }
            else
                this.OnCollectUIData_Common(taskData);
        }

        /// <summary>
        /// Requires m_TaskVO to be set; taskData may be null and is checked before this method
        /// reads its fields.
        /// </summary>
        public void OnCollectUIData_Common(Server.Data.TaskData taskData)
        {
            string titleStr = string.Empty;
            string title = this.m_TaskVO.GetTitle_Language();
            int taskClass = this.m_TaskVO.TaskClass;
            // Submittable means the first target's progress in DoingTaskVal1 meets the task's
            // requirement; with no TaskData it is false.
            bool isCanSubmit = taskData == null ? false : TaskVOLogic.JugeTaskTargetComplete(this.m_TaskVO, 1, taskData.DoingTaskVal1);
            int level = this.m_TaskVO.LimitLevel;
            int limitZhuan = this.m_TaskVO.LimitZhuanSheng;
            // The levelIsEnough set here is the value kept when the task can already be submitted,
            // since the later level check only runs for tasks that are not submittable.
            if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
            {
                this.levelIsEnough = false;

                System.Text.StringBuilder AT = new System.Text.StringBuilder();
                AT.Append("<TaskTitle>").Append(titleStr).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                AT.Append("\n");
                AT.Append(Global.GetLang("STR_101724"));
                AT.Append("<TaskLevel>").Append(Global.GetShowLevel(this.m_TaskVO.LimitLevel, false, false)).Append("</>");
                AT.Append(Global.GetLang("STR_101725"));
                this.mDescription = AT.ToString();
            }
            else
            {
                this.levelIsEnough = true;
            }

            // The expiry checks only run while the task is not yet submittable, so a submittable
            // task is never marked failed by time.
            bool TaskIsInvilidate = false;
            if (!isCanSubmit)
            {
                int taketime = this.m_TaskVO.Taketime;
                // Taketime is in seconds and AddDateTime in milliseconds: with Taketime 600, the
                // task fails once 600000 ms have passed since it was added.
                if (taskData != null && taketime > 0 &&
                    (ZalbeRia.Time.milliseconds - taskData.AddDateTime) >= taketime * 1000)
                {
                    TaskIsInvilidate = true;
                    System.Text.StringBuilder AT = new System.Text.StringBuilder();
                    AT.Append(title);
                    AT.Append("<TaskFailed>").Append(Global.GetLang("STR_101726")).Append("</>");
                    this.mDescription = AT.ToString();
                }

                string publishBeginTime = this.m_TaskVO.PubStartTime;
                string publishEndTime = this.m_TaskVO.PubEndTime;
                // The publish window applies only when both bounds are set; a time equal to either
                // bound counts as inside.
                if (!string.IsNullOrEmpty(publishBeginTime) && !string.IsNullOrEmpty(publishEndTime))
                {
                    long serverTime = ZalbeRia.Time.milliseconds;
                    long publishBeginTick = ConvertExt.SafeConvertToTicks(publishBeginTime);
                    long publishEndTick = ConvertExt.SafeConvertToTicks(publishEndTime);
                    if (serverTime < publishBeginTick || serverTime > publishEndTick)
                    {
                        TaskIsInvilidate = true;
                        System.Text.StringBuilder AT = new System.Text.StringBuilder();
                        AT.Append(title);
                        AT.Append("<TaskFailed>").Append(Global.GetLang("STR_101726")).Append("</>");
                        this.mDescription = AT.ToString();
                    }
                }
            }

            // An invalid task keeps the failure text and skips the updates of IsCompleted and
            // progress below.
            if (!TaskIsInvilidate)
            {
                string desc = "";
                int value1 = 0;
                int value2 = 1;
                if (!isCanSubmit)
                {
                    // The same level gate as above, but here its text becomes the final
                    // description, with progress left at 0/1.
                    if (this.m_TaskVO.LimitLevel > Global.Data.roleData.Level)
                    {
                        this.levelIsEnough = false;
                        System.Text.StringBuilder AT = new System.Text.StringBuilder();
                        AT.Append("<TaskTitle>").Append(titleStr).Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                        AT.Append("\n");
                        AT.Append(Global.GetLang("STR_101724"));
                        AT.Append("<TaskLevel>").Append(Global.GetShowLevel(this.m_TaskVO.LimitLevel, false, false)).Append("</>");
                        AT.Append(Global.GetLang("STR_101725"));
                        desc = AT.ToString();
                    }
                    else
                    {
                        this.levelIsEnough = true;
                        // A parent task shows only its title, and its progress is DoingTaskVal1
                        // against the number of sub-tasks; for example, 3 with 5 sub-tasks
                        // displays 3/5.
                        if (this.m_TaskVO.IsParentTask())
                        {
                            System.Text.StringBuilder AT = new System.Text.StringBuilder();
                            AT.Append("<TaskTitle>").Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                            desc = AT.ToString();
                            AT = null;
                            value1 = taskData == null ? 0 : taskData.DoingTaskVal1;
                            value2 = this.m_TaskVO.GetSubTaskSize();
                        }
                        else
                        {
                            desc = this.GetTaskTargetDescStr(taskData, BaseTask.NO_1, out value1, out value2);
                        }

                        // Retags the target text's <Task> markup so the name is styled as a
                        // monster name; the submittable branch uses <TaskNPCName> instead.
                        desc = desc.Replace("<Task>", "<TaskMonsterName>");
                    }
                }
                else
                {
                    // Submittable tasks that open the finish UI directly keep showing their target
                    // text plus a localized tip. The others show the destination NPC, with
                    // progress forced to 1/1.
                    if (this.m_TaskVO.IsDirectOpenSubmitTaskFinishUI())
                    {
                        if (this.m_TaskVO.IsParentTask())
                        {
                            System.Text.StringBuilder AT = new System.Text.StringBuilder();
                            AT.Append("<TaskTitle>").Append(this.m_TaskVO.GetTitle_Language()).Append("</>");
                            desc = AT.ToString();
                            AT = null;
                            value1 = taskData == null ? 0 : taskData.DoingTaskVal1;
                            value2 = this.m_TaskVO.GetSubTaskSize();
                        }
                        else
                        {
                            desc = this.GetTaskTargetDescStr(taskData, BaseTask.NO_1, out value1, out value2);
                            // The tip and the retag are skipped when the target text is empty.
                            if (!string.IsNullOrEmpty(desc))
                            {
                                desc += Global.GetLang("MainTask_Tips1");
                                desc = desc.Replace("<Task>", "<TaskNPCName>");
                            }
                        }
                    }
                    else
                    {
                        desc = this.GetTaskDestNPCDesc(true);
                        value2 = NO_1;
                        value1 = value2;
                    }

                    
                }
                // Final write for a valid task: IsCompleted mirrors isCanSubmit, and the progress
                // pair comes from whichever branch ran.
                this.mDescription = desc;
                this.IsCompleted = isCanSubmit;
                this.CurrentNumber = value1;
                this.mTargetNumber = value2;
            }
            }

        }
    }
