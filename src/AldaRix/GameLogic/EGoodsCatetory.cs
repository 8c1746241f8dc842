namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories of the wardrobe.
    /// </summary>
    public enum EGoodsCatetory
    {
        EGC_Sword = 0,
        EGCz_BoneSword,
        CLOAK,
        HELM,
        APRON,
        EGCz_WingCus,
        ORNAMENT,
        CARFBUNCLE,
        BOOTS,
        EGCz_TuntianCus
    }
}
