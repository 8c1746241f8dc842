/// <summary>
/// Condition values have gaps at 13, 18, 19, 47 and 67 to 71; a value must match its server
/// condition id and not be inferred from its place.
/// </summary>
public enum TASK_CONDITION_TYPE
{
    PLAYER_LEVEL = 1,
    FIGHT_POWER = 2,
    FUBEN_TONGGUAN_LEVEL_COUNT = 3,
    EQUIP_FORGE = 4,
    EQUIP_ZHUIJIA = 5,
    GEM_TOTAL_LEVEL = 6,
    WING_UPGRADE_COUNT = 7,
    FUBEN_TONGGUAN_COUNT = 8,
    EQUIP_QULITY_COUNT = 9,
    MONSTER_KILL_MAP = 10,
    CREATE_EliS_COUNT = 11,
    SKILL_UPGRADE_COUNT = 12,
    JOIN_BANGHUI = 14,
    WORLDBOSS_JOIN_COUNT = 15,
    WORLDBOSS_BELONG_COUNT = 16,
    SHUIJINGHUAJING_COUNT = 17,
    FIGHT_TITLE = 20,
    EQUIP_JINGTONG = 21,
    ACTIVE_SUIT = 22,
    FRIEND_COUNT = 23,
    WORLD_CHAT_COUNT = 24,
    KNOWLEDGE_COUNT = 25,
    WECHAT_SHARE = 26,
    MAKE_MEDICINE = 27,
    FACTION_REDPACKET_SEND = 28,
    FACTION_ROBBER_KILL = 29,
    USE_FACTION_RING = 30,
    FACTION_WIN = 31,
    FACTION_CONTRI = 32,
    SKILL_RANK_ACTIVE_COUNT = 33,
    SKILL_RANK_LEVEL = 34,
    RIDE_COUNT = 35,
    WING_SKILLITEM_LEVEL = 36,
    PRESTIGE_TYPE_LEVEL = 37,
    SHENQI_LEVEL = 38,
    JINGJICHANG_RANK_LEVEL = 39,
    USE_ITEM = 40,
    FINISH_KALIMA = 41,
    TAILA_GAIN = 42,
    ZHUANZHI = 43,
    ZHANMENG_CHUANGONG_COUNT = 44,
    QISHENGSHI_COUNT = 45,
    YICHU_EQUIP_COUNT = 46,
    FUBEN_GONGYONG_TONGGUAN_COUNT = 48,
    BAIHUTANG_COUNT = 49,
    QIANNENGDUIHUAN_COUNT = 50,
    DOWINGZHULING = 51,
    EQUIP_QIANGHUA = 52,
    SHOP_COST_GOODS_COUNT = 53,
    EQUIP_CHONGZHU = 54,
    ZHANMENGKAOHUO_COUNT = 55,
    SHILISHENGQI_COUNT = 56,
    BOSSZHUZHAN_COUNT = 57,
    WING_LEVEL = 58,
    FAIRY_LEVEL = 59,
    FAIRY_PRAY = 60,
    JJC_CHALLENGE = 61,
    LANGHUNYAOSAI = 62,
    LORD_INVASION_BOSS = 63,
    BAOSHI_COUNT = 64,
    EQUIP_ADDITIONAL_SET = 65,
    FOG_SITES = 66,
    ATTCKFAIRY_LEVEL = 72,
    WingLingYu_UpLv = 73,
    WingZhuLing_Lv = 74,
    SHENGQI_ZUJian_UpLv = 75,
    GOLDBOSS_JionTimes = 76,
    RIDE_AWAKE = 77,
    FACTION_SKILL_UpLv = 78,
    SKILL_AOYI = 79,
}

public enum TalkPlayerAnimType
{
    Stand = 0,
    Squat = 1,
}

public enum TargetType
{
    ToMySelf = 1,
    ToFriend = 2,
    ToEnemy = 3,
    ToTarget = 4,
    ToMyWhichSide = 5,
    ToMaster = 6,
}

