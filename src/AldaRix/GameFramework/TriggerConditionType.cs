namespace AldaRix.GameFramework
{
    /// <summary>
    /// Kinds of SystemOpenVO.FixedTriggerCondition. The numbers are not known; 2 is left free for
    /// the kind FunctionOpenView tests by number.
    /// </summary>
    public enum TriggerConditionType
    {
        PlayerLevel = 1,
        TimeControl = 3,
        PlayerLevelIndependent = 4,
    }
}
