/*
 * Init opens the TaskGuideNPCModule UI logic through ModuleManager and keeps no reference to the
 * result.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    //任务引导 NPC
    public class TaskGuideNPCMain
    {
        public static void Init()
        {
            TaskGuideNPCModule module = ModuleManager.Instance.OpenUILogic<TaskGuideNPCModule>();
        }
    }
}
