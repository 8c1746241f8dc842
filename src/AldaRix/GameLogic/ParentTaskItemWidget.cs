/*
 * Shows a parent task with two sub-tasks, each as a description line, a divider and a status
 * circle. BindWidget looks up both sets of widgets by name. UpdateUI reads the task's sub-tasks
 * and fills the two slots in order. Any other sub-task count leaves the slots untouched.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ParentTaskItemWidget : TaskItemBaseWidget
    {
        /// <summary>
        /// 默认的构造方法
        /// </summary>
        /// <param name="baseTask"></param>
        public ParentTaskItemWidget(BaseTask baseTask)
        {
            task = baseTask; // 在基本的任务类中，数据是一样的，所以需要构造函数来初始化任务类型
             // 支线任务，家族任务（有层级关系的UI），家族任务
        }
        
        /// <summary>
        /// Slot 1 widgets, filled from the first sub-task.
        /// </summary>
        public RichTextBlock m_RichTextBlock_1; //描述1
        public TMImage m_TMImage_line1; //分割线1
        public TMImage m_TMImage_175; //圆圈1

        /// <summary>
        /// Slot 2 widgets, filled from the second sub-task.
        /// </summary>
        public RichTextBlock m_RichTextBlock_2; //描述2
        public TMImage m_TMImage_line2; //分割线2
        public TMImage m_TMImage_176; //圆圈2

        public override TaskItemType GetTaskItemType()
        {
            return TaskItemType.Parent;
        }

        // 连接UI和任务数据
        public override void BindWidget(PrefabWidget mainWindow)
        {
            base.BindWidget(mainWindow);

            m_RichTextBlock_1 = mMainWindow.GetWidgetByName("RichTextBlock_1") as RichTextBlock;
            m_TMImage_line1 = mMainWindow.GetWidgetByName("TMImage_line1") as TMImage;
            m_TMImage_175 = mMainWindow.GetWidgetByName("TMImage_175") as TMImage;

            m_RichTextBlock_2 = mMainWindow.GetWidgetByName("RichTextBlock_2") as RichTextBlock;
            m_TMImage_line2 = mMainWindow.GetWidgetByName("TMImage_line2") as TMImage;
            m_TMImage_176 = mMainWindow.GetWidgetByName("TMImage_176") as TMImage;

        }
         
        public override void UpdateUI(int refreshUiType )
        {
            base.UpdateUI(refreshUiType);
            var subTasks = task.AllSubTask();
            // Only a list of exactly two sub-tasks is rendered. A null list, or any other count,
            // leaves both slots showing their earlier content.
            if (subTasks != null && subTasks.Count > 0 && subTasks.Count == 2)
            {
                // Circle sprite paths: CompleteSpriteZhi is used for completed sub-tasks and
                // CompleteSpriteZhu for ones still open.
                string CompleteSpriteZhu = @"/Game/UI/Atlas/0_20/RenWu/Frames/RenWu_DuanBiao_png";
                string CompleteSpriteZhi = @"/Game/UI/Atlas/0_20/RenWu/Frames/ZhuanZhi_DuanBiao2_png";

                SubTask _1 = subTasks[0];
                {
                    m_RichTextBlock_1.text = _1.Description;
                    // The divider shows only for a completed sub-task, and the circle only when
                    // the description is non-empty.
                    m_TMImage_line1.SetVisibility(_1.IsCompleted);
                    m_TMImage_175.SetVisibility(!string.IsNullOrEmpty(_1.Description));
                    m_TMImage_175.SetSprite(_1.IsCompleted ? CompleteSpriteZhi : CompleteSpriteZhu, true, false, 1f);
                }
                SubTask _2 = subTasks[1];
                {
                    m_RichTextBlock_2.text = _2.Description;
                    m_TMImage_line2.SetVisibility(_2.IsCompleted);
                    m_TMImage_176.SetVisibility(!string.IsNullOrEmpty(_2.Description));
                    m_TMImage_176.SetSprite(_2.IsCompleted ? CompleteSpriteZhi : CompleteSpriteZhu, true, false, 1f);
                }
            }
        }
        public override void ClearUI()
        {
            base.ClearUI();
            m_RichTextBlock_1 = null; //描述1
            m_TMImage_line1 = null; //分割线1
            m_RichTextBlock_2 = null; //描述2
            m_TMImage_line2 = null; //分割线2
        }

    }

}
