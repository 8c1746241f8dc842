namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of an NPC teleport; errors are above SUCCESS.
    /// </summary>
    public enum NpcTeleportErrorType
    {
        SUCCESS
    }
}
