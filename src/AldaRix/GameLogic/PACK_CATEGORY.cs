namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories the combat-force check treats apart: the star soul (ItemCategories.XingHun)
    /// and the wing (ItemCategories.ChiBang); ZHUANSHI (-1) matches no category.
    /// </summary>
    public enum PACK_CATEGORY
    {
        XINGMING = ItemCategories.XingHun,
        WING = ItemCategories.ChiBang,
        ZHUANSHI = -1
    }
}
