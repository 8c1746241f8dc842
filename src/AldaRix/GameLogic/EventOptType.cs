namespace AldaRix.GameLogic
{
    /// <summary>
    /// Event ids of UIEventCenter that are raised by number, counted on after EventType.MAX.
    /// </summary>
    public static class EventOptType
    {
        public const int ShowPaiMaiHouHintIcon = (int)EventType.MAX + 1;
    }
}
