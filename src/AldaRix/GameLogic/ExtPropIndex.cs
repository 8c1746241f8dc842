namespace AldaRix.GameLogic
{
    /// <summary>
    /// Indexes of the extended properties (the ExtProp numbering); the eEPET_ entries are the forge-level
    /// property types of wings.
    /// </summary>
    public enum ExtPropIndex
    {
        PhyDefenseMin = 3,
        PhyDefenseMax = 4,
        MagDefenseMin = 5,
        MagDefenseMax = 6,
        PhyAttackMin = 7,
        PhyAttackMax = 8,
        MagAttackMin = 9,
        MagAttackMax = 10,
        eEPET_wufangzhi = 1000,
        eEPET_wufangjiacheng,
        eEPET_shanghaijiacheng,
        eEPET_shanghaixishou
    }
}
