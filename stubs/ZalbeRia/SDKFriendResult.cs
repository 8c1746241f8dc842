// Stands in for the sign-in SDK: a result the platform SDK hands back.
namespace ZalbeRia
{
    public class SDKFriendResult
    {
    }
}
