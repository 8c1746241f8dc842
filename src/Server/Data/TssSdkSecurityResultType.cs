/*
 * Security check results run from 0 to 2, with SECURITY_PASSED as the zero default.
 */
namespace Server.Data
{
    public enum TssSdkSecurityResultType
    {
        SECURITY_PASSED,
        SECURITY_NEED_SET_SAFE_MODE,
        SECURITY_IN_LIMITED_TIME
    }
}
