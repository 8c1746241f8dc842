namespace AldaRix.GameLogic
{
    /// <summary>
    /// Whether two equipments both carry exclusive attributes, for refining one into the other.
    /// </summary>
    public enum ExclusiveAttEquipIsCanRefineType
    {
        IsBoth = 0,
        NoBoth,
        DontHaveExclusiveAtt
    }
}
