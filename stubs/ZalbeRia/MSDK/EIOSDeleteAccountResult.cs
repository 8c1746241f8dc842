// Stands in for the sign-in SDK: the code it reports for deleting an account.
namespace ZalbeRia.MSDK
{
    public enum EIOSDeleteAccountResult
    {
        DELETEACCOUNT_SUCESS = 0,
    }
}
