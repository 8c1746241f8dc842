// Stands in for the sign-in and billing SDK: what the game hands the billing SDK for a payment.
namespace ZalbeRia.MSDK
{
    public class BasePayRequest
    {
        public string offerId;
        public string openId;
        public string openkey;
        public string sessionId;
        public string sessionType;
        public string zoneId;
        public string goodsZoneId;
        public string pf;
        public string pfKey;
        public string payChannel;
        public string productId;
        public string payItem;
        public string saveValue;
        public string channelExtras;
        public string appExtends;
        public string extras;
        public string acctType;
    }
}
