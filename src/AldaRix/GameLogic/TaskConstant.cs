namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task target conditions (TaskVO.TargetType1, as in TaskTypes) and task classes (TaskVO.TaskClass, as in TaskClasses).
    /// </summary>
    public class TaskConstant
    {
        public const int COND_TALK = 0;
        public const int COND_KILL_MONSTER = 1;
        public const int COND_TASK_TEAM = 31;
        public const int COND_JIFEN = 35;
        public const int COND_COMBAT_POWER = 52;

        public enum TYPE
        {
            MAIN = 0,
            BRANCH = 1,
            FIRST_DAY_TASK = 19,
            CLIENT_CUSTOM = 88,
            OTHER = 100,
            TREASUREHUNT,
            ATTR_TASK,
            ATTR_AINMTASK,
            CHILD,
            BRANCH_FOR_TYPE,
            BRANCH_FOR_CHILD
        }
    }
}
