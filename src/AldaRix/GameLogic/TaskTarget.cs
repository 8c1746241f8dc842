namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task target types the guide module looks at.
    /// </summary>
    public enum TaskTarget
    {
        Dialogue,
        BekillBoss
    }
}
