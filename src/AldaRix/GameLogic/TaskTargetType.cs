namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task target types (TaskVO.TargetType1, a TaskTypes value) read by the daily and wood tasks.
    /// The wood and interaction numbers (-2 to -5) match no task type.
    /// </summary>
    public enum TaskTargetType
    {
        TASK_TARGET_TYPE_KILL_MONSTER_BY_COUNT = TaskTypes.KillMonster,
        WoodNumOrigin = -2,
        WoodNum = -3,
        WoodNumDaily = -4,
        Target_InPlayerInteract = -5
    }
}
