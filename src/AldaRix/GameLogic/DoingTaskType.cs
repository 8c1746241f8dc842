namespace AldaRix.GameLogic
{
    /// <summary>
    /// Collect-task target types.
    /// </summary>
    public enum DoingTaskType
    {
        taskNPCcollect,
        taskMonsterCollect,
        taskCaijiMonster
    }
}
