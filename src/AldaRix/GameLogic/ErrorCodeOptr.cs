namespace AldaRix.GameLogic
{
    /// <summary>
    /// Error-code groups of the guild robber activity.
    /// </summary>
    public enum ErrorCodeOptr
    {
        RobberGetInfo,
        RobberEnterFuben,
        RobberGetAward
    }
}
