namespace AldaRix.SDKManagement
{
    /// <summary>
    /// Steps of a Gallenex payment: resolve the order address, ask it for the order, pay, done.
    /// </summary>
    public enum GallenexTransactionStage
    {
        ResolveUrl,
        RequestBuyInfo,
        GallenexPay,
        GallenexPayFinish
    }
}
