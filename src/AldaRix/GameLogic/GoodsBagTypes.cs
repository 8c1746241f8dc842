namespace AldaRix.GameLogic
{
    /// <summary>
    /// Bag type ids as BagCangKuManager reads them.
    /// </summary>
    public class GoodsBagTypes
    {
        public const int GoodsBagType_bag = BagSystemConstDefine.BAG_DEFAULT_TAB;
    }
}
