// Stands in for the sign-in SDK: the status it reports for joining a group.
namespace ZalbeRia.MSDK
{
    public enum ESDKJoinGroupResult
    {
        ESDKJoinGroupResulSuccess,
        ESDKJoinGroupResultCheckAndAdd,
        ESDKJoinGroupResultDirectAdd,
        ESDKJoinGroupResulCheckSuccess,
    }
}
