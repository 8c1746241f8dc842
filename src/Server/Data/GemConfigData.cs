/*
 * Holds a BaoShiVO alongside a GoodsData item, both as public fields.
 */
namespace Server.Data
{
    public class GemConfigData
    {
        public AldaRix.GameLogic.BaoShiVO baoShiVO;

        public GoodsData gemGoodsData;
    }
}
