namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories the combat-force check treats apart.
    /// </summary>
    public enum PACK_CATEGORY
    {
        XINGMING,
        WING,
        ZHUANSHI
    }
}
