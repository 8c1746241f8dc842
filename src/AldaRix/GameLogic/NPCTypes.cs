namespace AldaRix.GameLogic
{
    /// <summary>
    /// NPC ids of fixed services.
    /// </summary>
    public enum NPCTypes
    {
        UnderCityNPCID
    }
}
