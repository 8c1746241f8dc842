namespace AldaRix.SDKManagement
{
    /// <summary>
    /// The platform's JSON answer to an order request: the order token, or an error text
    /// holding '-'.
    /// </summary>
    public class ServerGetOrderData
    {
        public string strExchangeOrder;
    }
}
