// Stands in for the sign-in and billing SDK: the common part of what the platform SDK hands back.
namespace ZalbeRia
{
    public class SDKBaseResult
    {
        public int retCode;
        public string retMsg;
        public int thirdCode;
        public string thirdMsg;
        public int methodEnum;
        public string extraJson;
    }
}