/// <summary>
/// DailyShengWangTask at 6 is listed after ZhanMengDaily at 7, and 2, 3, 5, 8 and 10 are unused;
/// HotfixCustom takes 88, apart from the rest.
/// </summary>
public enum TaskClasses
{
    None = -1,
    Main = 0,
    BranchLine = 1,
    Era = 4,
    ZhanMengDaily = 7,
    DailyShengWangTask = 6,
    PriceTask = 9,
    ChangeJobTask = 11,
    WuZiCaiJi = 12,
    ShenYuanShangJin = 13,
    CopyBranchLineTask = 14,
    CopyMainTask = 15,
    SubEventTask = 16,
    YiTiaoLongTask = 17,
    YiTiaoLongSubTask = 18,
    FirstDayGuideTask = 19,
    WolfSoulTask = 20,
    EmpirePatrol = 21,
    BackFlow = 22,
    EmpireTask = 23,
    DailyTask = 24,
    ClearPKPoint = 25,
    HotfixCustom = 88,
}

public enum TaskGuideNPCActionType
{
    Appear = 0,
    Leave = 1,
    Voiceover = 2,
    PlayAnim = 3,
    RotDir = 4,
    MoveToTarget = 5,
    Ride = 6,
    DoubleRide = 7,
}

public enum TaskGuideNpcFinishState
{
    Hide = 0,
    Interaction = 1,
    NonInteraction = 2,
}

public enum TaskGuideNpcTiming
{
    NewTask = 1,
    CompleteTask = 2,
}

public enum TaskItemType
{
    Common = 0,
    Parent = 1,
    JiFen = 2,
    YiTiaoLong = 3,
    FirstDayGuide = 4,
    HotfixCustom = 5,
}

/// <summary>
/// Task types skip values, for example 18, 19, 48, 49 and 54 to 56 are unused, so a switch on them
/// cannot assume a continuous range.
/// </summary>
public enum TaskTypes
{
    /// <summary>
    /// None is -1 so that 0 stays for Talk.
    /// </summary>
    None = -1,
    Talk = 0,
    KillMonster = 1,
    MonsterSomething = 2,
    BuySomething = 3,
    UseSomething = 4,
    TransferSomething = 5,
    GetSomething = 6,
    NeedYuanBao = 7,
    CaiJiGoods = 8,
    ZhiLiao = 9,
    FangHuo = 10,
    KillMonsterForLevel = 11,
    GatherMonster = 12,
    GatherGoods = 13,
    SubmitGoodsToNPC = 14,
    Tree = 15,
    Grass = 16,
    Mineral = 17,
    MoveToPos = 20,
    Named = 21,
    EnterCopy = 22,
    InteractNpc = 23,
    EquipJuanXian = 24,
    EquipZhuiJiaIndex = 25,
    EquipZhuiJiaSome = 26,
    RideEquipOn = 27,
    FinishZhuanZhi = 28,
    WorldBossGuide = 29,
    WingUp = 30,
    StoryTeamFuben = 31,
    GetEquipIndex = 32,
    OpenTouXianUI = 33,
    MultipleTargets = 34,
    JiFen = 35,
    MXClue = 36,
    FenZhiTask = 37,
    FinishDemon = 38,
    GemTotalLevels = 39,
    WorldBoss_JoinReward = 40,
    WorldBoss_BelongReward = 41,
    BangHui_JoinOrCreate = 42,
    BangHui_Talk = 43,
    BangHui_Donate = 44,
    BangHui_ShopBuy = 45,
    YiTiaoLong_MultipleTargets = 46,
    KillEliteMonsetr = 47,
    DaliyShiLian = 50,
    PassClimbTower = 51,
    CombatPower = 52,
    JingJiChang = 53,
    FinishZhuanZhi2 = 57,
    EnterFuben = 58,
    DailyHuoYue = 59,
    UseGoodsReadBookOrLetter = 60,
    SuijingHuanJinCaiJi = 64,
    TradeBuy = 65,
    TradeSale = 66,
    ShiLiLevelUp = 67,
    ShengQiLevelUp = 68,
    ShengQiComponentLevelUp = 69,
    ShengQiComponentStarUp = 70,
    ShengQiComponentAddToUp = 71,
    WardrobeEquipSome = 72,
    EquipChongZhu = 73,
    PassLangHunLevel = 75,
    EnterEmpirePatrol = 76,
    DoActivity = 77,
    GetMoneyNum = 87,
    CostMoneyNum = 88,
    TakePhoto = 94,
    KillLegionGoddess = 97,
    SpecialLevel = 98,
}
