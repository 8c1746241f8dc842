namespace AldaRix.GameLogic
{
    /// <summary>
    /// How a throne slot opens.
    /// </summary>
    public enum ThroneOpenCondition
    {
        PeoplelevelReached,
        CompleteTheTask
    }
}
