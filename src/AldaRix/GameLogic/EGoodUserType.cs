namespace AldaRix.GameLogic
{
    /// <summary>
    /// Whether a goods item is worn (GoodsData.Using).
    /// </summary>
    public enum EGoodUserType
    {
        UserUnload,
        UserLoad
    }
}
