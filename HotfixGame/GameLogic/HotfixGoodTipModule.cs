using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The goods tips: which tips view shows a goods.
    /// </summary>
    public class HotfixGoodTipModule : LogicModuleBase
    {
        /// <summary>
        /// The kind of tips a goods shows, by its row's category.
        /// </summary>
        public static TipsType HotfixGetShowTipType(int goodsId)
        {
            return GoodsManager.GetShowTipType(goodsId);
        }
    }
}
