namespace AldaRix.SDKManagement
{
    /// <summary>
    /// Steps of a Midas payment: resolve the order address, ask it for the order, pay (with the
    /// promotion info step), done.
    /// </summary>
    public enum MidasTransactionStage
    {
        ResolveUrl,
        RequestBuyInfo,
        MidasPay,
        MidasPromotion,
        PayFinish
    }
}
