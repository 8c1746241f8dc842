namespace AldaRix.GameLogic
{
    /// <summary>
    /// Award states of the robber boss.
    /// </summary>
    public enum RobberAwardState
    {
        BossGetted
    }
}
