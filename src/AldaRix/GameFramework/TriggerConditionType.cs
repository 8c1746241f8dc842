namespace AldaRix.GameFramework
{
    /// <summary>
    /// Kinds of SystemOpenVO.FixedTriggerCondition. No kind here is 2, the kind FunctionOpenView
    /// tests by number.
    /// </summary>
    public enum TriggerConditionType
    {
        PlayerLevel = 1,
        TimeControl = 3,
        PlayerLevelIndependent = 4,
    }
}
