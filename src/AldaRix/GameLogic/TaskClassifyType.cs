namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task classes as the task list widgets name them, compared with BaseTask.TaskClass.
    /// </summary>
    public static class TaskClassifyType
    {
        public const int ZhuXianRenWu = (int)TaskClasses.Main;
        public const int ShiLianRenWu = (int)TaskClasses.WolfSoulTask;
        public const int MeiRiRenWu = (int)TaskClasses.DailyShengWangTask;
        public const int XiuLianRenWu = (int)TaskClasses.EmpireTask;
        public const int DiGuoJingying = (int)TaskClasses.EmpirePatrol;
    }
}
