namespace AldaRix.GameFramework
{
    /// <summary>
    /// Kill target types of TaskVO.TargetType1. Kill1 is TaskTypes.KillMonster; Kill_Boss is 18, a
    /// number that neither TaskTypes nor the callers that test target types by number use.
    /// </summary>
    public enum TaskType
    {
        Kill1 = TaskTypes.KillMonster,
        Kill_Boss = 18,
    }
}
