namespace AldaRix.GameLogic
{
    /// <summary>
    /// Equipment grids of the bag, in order; ZhanHunBg is the last.
    /// </summary>
    public enum EquipGridType
    {
        Helmate,
        ZhanHunBg
    }
}
