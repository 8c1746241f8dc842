namespace AldaRix.GameLogic
{
    /// <summary>
    /// NPC types (NPC config Type).
    /// </summary>
    public enum NpcType
    {
        NpcOpenView
    }
}
