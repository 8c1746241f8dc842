/*
 * Holds a single GoodsData reference in one public field, with no logic.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;

    public class AdvanceEquipItemData
    {
        public GoodsData goodsData;
    }
}
