using ZalbeRia.MSDK;

namespace AldaRix.SDKManagement
{
    /// <summary>
    /// The payment GallenexPayService has in hand; the SDK's pay result is handed on to it.
    /// </summary>
    public interface IGallenexPayTransaction
    {
        GallenexTransactionType Type { get; }
        bool IsGallenexPayStatus { get; }
        void Abort();
        void HandleGallenexPayResult(GallenexRet ret);
    }
}
