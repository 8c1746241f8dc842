namespace AldaRix.GameLogic
{
    /// <summary>
    /// Team target types.
    /// </summary>
    public enum TeamUpType
    {
        Robber
    }
}
