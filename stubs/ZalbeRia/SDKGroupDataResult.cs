// Stands in for the sign-in and billing SDK: the answer to a group request.
namespace ZalbeRia
{
    public class SDKGroupDataResult : SDKBaseResult
    {
        public int methodNameID;
        public int status;
        public string groupID;
    }
}
