using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The goods tips: which tip a goods opens.
    /// </summary>
    public class HotfixGoodTipModule : LogicModuleBase
    {
        /// <summary>
        /// The tip a goods opens, by its row in the goods table: the equip tip for equipment, the
        /// goods tip for the rest.
        /// </summary>
        public static TipsType HotfixGetShowTipType(int goodsId)
        {
            return GoodsManager.GetShowTipType(goodsId);
        }
    }
}
