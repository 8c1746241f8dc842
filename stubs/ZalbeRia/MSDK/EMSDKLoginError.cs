// Stands in for the sign-in SDK: the login error codes it reports in retCode.
namespace ZalbeRia.MSDK
{
    public enum EMSDKLoginError
    {
        CANCEL = 2,
        NEED_REALNAME = 20,
        LOGIN_CACHED_DATA_EXPIRED = 1002,
        LOGIN_NEED_SELECT_ACCOUNT = 1009,
        LOGIN_NEED_LOGIN = 1010,
        DINED_BY_APP = 1011,
    }
}
