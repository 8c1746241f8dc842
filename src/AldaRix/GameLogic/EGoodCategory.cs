namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories by equipment slot; the weapons run from IronSword to WeapondScaner.
    /// </summary>
    public enum EGoodCategory
    {
        IronSword = 0,
        WeapondScaner,
        Bow,
        Necklace,
        Wriststrap,
        Girdle,
        Amulet,
        Shoe,
        Meridian,
        Horse
    }
}
