namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods using states; below Equip the item is not worn.
    /// </summary>
    public enum EBagUsingType
    {
        Equip
    }
}
