namespace AldaRix.GameLogic
{
    /// <summary>
    /// Kinds of system notice that carry goods (the index of the notice message).
    /// </summary>
    public enum MsgWithGoodsType
    {
        BroadcastInfos,
        GoodsAwards
    }
}
