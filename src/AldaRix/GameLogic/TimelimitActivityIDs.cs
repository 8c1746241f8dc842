namespace AldaRix.GameLogic
{
    /// <summary>
    /// Time-limited activity ids.
    /// </summary>
    public enum TimelimitActivityIDs
    {
        BangPai
    }
}
