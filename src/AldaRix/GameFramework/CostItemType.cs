namespace AldaRix.GameFramework
{
    /// <summary>
    /// Hundreds block of a money type: the types MultiItem * 100 to MultiItem * 100 + 99 are
    /// goods (KnowledgeCoin, 2101, is one).
    /// </summary>
    public enum CostItemType
    {
        MultiItem = 21,
    }
}
