/*
 * Loads settings from Config/PrivacyURL.xml into a UnifiedConfig when constructed, then looks up
 * string values by key through that config.
 */
namespace AldaRix.GameLogic {
    public class PrivacyURL {

        public string Contract;
        public string Privacy_guide;
        public string Privacy_guide_children;


        private UnifiedConfig config;

        // 构造函数
        public PrivacyURL()
        {
            Init();
        }

        public void Init() 
        {
            config = new UnifiedConfig();
            config.Init("Config/PrivacyURL.xml", "PrivacyURL");
       }

        public string GetStringData(string val) {
            // Stays an empty string when config is null, so callers never receive null from this
            // method.
            string url = "";
            if (config != null)
            {
                url = config.GetStringData(val);
            }
            return url;
        }


    }
}
