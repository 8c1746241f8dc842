/*
 * Defines store enums: coin exchange results, buy method, purchase limit period and shop display
 * kind.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Success is 0 and each failure is negative, so a sign test separates success from failure.
    /// </summary>
    public enum ExchangeJinBiErr
    {
        Success = 0,
        NotEnough = -1,
        NoTimes = -2,
        FailSub = -3,
    }

    public enum StoreItemBuyMethod
    {
        InStore = 0,
        QuickBuy,
        ShengQi,
        SaiJiGouMai,
    }

    public enum StoreLimitBuyType
    {
        None = 0,
        Week,
        Day,
        Life,
        Refresh,
    }

    public enum StoreShowType
    {
        None = 0,
        Normal1,
        Advance,
        ChongZhi,
        SuitType1,
        SuitType2,
        Normal2,
        DayLimitGift,
        WeekLimigGift,
    }
}
