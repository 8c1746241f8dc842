// Stands in for the sign-in and billing SDK: a result the platform SDK hands back.
namespace ZalbeRia.MSDK
{
    public class GallenexRet
    {
    }
}
