/*
 * Bind results run from 0 to 2, with BIND_RESULT_SUCCESS as the zero default.
 */
namespace Server.Data
{
    public enum TssSdkSensitiveBindPhoneResultType
    {
        BIND_RESULT_SUCCESS,
        BIND_RESULT_FAILED,
        BIND_RESULT_TIMEOUT
    }
}
