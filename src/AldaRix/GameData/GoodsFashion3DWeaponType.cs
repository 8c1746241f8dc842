namespace AldaRix.GameData
{
    /// <summary>
    /// Fashion3DVO.GetWeaponType: how the weapon is held. 0 is one-handed and 1 and 4 take both
    /// hands (WeaponLoadData); the rest follow in order.
    /// </summary>
    public enum GoodsFashion3DWeaponType
    {
        Sword = 0,              // 右手剑
        DoubleHanded = 1,       // 双手武器--法师杖
        JiaNai = 2,             // 双刀
        Doll = 3,               // 左手剑
        Bow = 4,                // 特殊武器（弓）
        TianShiShouXing = 5,    // 镰刀
    }
}
