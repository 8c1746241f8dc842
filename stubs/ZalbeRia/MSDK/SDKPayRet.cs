// Stands in for the sign-in and billing SDK: a payment reply; with no billing behind the stand-in none ever comes.
namespace ZalbeRia.MSDK
{
    public class SDKPayRet
    {
        public int resultCode;
        public string resultMsg;
        public string appExtends;
    }
}
