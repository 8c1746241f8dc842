namespace AldaRix.GameLogic
{
    /// <summary>
    /// Map codes of special games.
    /// </summary>
    public enum MapGameType
    {
        Dungeon
    }
}
