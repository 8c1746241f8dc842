/*
 * Only two kinds exist, at 1 and 99, so any other value matches no member.
 */
namespace Server.Data
{
    public enum TssSdkSecurityType
    {
        TYPE_SAFE_MODE_CONTROL = 1,
        TYPE_OTHER = 99
    }
}
