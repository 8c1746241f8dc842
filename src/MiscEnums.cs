/// <summary>
/// Standalone UI, trade, trigger, tween and weapon enums, kept in the global namespace. Most
/// members have explicit values, so a member's number stays fixed when members are reordered.
/// </summary>
public enum TipsOperationTypes
{
    Close = 0,
    Peidai = 1,
    Xiexia = 2,
    Jiagong = 3,
    Chushou = 4,
    Fangru = 5,
    Quhui = 6,
    Shiyong = 7,
    Goumai = 8,
    SwitchHand = 9,
    Caifen = 10,
    Huishou = 11,
    ShangJia = 12,
    OtherStallGouMai = 13,
    JiaoYiShuoGouMai = 14,
    UsePet = 15,
    CheckPet = 16,
    TouBao = 17,
    HeCheng = 18,
    /// <summary>
    /// Max shares 18 with HeCheng, so one switch cannot have a case for both, and CuiHui through
    /// WaiGaunHuiShou (20 to 25) lie above it.
    /// </summary>
    Max = 18,
    CMax = 19,
    CuiHui = 20,
    XuanZhong = 21,
    CheXiao = 22,
    QiangHua = 23,
    WaiGuanQiangHua = 24,
    WaiGaunHuiShou = 25,
}

public enum TipsType
{
    Good = 0,
    Equip = 1,
    XingHun = 2,
    WingSkill = 3,
    Rune = 4,
    /// <summary>
    /// WingEquip takes 5 implicitly, one past Rune; RUNE is another name for 4.
    /// </summary>
    WingEquip,
    RUNE = Rune,
}

public enum TitleTabTypes
{
    None = -2,
    Assembly = -1,
    Owned = 0,
}

public enum TowerType
{
    WanMoTa = 0,
}

public enum TradeBankInvokeMethod
{
    IsHaveShouYiRedPint = 0,
    IsOpenMark = 1,
    GetMainAndSubTabId = 2,
    GetSubTabId = 3,
}

public enum TriggerDirect
{
    Around = 0,
    Forward = 1,
}

public enum TriggerType
{
    DoingTask = 1,
    ComPleteTask = 2,
}

public enum TriggerTypes
{
    InAlways = 0,
    OutOnce = 1,
}

public enum TweenState
{
    None = 0,
    Delay = 1,
    Play = 2,
}

public enum WeaponStates
{
    K = 0,
    D = 1,
    S = 2,
    G = 3,
    N = 4,
    C = 5,
    SD = 6,
    DW = 7,
    CW = 8,
    /// <summary>
    /// None is -1, outside the 0 to 8 range of the other states.
    /// </summary>
    None = -1,
}

public enum WeaponType
{
    DS = 0,
    SS = 1,
    D = 2,
    Z = 3,
    G = 4,
    N = 5,
}

public enum WorldMapTiShiIcon
{
    JiangLiZhaoHui = 2,
}

public enum YuGaoLockType
{
    Skill = 1,
    SkillAndSystem = 2,
    BranchOcc = 3,
}
