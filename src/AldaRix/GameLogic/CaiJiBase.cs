/*
 * Base type for the collect actions that CaiJiManager pools. It holds the target (config ID, role
 * ID and point), the timing fields that subclasses use to drive a progress bar, and the task
 * target type. Its virtual Execute, Update and Clear hooks do nothing here.
 */
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    //------------------------------------------------------------------------------------------
    //采集状态--抽象父类--场景模型采集，任务采集，等均继承该类【一定要在上层判断 CaiJiManager.Instance.CurrentCaiJi != null 的情况下才可去调用下属方法】
    //------------------------------------------------------------------------------------------
    public class CaiJiBase
    {
        public int targetID;
        public Point mTargetPoint;
        public long targetRoleID;

        //内部记时用的
        public int StartMillisecs = 0;
        public long Duration = 0;

        public int TaskTargetType1 = 0;

        public CaiJiBase()
        {
            // Calling Clear from the constructor gives a new instance the same zeroed state as one
            // that has been cleared and returned to the pool.
            Clear();
        }

        //执行该方法
        public virtual void Execute()
        {

        }

        //每帧更新
        public virtual void Update()
        {
        }

        //清理数据--在里层完成恢复初始化数值后,[CaiJiManager 外面继续做清理与结束]
        public virtual void Clear()
        {
            targetID = 0;
            targetRoleID = 0;

            StartMillisecs = 0;
            Duration = 0;

            TaskTargetType1 = 0;
        }
    }
}
