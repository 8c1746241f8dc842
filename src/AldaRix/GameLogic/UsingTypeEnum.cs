namespace AldaRix.GameLogic
{
    /// <summary>
    /// GoodsData.Using: 0 is in the bag, from BODY_POSITION_1 on it is worn.
    /// </summary>
    public enum UsingTypeEnum
    {
        BODY_POSITION_1 = 1
    }
}
