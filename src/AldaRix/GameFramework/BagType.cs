using AldaRix.GameLogic;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// BagSystemVO.BagType of the player's bag and of the warehouse (its first tab).
    /// </summary>
    public enum BagType
    {
        Equip,
        Store,
        Gem,
        EQUIPWARE,
        MOUNTSTAND,
        PlayerBagType = BagSystemConstDefine.BAG_DEFAULT_TAB,
        PlayerWarehouseType = BagSystemConstDefine.CANGKU_TAB_1,
        Bag = BagSystemConstDefine.BAG_DEFAULT_TAB,
        Warehouse = BagSystemConstDefine.CANGKU_TAB_1,
    }
}
