/*
 * Declares a single callback that receives a GallenexRet when a payment finishes.
 */
namespace ZalbeRia.MSDK
{
    public interface IGallenexPayService
    {
        void OnPayFinish(GallenexRet result);
    }
}
