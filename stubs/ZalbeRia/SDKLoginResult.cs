// Stands in for the sign-in and billing SDK: the sign-in result; empty while nobody is signed in.
namespace ZalbeRia
{
    public class SDKLoginResult : SDKBaseResult
    {
        public string openID;
        public string token;
        public int channelID;
        public string channel;
        public string pf;
        public string pfKey;
        public string userName;
        public string pictureUrl;
        public string regChannelDis;
        public int firstLogin;
    }
}
