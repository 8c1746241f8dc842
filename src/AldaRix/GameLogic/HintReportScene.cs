namespace AldaRix.GameLogic
{
    /// <summary>
    /// Chat scenes a reported message comes from.
    /// </summary>
    public enum HintReportScene
    {
        Map = 0,
        World,
        Faction,
        Group,
        Bugle,
        Private,
        Legion,
        JunTuanChat,
        ZhanQu,
        ZhanQuTrumpet
    }
}
