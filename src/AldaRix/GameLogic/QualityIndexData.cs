namespace AldaRix.GameLogic
{
    /// <summary>
    /// Field positions of the CMD_UPDATEALLTHINGINDEXS message.
    /// </summary>
    public enum QualityIndexData
    {
        RoleId,
        QualityIndex,
        ForgeLevelIndex,
        JewelLevelIndex,
        ZhuoyueNum
    }
}
