/*
 * Reads a card refresh price row: the cost of one refresh, and the currency it is paid in, which
 * comes from the RefreshCoin column into ConsumeCoinId.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 知识卡牌刷新表
    /// </summary>
    public class KnowledgeCardRefreshVO : TableVO
    {
        /// <summary>
        /// 单次刷新花费
        /// </summary>
        public int RefreshCost;
        /// <summary>
        /// 刷新消耗货币
        /// </summary>
        public int ConsumeCoinId;
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("RefreshCost", ref RefreshCost); ;
            xml.ParseInt("RefreshCoin", ref ConsumeCoinId);
        }
    }
}
