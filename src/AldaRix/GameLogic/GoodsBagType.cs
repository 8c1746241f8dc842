namespace AldaRix.GameLogic
{
    /// <summary>
    /// Bag kinds whose material red dot YueLiEntryModule keeps.
    /// </summary>
    public enum GoodsBagType
    {
        GOODS,
        YUE_LI,
        TUPO_SUIPIAN
    }
}
