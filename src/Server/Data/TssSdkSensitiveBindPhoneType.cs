/*
 * Three states from 0 to 2; the zero default is BIND_PHONE_NO, not BIND_PHONE_UNKNOWN.
 */
namespace Server.Data
{
    public enum TssSdkSensitiveBindPhoneType
    {
        BIND_PHONE_NO,
        BIND_PHONE_YES,
        BIND_PHONE_UNKNOWN
    }
}
