namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of hot-update requests; GAME_SUCCESS (0) is success.
    /// </summary>
    public enum SPacketDef
    {
        GAME_SUCCESS,
    }
}
