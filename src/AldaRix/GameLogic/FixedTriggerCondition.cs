namespace AldaRix.GameLogic
{
    /// <summary>
    /// Fixed trigger conditions of a system open.
    /// </summary>
    public enum FixedTriggerCondition
    {
        ServerOpenDay
    }
}
