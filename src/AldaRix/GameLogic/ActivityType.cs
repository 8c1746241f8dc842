namespace AldaRix.GameLogic
{
    /// <summary>
    /// Activity types and ids (ActivityVO).
    /// </summary>
    public enum ActivityType
    {
        Timing,
        Daily,
        XSCBBattle
    }
}
