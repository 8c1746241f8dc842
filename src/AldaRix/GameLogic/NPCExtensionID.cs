namespace AldaRix.GameLogic
{
    /// <summary>
    /// High part of the sprite id of an NPC: sprite id = BIT_NPC + NPC id (0x7F000000, as
    /// GameScene and GamePlayZone add it).
    /// </summary>
    public static class NPCExtensionID
    {
        public const long BIT_NPC = 0x7F000000L;
    }
}
