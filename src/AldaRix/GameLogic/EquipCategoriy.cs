namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories of equipment kept out of the normal equipment checks.
    /// </summary>
    public enum EquipCategoriy
    {
        GongXun,
        Treasure,
        Horse,
        Pet
    }
}
