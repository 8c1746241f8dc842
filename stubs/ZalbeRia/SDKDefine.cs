// Stands in for the sign-in SDK: its constants.
namespace ZalbeRia
{
    public static class SDKDefine
    {
        /// <summary>
        /// How the SDK web view opens what it is given.
        /// </summary>
        public enum MLWebviewMLOpenType
        {
            MLWMOT_URL = 0,
        }
    }
}
