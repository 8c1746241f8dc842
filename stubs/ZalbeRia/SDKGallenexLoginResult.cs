// Stands in for the sign-in and billing SDK: the publisher SDK sign-in result kept by the game; empty while nobody is signed in.
namespace ZalbeRia
{
    public class SDKGallenexLoginResult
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

        /// <summary>
        /// Forgets the signed-in user.
        /// </summary>
        public void Clear()
        {
            user_id = sid = plat_name = game_id = user_name = login_channel = userPlatformId = expandParams = null;
            function_type = retCode = 0;
        }
    }
}
