// Stands in for the sign-in SDK: the platform numbers it reports.
namespace ZalbeRia.MSDK
{
    public enum EPlatformType
    {
        WeiXin = 1,
        QQ = 2,
    }
}
