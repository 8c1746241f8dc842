// Stands in for the sign-in and billing SDK: a request the game hands the billing SDK.
namespace ZalbeRia.MSDK
{
    public class BaseGallenexPayRequest
    {
    }
}
