//================================
//游戏开始7日任务,7日-3
//================================
using PELLAREX;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Shows the first-day guide chain. Each bind and refresh swaps in the first pending guide task
    /// from TaskModule, then shows the chain title, the overall progress and the current step,
    /// instead of the task passed to the constructor.
    /// </summary>
    public class FirstDayGuideTaskItemWidget : TaskItemBaseWidget
    {
        public RichTextBlock m_RichTextBlock_1; //描述
        public TMImage m_TMImage_line1; //分割线
        public TMImage m_TMImage_175; //圆圈

        public FirstDayGuideTaskItemWidget(BaseTask baseTask)
        {
            task = baseTask;
        }

        public override TaskItemType GetTaskItemType()
        {
            return TaskItemType.FirstDayGuide;
        }

        public override void BindWidget(PrefabWidget mainWindow)
        {
            base.BindWidget(mainWindow);
            // The divider line is hidden once at bind time, and nothing in this class shows it
            // again.
            m_TMImage_line1 = mMainWindow.GetWidgetByName("TMImage_line1") as TMImage;
            m_TMImage_line1.Visibility = UIVisibility.Hidden;
            m_RichTextBlock_1 = mMainWindow.GetWidgetByName("RichTextBlock_1") as RichTextBlock;
            m_TMImage_175 = mMainWindow.GetWidgetByName("TMImage_175") as TMImage;

            // Fills in text and progress right away, so the row is not blank until the first
            // UpdateUI call.
            UpdateData();
        }

        public override void UpdateUI(int refreshUiType)
        {
            base.UpdateUI(refreshUiType);
            UpdateData();
        }

        public void UpdateData()
        {
            List<BaseTask> tasks = TaskModule.Instance.GetFirstDayGuideTask();
            if (tasks != null && tasks.Count > 0)
            {
                // Progress starts at zero out of the number of pending guide tasks and is
                // overwritten below once server data is known. With a null or empty list nothing
                // in the row changes.
                SetProgress(0, tasks.Count);
                var baseTask = tasks[0];
                // The widget's task field now refers to the first pending guide task, not the one
                // given to the constructor.
                task = baseTask;
                int taskCount = TaskModule.Instance.FirstDayGuideTaskCount;
                // Temporary title that shows the total as both numerator and denominator. It is
                // replaced by the bare title when server data exists.
                SetTaskDescription(TaskModule.Instance.FirstDayGuideTaskTitle + string.Format("({0}/{1})", taskCount, taskCount));
                if (baseTask != null)
                {
                    TaskData serverData = LeaderTaskDataHelper.GetTaskDataByID(baseTask.TaskId);
                    int finishCount = 0;
                    if (serverData != null)
                    {
                        // finishCount comes from TaskModule and is paired with
                        // FirstDayGuideTaskCount, not with the list size used for the first
                        // SetProgress.
                        finishCount = TaskModule.Instance.FinishFirstDayGuideTaskCount(baseTask.TaskId);
                        SetTaskDescription(TaskModule.Instance.FirstDayGuideTaskTitle);
                        // mCompleteEffect is pointed at mCompleteEffectZhi before its visibility
                        // is set.
                        mCompleteEffect = mCompleteEffectZhi;
                        TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(serverData.TaskID);
                        if (taskVo != null)
                        {
                            var finish = TaskVOLogic.JugeTaskComplete(taskVo, serverData.DoingTaskVal1);
                            if (mCompleteEffect != null)
                            {
                                mCompleteEffect.Visibility = finish ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
                            }
                            if (finish)
                            {
                                m_RichTextBlock_1.text = baseTask.Description;
                            }
                            else
                            {
                                // Example: description "X", DoingTaskVal1 2 and TargetNum1 5 give
                                // "X (2/5)" with the complete effect hidden. Once JugeTaskComplete
                                // reports the target met, only "X" is shown and the effect is
                                // visible.
                                m_RichTextBlock_1.text = baseTask.Description + string.Format(" ({0}/{1})", Global.ToString_Region(serverData.DoingTaskVal1), Global.ToString_Region(taskVo.TargetNum1));
                            }

                        }
                        SetProgress(finishCount, taskCount);
                    }
                    else
                    {
                         
                        // A missing server record for the first guide task is treated as the whole
                        // chain being finished. The row shows the finished text, reports the last
                        // guide task complete to TaskModule, fills the progress and shows the
                        // complete effect.
                        m_RichTextBlock_1.text = Global.GetLang("STR_111035");
                        TaskModule.Instance.CompleteTask(TaskModule.Instance.FirstDayGuideLastTaskId, (int)TaskState.Complete);
                        SetProgress(taskCount, taskCount);
                        baseTask.IsCompleted = true;
                        mCompleteEffect = mCompleteEffectZhi;
                        if (mCompleteEffect != null)
                        {
                            mCompleteEffect.Visibility = UIVisibility.SelfHitTestInvisible;
                        }
                    }
                }

            }
        }
        public override void ClearUI()
        {
            // Drops the bound widget references, so BindWidget must run again before UpdateUI can
            // write to them.
            base.ClearUI();
            m_RichTextBlock_1 = null; //描述
            m_TMImage_line1 = null; //分割线
            m_TMImage_175 = null; //圆圈
        }

    }

}
