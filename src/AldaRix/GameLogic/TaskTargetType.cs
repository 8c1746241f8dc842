namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task target types (TaskVO.TargetType1) read by the daily and wood tasks.
    /// </summary>
    public enum TaskTargetType
    {
        TASK_TARGET_TYPE_KILL_MONSTER_BY_COUNT,
        WoodNumOrigin,
        WoodNum,
        WoodNumDaily,
        Target_InPlayerInteract
    }
}
