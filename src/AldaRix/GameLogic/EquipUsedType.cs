namespace AldaRix.GameLogic
{
    /// <summary>
    /// GoodsData.Using of equipment: worn or not.
    /// </summary>
    public enum EquipUsedType
    {
        EQUIPTED_NONE = 0,
        EQUIPTED_LOC = 1
    }
}
