namespace AldaRix.GameLogic
{
    /// <summary>
    /// Categories of the extra exchange items of the bag.
    /// </summary>
    public enum ExchangeItemType
    {
        ExchangeItemFunctionType
    }
}
