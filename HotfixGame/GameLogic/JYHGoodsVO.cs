/// <summary>
/// The goods that may be put up for sale at the trade house.
/// </summary>
public class JYHGoodsVO
{
    /// <summary>
    /// Whether the goods may be put up for sale at the trade house; the trade house lists no goods.
    /// </summary>
    public static bool IsBusiness(int goodsId)
    {
        return false;
    }
}
