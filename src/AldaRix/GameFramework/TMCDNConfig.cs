/*
 * Holds the download base URL. SetUrl replaces it with the download root, the channel and a
 * trailing slash.
 */
namespace AldaRix.GameFramework
{
    public class TMCDNConfig
    {
        public string URL;

        public TMCDNConfig()
        {
            URL = "http://192.168.67.175/android/10001/";
        }

        public void SetUrl(string inDownloadUrl, string inChannel)
        {
            URL = inDownloadUrl + inChannel + "/";
        }
    }
}
