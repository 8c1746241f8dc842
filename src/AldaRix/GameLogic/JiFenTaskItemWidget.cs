/*
 * Shows a score-based task. After binding the progress bar, each refresh looks up the task's score
 * config and shows the current score against the total, both in the description and on the bar.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class JiFenTaskItemWidget : TaskItemBaseWidget
    {
        /// <summary>
        /// 默认的构造方法
        /// </summary>
        /// <param name="baseTask"></param>
        public JiFenTaskItemWidget( BaseTask baseTask  )
        {
            task = baseTask; // 在基本的任务类中，数据是一样的，所以需要构造函数来初始化任务类型
             // 积分任务，
        }
        
        /// <summary>
        /// Bound by name in BindWidget and released in ClearUI.
        /// </summary>
        public PELLAREX.ProgressBar ProgressBar_JinDu; //积分进度条
         

        public override TaskItemType GetTaskItemType()
        {
            return TaskItemType.JiFen;
        }

        // 连接UI和任务数据
        public override void BindWidget(PrefabWidget mainWindow)
        {
            base.BindWidget(mainWindow);
            ProgressBar_JinDu = mainWindow.GetWidgetByName("ProgressBar_JinDu") as ProgressBar;
        }

        // 更新UI界面
        public override void UpdateUI(int refreshUiType)
        {
            base.UpdateUI(refreshUiType);

            // The score config is keyed by the task's config ID. When no entry exists, only the
            // base refresh applies and the bar keeps its previous value and visibility.
            TaskActivityScoreVO target = ConfigVO<TaskActivityScoreVO>.Instance.GetData(task.TaskVO.ID);
            if (target != null)
            {
                SetTaskDescription(task.Description + string.Format("({0}/{1})", task.CurrentNumber, target.TotalScore));
                ProgressBar_JinDu.value = task.CurrentNumber / target.TotalScore;
                ProgressBar_JinDu.Visibility = UIVisibility.HitTestInvisible;
            }
        }

        public override void ClearUI()
        {
            base.ClearUI();
            ProgressBar_JinDu = null;
        }
    }
}
