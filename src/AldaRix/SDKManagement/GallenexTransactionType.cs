/*
 * Two transaction kinds: ChargeMoney = 0 and BuyGoods = 1, by default numbering.
 */
namespace AldaRix.SDKManagement
{
    public enum GallenexTransactionType
    {
        ChargeMoney,
        BuyGoods
    }
}
