namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories of equipment kept out of the normal equipment checks. Horse and Pet are the
    /// ItemCategories of the mount and the pet; GongXun and Treasure are negative and match no
    /// category.
    /// </summary>
    public enum EquipCategoriy
    {
        GongXun = -1,
        Treasure = -2,
        Horse = ItemCategories.ZuoJi,
        Pet = ItemCategories.ChongWu
    }
}
