namespace AldaRix.GameLogic
{
    /// <summary>
    /// Bag types of the split and bag goods lists.
    /// </summary>
    public enum SBagType
    {
        Bag = 0,
        Wardrobe
    }
}
