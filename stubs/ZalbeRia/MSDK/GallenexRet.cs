// Stands in for the sign-in and billing SDK: a sign-in or payment reply from the publisher SDK.
namespace ZalbeRia.MSDK
{
    public class GallenexRet
    {
        public string user_id;
        public string sid;
        public string plat_name;
        public string game_id;
        public string user_name;
        public string login_channel;
        public string userPlatformId;
        public int function_type;
        public int retCode;
        public string expandParams;
        public int payRetInfo;
    }
}
