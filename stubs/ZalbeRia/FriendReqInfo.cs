// Stands in for the sign-in SDK: what the game hands the platform SDK.
namespace ZalbeRia
{
    public class FriendReqInfo
    {
    }
}
