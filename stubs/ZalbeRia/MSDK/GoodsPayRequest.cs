// Stands in for the sign-in and billing SDK: what the game hands the billing SDK to buy goods.
namespace ZalbeRia.MSDK
{
    public class GoodsPayRequest : BasePayRequest
    {
        public int tokenType;
        public string goodsTokenUrl;
    }
}
