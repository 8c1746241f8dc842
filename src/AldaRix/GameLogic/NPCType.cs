namespace AldaRix.GameLogic
{
    /// <summary>
    /// Kinds of task targets and NPC services.
    /// </summary>
    public enum NPCType
    {
        NPC = 0,
        OpenUnderCityView,
        NpcOpenView
    }
}
