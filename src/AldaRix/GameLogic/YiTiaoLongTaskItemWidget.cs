/*
 * Shows the YiTiaoLong task chain. InitData runs on bind and on each refresh. It reads the chain's
 * main task from TaskModule and shows its title, with progress as the count of multiProgress
 * entries against TargetNum1New. It also shows the first pending sub-task's description with its
 * own count. Along the way it writes YiTiaoLongComplete, IsCompleted and YiTiaoLongSubTaskId onto
 * the widget's task. UpdateUI then turns IsCompleted into the completed look through the IsFinish
 * setter.
 */
using PELLAREX;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
    //一条龙任务
    public class YiTiaoLongTaskItemWidget : TaskItemBaseWidget
    {
        /// <summary>
        /// 默认的构造方法
        /// </summary>
        /// <param name="baseTask"></param>
        public YiTiaoLongTaskItemWidget(BaseTask baseTask)
        {
            task = baseTask; // 在基本的任务类中，数据是一样的，所以需要构造函数来初始化任务类型
             // 一条龙任务，
        }
        
        public RichTextBlock m_RichTextBlock_1; //描述1
        public TMImage m_TMImage_line1; //分割线1
        public TMImage m_TMImage_175; //圆圈1

        public override TaskItemType GetTaskItemType()
        {
            return TaskItemType.YiTiaoLong;
        }

        // 连接UI和任务数据
        public override void BindWidget(PrefabWidget mainWindow)
        {
            base.BindWidget(mainWindow);
            m_TMImage_line1 = mMainWindow.GetWidgetByName("TMImage_line1") as TMImage;
            // The divider is hidden at bind time and never shown by this class.
            m_TMImage_line1.Visibility = UIVisibility.Hidden;
            m_RichTextBlock_1 = mMainWindow.GetWidgetByName("RichTextBlock_1") as RichTextBlock;
            m_TMImage_175 = mMainWindow.GetWidgetByName("TMImage_175") as TMImage;

            // The award icon uses the id stored under the special config parameter PackageShowID.
            DisplayAwardIconInvokeByChild(UnifiedConfig.SpecialPara.GetIntData("PackageShowID"));
            InitData();
        }

        public void InitData()
        {
            // This local task is the chain's main task from TaskModule. The assignments below go
            // through this.task, the widget's own task.
            BaseTask task = TaskModule.Instance.GetTask(TaskClasses.YiTiaoLongTask, -1);
            if (task == null) return;
            int taskTotalCount = 0;//总数
            int count = task.TaskVO.TargetNum1New;
            TaskData serverData = LeaderTaskDataHelper.GetTaskDataByID(task.TaskId);
            if (serverData != null)
            {
                taskTotalCount = serverData.DoingTaskVal1;
            }
            int finishCount = 0;//完成次数
            // The finished count is the number of multiProgress entries; with no server record it
            // stays 0.
            if (serverData != null && serverData.multiProgress != null)
            {
                finishCount = serverData.multiProgress.Count;
            }
            SetProgress(finishCount, count);

            SetTaskDescription(task.TaskVO.GetTitle_Language());
            //set ico
            if (finishCount >= count)
            {
                icon.SetVisibility(UIVisibility.Collapsed);
            }

            // Example: with TargetNum1New 5, five progress entries hide the icon and mark the
            // chain complete, and three entries mark it not complete. More than five hides the
            // icon but leaves YiTiaoLongComplete unchanged.
            if (finishCount == count)
            {//主任务完成 设置为完成
                this.task.YiTiaoLongComplete = true;
            }
            else if (finishCount < count)
            {
                this.task.YiTiaoLongComplete = false;
            }

            List<BaseTask> tasks = TaskModule.Instance.GetYiTiaoLongSubTask();
            // No pending sub-tasks means the chain is done. The row is marked completed, shows the
            // finished text and sets the bound sub-task id to -1.
            if (tasks == null || tasks.Count <= 0) { ZalbeRia.Debug.LogError("----YiTiaoLongTaskItemWidget.BindWidget()----NULL--"); this.task.IsCompleted = true; m_RichTextBlock_1.text = Global.GetLang("STR_111035");     BindFirstSubTaskToMainTask(-1); return; }

            BaseTask first = tasks[0];
            if (first != null)
            {
                BindFirstSubTaskToMainTask(first.TaskId);//绑定一条龙子任务数据到主任务数据上
                
                
                TaskData data = LeaderTaskDataHelper.GetTaskDataByID(first.TaskId);
                int finish = 0;
                int taskCount = 0;
                if (data != null)
                {
                    finish = data.DoingTaskVal1;
                    taskCount = first.TaskVO.TargetNum1New;
                    // Example: DoingTaskVal1 3 and TargetNum1New 5 give "desc(3/5)" and leave the
                    // row open. Five of five appends the finished text instead.
                    this.task.IsCompleted = (finish >= taskCount);
                    if (this.task.IsCompleted)
                    {
                        m_RichTextBlock_1.text = first.Description + Global.GetLang("STR_111040");
                    }
                    else
                    {
                        m_RichTextBlock_1.text = first.Description + string.Format("({0}/{1})", Global.ToString_Region(finish), Global.ToString_Region(taskCount));
                    }

                }
                else
                {
                    // Without a server record the description is shown with no count, and
                    // IsCompleted keeps its earlier value.
                    m_RichTextBlock_1.text = first.Description;

                }
                // Here the effects follow the sub-task's own IsCompleted flag. UpdateUI then sets
                // them again from this.task.IsCompleted.
                this.IsFinish = first.IsCompleted;
            }
            else
            {
                BindFirstSubTaskToMainTask(-1);//绑定一条龙子任务数据到主任务数据上
            }
        }
        /// <summary>
        /// Stores the sub-task id on the widget's task; -1 marks that no sub-task is bound.
        /// </summary>
        public void BindFirstSubTaskToMainTask(int taskId)
        {
            task.YiTiaoLongSubTaskId = taskId;
        }
        // 更新UI界面
        public override void UpdateUI(int refreshUiType)
        {
            // Data is rebuilt before the effects are set, because the completed state comes from
            // InitData. The base UpdateUI is not called.
            InitData();
            // Both animation effects are hidden first. IsFinish shows mAnimationEffectWidgetZhi
            // again only when the task is complete.
            mAnimationEffectWidgetZhu.Visibility = UIVisibility.Hidden;
            mAnimationEffectWidgetZhi.Visibility = UIVisibility.Hidden;
            if (task.IsCompleted)
            {
                //设置该任务完成了
                this.IsFinish = true;
                //完成后更新小图标
                if (mTaskIconImage != null) mTaskIconImage.SetSprite("/Game/UI/Atlas/0_20/RenWuIcon/Frames/Zhujiem_Complete_png", false, false, 1f);
                return;
            }
            else
            {
                this.IsFinish = false;
            }
        }

        /// <summary>
        /// Write-only. It repoints mCompleteEffect and mAnimationEffectWidget at the Zhi widgets.
        /// True shows both and starts the TaskCompleteLoop animation; false hides both.
        /// </summary>
        public bool IsFinish
        {
            set
            {
                mCompleteEffect = mCompleteEffectZhi;
                if (mCompleteEffect != null) mCompleteEffect.Visibility = value ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;

                mAnimationEffectWidget = mAnimationEffectWidgetZhi;
                if (mAnimationEffectWidget != null)
                {
                    mAnimationEffectWidget.Visibility = value ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
                    if (value)
                    {
                        mAnimationEffectWidget.PlayUMGAnimationByName("TaskCompleteLoop", 0f, 0, 0, 1f, false);
                    }
                }
            }
        }

        public override void ClearUI()
        {
            base.ClearUI();
            m_RichTextBlock_1 = null; //描述1
            m_TMImage_line1 = null; //分割线1
            m_TMImage_175 = null; //圆圈1
        }


    }

}
