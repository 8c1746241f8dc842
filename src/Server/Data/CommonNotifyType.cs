/*
 * Notification kinds are numbered 1 to 5, so 0 matches no member.
 */
namespace Server.Data
{
    public enum CommonNotifyType
    {
        CNT_DIG_GOODS_PERPUR_TIPS = 1,
        CNT_DIG_GOODS_ORGANG_TIPS,
        CNT_DIG_GOODS_RED_TIPS,
        CNT_PAO_MA_DENG_TIPS,
        CNT_COMMON_DOWN_TIPS
    }
}
