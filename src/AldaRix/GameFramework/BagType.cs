using AldaRix.GameLogic;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// BagSystemVO.BagType of the player's bag and of the warehouse (its first tab).
    /// </summary>
    public enum BagType
    {
        PlayerBagType = BagSystemConstDefine.BAG_DEFAULT_TAB,
        PlayerWarehouseType = BagSystemConstDefine.CANGKU_TAB_1,
    }
}
