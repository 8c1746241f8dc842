namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods modification kinds sent with CSModGoods.
    /// </summary>
    public enum BagModGoods
    {
        Using,
        UnUsing
    }
}
