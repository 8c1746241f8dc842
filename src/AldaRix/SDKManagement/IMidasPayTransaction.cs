using ZalbeRia.MSDK;

namespace AldaRix.SDKManagement
{
    /// <summary>
    /// The payment MidasPayService has in hand; the SDK's callbacks are handed on to it.
    /// </summary>
    public interface IMidasPayTransaction
    {
        MidasTransactionType Type { get; }
        bool IsPayStatus { get; }
        void Abort();
        void HandlePayResult(SDKPayRet ret);
        void HandlePayExpired();
        void HandlePromotionInfo(string info);
    }
}
