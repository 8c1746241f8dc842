// Stands in for the sign-in and billing SDK: a message from the SDK web view.
namespace ZalbeRia
{
    public class SDKWebViewResult : SDKBaseResult
    {
        public int msgType;
        public int embedProgress;
    }
}
