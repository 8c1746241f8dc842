namespace AldaRix.GameLogic
{
    /// <summary>
    /// What the robber activity timer shows.
    /// </summary>
    public enum RobberActivityTimerType
    {
        BossWarning,
        ActivityEnd
    }
}
