/*
 * SMS check outcomes run from 0 to 3, and the zero default is SMS_RESULT_VERIFY_PASSED.
 */
namespace Server.Data
{
    public enum TssSdkSensitiveSMSResultType
    {
        SMS_RESULT_VERIFY_PASSED,
        SMS_RESULT_NO_BING_PHONE,
        SMS_RESULT_VERIFY_UNPASSED,
        SMS_RESULT_TIMEOUT
    }
}
