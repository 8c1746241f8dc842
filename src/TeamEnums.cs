/// <summary>
/// Team fight, member and target enums. TeamTargetGroups reuses the numbers of same-named
/// TeamTargetType members, so casting a group such as KaLiMa (2) to TeamTargetType lands on that
/// member. Target values are grouped in numbered runs, so a tier can be reached by offsetting from
/// its base value.
/// </summary>
public enum TeamFightState
{
    None = 0,
    Init = 1,
    FlyFight = 2,
    KillMonster = 3,
}

public enum TeamMemberState
{
    None = 0,
    FuBen = 1,
}

public enum TeamMemberType
{
    None = 0,
    ZhanMeng = 1,
    DiGuo = 2,
    CopyTuoGuan = 3,
    NormalTuoGuan = 4,
    Rebot = 5,
}

public enum TeamTargetGroups
{
    /// <summary>
    /// HuangJinBuDui's 81 matches TeamTargetType.Constellation, and GoldZMBoss's 42 has no
    /// TeamTargetType member.
    /// </summary>
    KaLiMa = 2,
    HuangJinBuDui = 81,
    ZhuangBeiMiJing = 101,
    WolfSoulFort = 121,
    EmpirePatrol = 141,
    BlackGroup = 20,
    GoldZMBoss = 42,
}

public enum TeamTargetType
{
    /// <summary>
    /// None is -1, so an unset (zero) value reads as NearbyTeam, not None.
    /// </summary>
    None = -1,
    NearbyTeam = 0,
    OutSide = 1,
    KaLiMa = 2,
    WolfSoul = 3,
    BloodCastle = 4,
    DevilSquarl = 5,
    /// <summary>
    /// KaLiMa tiers run contiguously from 6 (Easy) to 17 (ShenHai).
    /// </summary>
    KaLiMaEasy = 6,
    KaLiMaNormal = 7,
    KaLiMaHard = 8,
    KaLiMaAbyss = 9,
    KaLiMaHell = 10,
    KaLiMaEnd = 11,
    KaLiMaMagic = 12,
    KaLiMaDestory = 13,
    KaLiMaChaos = 14,
    KaLiMaHaoJie = 15,
    KaLiMaXuKong = 16,
    KaLiMaShenHai = 17,
    GuZhanChang = 18,
    JuQingTeamFuBen = 19,
    ZhanMengJingJiChang = 20,
    LostTower = 21,
    TieXueLuJing = 22,
    TieXueLuJing2 = 23,
    TaiLaShiLian = 24,
    WolfSoulEasy = 30,
    WolfSoulNormal = 31,
    WolfSoulHard = 32,
    WolfSoulAbyss = 33,
    WolfSoulHell = 34,
    WolfSoulEnd = 35,
    BingGuQiXing = 36,
    BossRuQin = 37,
    UnderCity = 38,
    ZhanQuBossRuQin = 39,
    TeamAltar = 40,
    GoldenBoss = 41,
    FogSites = 45,
    HuanYingSiYuan = 50,
    KaLiMaLieXi = 51,
    KaLiMaCiYuan = 52,
    KaLiMaWeiMian = 53,
    KaLiMaYuZhou = 54,
    KaLiMaAnMie = 55,
    XingYuanTa = 60,
    ElementPractice = 61,
    CoupleCultivateFlower = 70,
    YSJiTan = 80,
    Constellation = 81,
    /// <summary>
    /// Constellation1 to Constellation12 are 82 to 93, that is, Constellation plus n.
    /// </summary>
    Constellation1 = 82,
    Constellation2 = 83,
    Constellation3 = 84,
    Constellation4 = 85,
    Constellation5 = 86,
    Constellation6 = 87,
    Constellation7 = 88,
    Constellation8 = 89,
    Constellation9 = 90,
    Constellation10 = 91,
    Constellation11 = 92,
    Constellation12 = 93,
    IceFire = 94,
    ZhuangBeiMiJing = 101,
    ZhuangBeiMiJing1 = 102,
    ZhuangBeiMiJing2 = 103,
    ZhuangBeiMiJing3 = 104,
    ZhuangBeiMiJing4 = 105,
    ZhuangBeiMiJing5 = 106,
    ZhuangBeiMiJing6 = 107,
    WolfSoulFort = 121,
    EmpirePatrol = 141,
    LuoLanCityFight = 142,
    KuaFuLuoLanCityFight = 143,
    Battle3V3 = 230,
    /// <summary>
    /// BlackGroup repeats 20 with ZhanMengJingJiChang, so both names convert to the same value.
    /// </summary>
    BlackGroup = 20,
    /// <summary>
    /// GoldenArmyCSn equals 149 plus n; for example, CS18 is 167.
    /// </summary>
    GoldenArmyCS1 = 150,
    GoldenArmyCS2 = 151,
    GoldenArmyCS3 = 152,
    GoldenArmyCS4 = 153,
    GoldenArmyCS5 = 154,
    GoldenArmyCS6 = 155,
    GoldenArmyCS7 = 156,
    GoldenArmyCS8 = 157,
    GoldenArmyCS9 = 158,
    GoldenArmyCS10 = 159,
    GoldenArmyCS11 = 160,
    GoldenArmyCS12 = 161,
    GoldenArmyCS13 = 162,
    GoldenArmyCS14 = 163,
    GoldenArmyCS15 = 164,
    GoldenArmyCS16 = 165,
    GoldenArmyCS17 = 166,
    GoldenArmyCS18 = 167,
    /// <summary>
    /// Map, Lottery and AutoZhaoDuiCopy count on from GoldenArmyCS18 to 168, 169 and 170.
    /// </summary>
    Map,
    Lottery,
    AutoZhaoDuiCopy,
}
