/*
 * ChargeMoney = 0 and BuyGoods = 1. It is a distinct type from the other enum that has the same
 * members.
 */
namespace AldaRix.SDKManagement
{
    public enum MidasTransactionType
    {
        ChargeMoney,
        BuyGoods
    }
}
