namespace AldaRix.GameLogic
{
    /// <summary>
    /// NPC kinds of a task target.
    /// </summary>
    public enum GNPCTYPE
    {
        GNPC_WORLDBOSS
    }
}
