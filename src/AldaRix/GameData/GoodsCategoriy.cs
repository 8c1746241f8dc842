namespace AldaRix.GameData
{
    /// <summary>
    /// GoodVO.Categoriy values the leader's weapon check names. The weapon categories run from 11
    /// to 24 (ItemCategories.EquipWeaponMin/Max), the wing is ItemCategories.ChiBang and the
    /// archangel items ItemCategories.Archangel.
    /// </summary>
    public enum GoodsCategoriy
    {
        BUTT_WING = 8,
        BUTT_ARMS = 11,
        CHIYAN = 24,
        BEIBAO = 25,
        TIANSHI_BUTT = 91,
    }
}
