// Stands in for the sign-in and billing SDK: what the game hands the publisher billing SDK for a payment.
namespace ZalbeRia.MSDK
{
    public class BaseGallenexPayRequest
    {
        public string paymoney;
        public string roleId;
        public string diamondNum;
        public string CallbackUrl;
        public string orderId;
        public string vip;
        public string lv;
        public string productId;
        public string currencyType;
        public string propName;
        public string userId;
        public string serverId;
    }
}
