// Stands in for the native side of the publisher's billing SDK (src/ZalbeRia/MSDK/GallenexSDKManager.cs):
// a payment handed to it is never paid. It answers at once through GallenexSDKManager.OnPayRetNotify,
// as the SDK does once its pay dialog closes, with a result that is not 0 (paid). stubs/Host
// registers these methods for GallenexSDKManager's InternalCalls of the same names.
namespace ZalbeRia.MSDK
{
    public static class GallenexSDKManagerNative
    {
        /// <summary>
        /// The payment's result: not paid.
        /// </summary>
        internal const int Unpaid = -1;

        private static void Internal_GallenexCurrencyPay(BaseGallenexPayRequest request)
        {
            Debug.Log("[GallenexSDK] order " + request.orderId + " of " + request.paymoney + " for role " + request.roleId + ": not paid");
            GallenexSDKManager.OnPayRetNotify(new GallenexRet { payRetInfo = Unpaid });
        }
    }
}
