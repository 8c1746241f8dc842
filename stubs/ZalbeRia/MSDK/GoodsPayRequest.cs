// Stands in for the sign-in and billing SDK: what the game hands the billing SDK to buy goods.
namespace ZalbeRia.MSDK
{
    public class GoodsPayRequest : BasePayRequest
    {
        public string productId;
        public string payItem;
        public string saveValue;
        public string channelExtras;
        public string appExtends;
        public int tokenType;
        public string goodsTokenUrl;
    }
}
