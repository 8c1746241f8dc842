/*
 * Shows a plain task row for tasks with no sub-task hierarchy. It stores the task, reports the
 * Common item type, and leaves all binding and refreshing to the base widget.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class CommonTaskItemWidget : TaskItemBaseWidget
    {
        /// <summary>
        /// 默认的构造方法
        /// </summary>
        /// <param name="baseTask"></param>
        public CommonTaskItemWidget( BaseTask baseTask )
        {
            task = baseTask; // 在基本的任务类中，数据是一样的，所以需要构造函数来初始化任务类型
             // 支线任务，普通支线任务（没有层级的关系的UI）使用
        }
        public override TaskItemType GetTaskItemType()
        {
            return TaskItemType.Common;
        }
        // 连接UI和任务数据
        public override void BindWidget(PrefabWidget mainWindow)
        {
            base.BindWidget(mainWindow);
            // 可以重载的函数来设置特殊的数据
        }

        // 更新UI界面
        public override void UpdateUI(int refreshUiType)
        {
            // No extra widgets are bound here, so a refresh is only the base class refresh.
            base.UpdateUI(refreshUiType);
        }
    }
}
