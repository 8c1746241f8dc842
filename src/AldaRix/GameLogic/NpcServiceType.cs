namespace AldaRix.GameLogic
{
    /// <summary>
    /// NPC service types (NPC service config Type).
    /// </summary>
    public enum NpcServiceType
    {
        Enter_Fuben_NPC,
        InitforCission,
        InteractText
    }
}
