namespace AldaRix.GameLogic
{
    /// <summary>
    /// Slots of the radar map's show flags (SettingMap SmartRadarShow); slot 2 is the other players.
    /// </summary>
    public enum MapSmartType
    {
        OtherPlayer = 2,
        Enemy,
        Monster
    }
}
