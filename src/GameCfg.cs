/// <summary>
/// The values are sent to and received from the server, and the gaps (4, 5, 7 to 11, and others)
/// must stay unused.
/// </summary>
public enum GoodsOwnerTypes
{
    None = -1,
    SelfBag = 0,//玩家背包
    OtherRole = 1,//其他人
    FallGoods = 2,//掉落物品
    Exchange = 3,//交易

    SelfPet = 6,//自己宠物背包
    SysGifts = 12,//系统礼包
    ChatGoods = 19,//聊天物品
    mallSale = 23,
    quickUse = 24,//快捷使用
    TradeBankCompareGood = 25,//通过交易行比较的装备
    Wardrobe = 26, //衣橱
    EquipRefine = 27,//一键脱下精炼装备
    PaiMaiHang = 28,
    SelfRuneBag = 29,
    Archangel = 30, //天使使用物品
    XiangQianGem = 31,//镶嵌宝石
    Bag = SelfBag,
    Role = OtherRole,
};

/// <summary>
/// Quality values double as ordering, so a higher number is the better quality.
/// </summary>
public enum GoodsQuality
{
    None = -1,
    White = 0,	//白色
    Green = 1,	//绿色
    Blue = 2,	//蓝色
    Purple = 3,	//紫色
    Orange = 4,	//橙色
    Color_JadeGreen = 5,	//墨绿闪蓝
    Red = 6, //红色
    Gold = 7,	//金色
    Pink = 8,  //粉色
    /// <summary>
    /// Count sentinel: real qualities run from White = 0 to Pink = 8, so a loop bound of 9 covers
    /// them all.
    /// </summary>
    Max = 9,
}

public enum Group
{
    /// <summary>
    /// None is numbered after the ranked groups (S = 1 to C = 4), so sorting by value puts
    /// ungrouped last.
    /// </summary>
    None = 5,
    S = 1,
    A = 2,
    B = 3,
    C = 4,
}

public enum GoodsPriceTypes
{
    Normal = 0,
    HalfPrice = 1
}

public enum GuideCustomTriggerEventID
{
    None = -1,
    RoleSelfHaveWorldBossTask = 1,
    ShiLiTaskToMainTask  =2,
    NeedAutoBuyMedicine  =3,
    FashionAttEquip  =4,
};

public enum HandTypes
{
    None = -1,
    ZuoShou = 0,
    YouShou = 1,
    ZuoYouShou = 2,
}

public enum HintType
{
    EquipForUse = 1,
    GoodForUse = 2,
    ChengHaoJiHuo = 3,
    GoodForHeCheng = 4,
    JiaoYiHangQuickShangJia = 5,
    EquipForJianDing = 6,
    /// <summary>
    /// Implicit values continue from 6: Boss is 7, and so on up to ZQCityWar_DoDispatch = 13.
    /// </summary>
    Boss,
    TouXianUp,
    ZQCityWar_Declare,
    ZQCityWar_GotoWar,
    EscortRob,
    GoldenBoss,
    ZQCityWar_DoDispatch,
};

/// <summary>
/// Numeric codes sent back by the Tencent GME SDK callback. Each value must match the native SDK
/// exactly, and names spelled EVNET are kept as they are because code matches them by name.
/// </summary>
public enum ITMG_MAIN_EVENT_TYPE
{
    ITMG_MAIN_EVENT_TYPE_NONE = 0,

    // ITMG_MAIN_EVENT_TYPE_ENTER_ROOM，进入音视频房间后会发出此通知。
    // 如果进房返回成功，当进房后不再需要进行自身语音事件相关的其他操作时，可直接忽略此通知。
    ITMG_MAIN_EVENT_TYPE_ENTER_ROOM = 1,

    // ITMG_MAIN_EVENT_TYPE_EXIT_ROOM，主动退出音视频结果通知。
    ITMG_MAIN_EVENT_TYPE_EXIT_ROOM = 2,
    // ITMG_MAIN_EVENT_TYPE_ROOM_DISCONNECT，所在音视频房间的链接中断。
    ITMG_MAIN_EVENT_TYPE_ROOM_DISCONNECT = 3,

    // ITMG_MAIN_EVNET_TYPE_USER_UPDATE，远端用户信息发生变更通知。
    ITMG_MAIN_EVNET_TYPE_USER_UPDATE = 4,

    // ITMG_MAIN_EVNET_TYPE_NUMBER_OF_USERS_UPDATE，房间内人数发生变更的通知。
    ITMG_MAIN_EVENT_TYPE_NUMBER_OF_USERS_UPDATE = 7,
    // ITMG_MAIN_EVENT_TYPE_NUMBER_OF_AUDIOSTREAMS_UPDATE，房间内音频数据流发生变更的通知。
    ITMG_MAIN_EVENT_TYPE_NUMBER_OF_AUDIOSTREAMS_UPDATE = 8,

    // ITMG_MAIN_EVENT_TYPE_RECONNECT_START，当前用户连接断开，SDK启动自动重连。
    ITMG_MAIN_EVENT_TYPE_RECONNECT_START = 11,
    // ITMG_MAIN_EVENT_TYPE_RECONNECT_SUCCESS，断线重连成功。
    ITMG_MAIN_EVENT_TYPE_RECONNECT_SUCCESS = 12,

    // ITMG_MAIN_EVENT_TYPE_SWITCH_ROOM，切换房间成功。 5416 支持语音移动端
    ITMG_MAIN_EVENT_TYPE_SWITCH_ROOM = 13,

    // ITMG_MAIN_EVENT_TYPE_CHANGE_ROOM_TYPE，切换通话模式。 5416 支持语音移动端
    ITMG_MAIN_EVENT_TYPE_CHANGE_ROOM_TYPE = 21,

    // ITMG_MAIN_EVENT_TYPE_AUDIO_DATA_EMPTY，检测到无原始语音数据。
    ITMG_MAIN_EVENT_TYPE_AUDIO_DATA_EMPTY = 22,
    // ITMG_MAIN_EVENT_TYPE_ROOM_SHARING_START，屏幕分享启动通知。
    ITMG_MAIN_EVENT_TYPE_ROOM_SHARING_START = 23,
    // ITMG_MAIN_EVENT_TYPE_ROOM_SHARING_STOP，屏幕分享停止通知。
    ITMG_MAIN_EVENT_TYPE_ROOM_SHARING_STOP = 24,

    // ITMG_MAIN_EVENT_TYPE_RECORD_COMPLETED，录制并编码完成，返回编码后的语音数据。
    ITMG_MAIN_EVENT_TYPE_RECORD_COMPLETED = 30,

    // ITMG_MAIN_EVENT_TYPE_RECORD_PREVIEW_COMPLETED，预览录音并编码完成，返回编码后的语音数据。
    ITMG_MAIN_EVENT_TYPE_RECORD_PREVIEW_COMPLETED = 31,

    // ITMG_MAIN_EVENT_TYPE_RECORD_MIX_COMPLETED，音频混流完成（录制并混流后编码完成），返回编码后的语音数据。
    ITMG_MAIN_EVENT_TYPE_RECORD_MIX_COMPLETED = 32,

    // ITMG_MAIN_EVENT_TYPE_AUDIOROUTE_UPDATE,暂未使用,抱歉，仅用于消除警告错误。
    ITMG_MAIN_EVENT_TYPE_AUDIOROUTE_UPDATE = 33,

    // ITMG_MAIN_EVENT_TYPE_SPEAKER_DEFAULT_DEVICE_CHANGED，扬声器设备已被其他线程替换为系统扬声器设备。5427 支持PC
    ITMG_MAIN_EVENT_TYPE_SPEAKER_DEFAULT_DEVICE_CHANGED = 1008,
    // ITMG_MAIN_EVENT_TYPE_SPEAKER_NEW_DEVICE，检测到有新扬声器。5427 支持PC
    ITMG_MAIN_EVENT_TYPE_SPEAKER_NEW_DEVICE = 1009,
    // ITMG_MAIN_EVENT_TYPE_SPEAKER_LOST_DEVICE，检测到扬声器丢失。5427 支持PC
    ITMG_MAIN_EVENT_TYPE_SPEAKER_LOST_DEVICE = 1010,
    // ITMG_MAIN_EVENT_TYPE_MIC_NEW_DEVICE，检测到有新麦克风。5427 支持PC
    ITMG_MAIN_EVENT_TYPE_MIC_NEW_DEVICE = 1011,
    // ITMG_MAIN_EVENT_TYPE_MIC_LOST_DEVICE，检测到麦克风丢失。5427 支持PC
    ITMG_MAIN_EVENT_TYPE_MIC_LOST_DEVICE = 1012,
    // ITMG_MAIN_EVENT_TYPE_MIC_DEFAULT_DEVICE_CHANGED，麦克风设备已被其他线程替换为系统麦克风设备。5427 支持PC
    ITMG_MAIN_EVENT_TYPE_MIC_DEFAULT_DEVICE_CHANGED = 1013,
    // ITMG_MAIN_EVENT_TYPE_AUDIO_ROUTE_CHANGED，声音输出扬声器改变。5425 支持移动端
    ITMG_MAIN_EVENT_TYPE_AUDIO_ROUTE_CHANGED = 1014,

    // ITMG_MAIN_EVENT_TYPE_USER_VOLUMES，远端用户音量信息。
    ITMG_MAIN_EVENT_TYPE_USER_VOLUMES = 1020,

    // ITMG_MAIN_EVENT_TYPE_CHANGE_ROOM_QUALITY,通话质量切换成功时通知。
    ITMG_MAIN_EVENT_TYPE_CHANGE_ROOM_QUALITY = 1022,

    // ITMG_MAIN_EVENT_TYPE_ACCOMPANY_FINISH，伴奏播放完成。
    ITMG_MAIN_EVENT_TYPE_ACCOMPANY_FINISH = 1090,

    // ITMG_MAIN_EVENT_TYPE_SERVER_AUDIO_ROUTE_EVENT，服务器端音频音线事件。 5457 支持PC
    ITMG_MAIN_EVENT_TYPE_SERVER_AUDIO_ROUTE_EVENT = 1091,

    // ITMG_MAIN_EVENT_TYPE_CUSTOMDATA_UPDATE，当用户有更新自定义数据时回调该消息。 5464 支持
    ITMG_MAIN_EVENT_TYPE_CUSTOMDATA_UPDATE = 1092,

    // ITMG_MAIN_EVENT_TYPE_REALTIME_ASR，实时语音识别结果。
    ITMG_MAIN_EVENT_TYPE_REALTIME_ASR = 1093,

    // ITMG_MAIN_EVENT_TYPE_CHORUS_EVENT，实时语音识别结果。
    ITMG_MAIN_EVENT_TYPE_CHORUS_EVENT = 1094,

    // ITMG_MAIN_EVENT_TYPE_CHANGETEAMID，切换麦序。
    // 当使用7.2 CreateDispatcher接口创建分发器成功后，可以调用ChangeMultiTeamID来切换麦序，
    ITMG_MAIN_EVENT_TYPE_CHANGETEAMID = 1095,

    // ITMG_MAIN_EVNET_TYPE_AUDIO_READY，声音创建成功通知。
    ITMG_MAIN_EVNET_TYPE_AUDIO_READY = 2000,

    // ITMG_MAIN_EVENT_TYPE_TEST_MIC，开始声音检测的录制通知。
    ITMG_MAIN_EVENT_TYPE_HARDWARE_TEST_RECORD_FINISH = 2001,

    // ITMG_MAIN_EVENT_TYPE_TEST_MIC_PREVIEW，开始声音检测的预览通知。
    ITMG_MAIN_EVENT_TYPE_HARDWARE_TEST_PREVIEW_FINISH = 2002,

    // Tips：以下为语音转文字协议。

    // ITMG_MAIN_EVNET_TYPE_PTT_RECORD_COMPLETE 语音录制完成通知（剪裁v2录制完成）。
    // 调用剪裁V2或剪裁V3录制接口后回调，参数 v3失败 错误码111002
    ITMG_MAIN_EVNET_TYPE_PTT_RECORD_COMPLETE = 5001,

    // ITMG_MAIN_EVNET_TYPE_PTT_UPLOAD_COMPLETE 语音文件上传完成通知。
    // 调用录制完毕后文件自动上传，文件上传完成回调，error_code==0时文件id可通过调用ITMG_API GetUploadrecordfileid取得。
    ITMG_MAIN_EVNET_TYPE_PTT_UPLOAD_COMPLETE = 5002,

    // ITMG_MAIN_EVNET_TYPE_PTT_DOWNLOAD_COMPLETE 语音文件下载完成通知。
    // 参数 v3失败 返回
    ITMG_MAIN_EVNET_TYPE_PTT_DOWNLOAD_COMPLETE = 5003,

    // ITMG_MAIN_EVNET_TYPE_PTT_PLAY_COMPLETE 语音播放完毕通知。
    ITMG_MAIN_EVNET_TYPE_PTT_PLAY_COMPLETE = 5004,

    // ITMG_MAIN_EVNET_TYPE_PTT_SPEECH2TEXT_COMPLETE 语音转文字结果。
    // 权限问题 错误码 8  解决办法：开启app和SDK权限重新操作。
    // 录制文件不合法 错误码 9 如对同一个文件反复调用语音转文字，将返回 9 。
    ITMG_MAIN_EVNET_TYPE_PTT_SPEECH2TEXT_COMPLETE = 5005,

    // ITMG_MAIN_EVNET_TYPE_PTT_STREAMINGRECOGNITION_COMPLETE 流式语音转文字结果。
    ITMG_MAIN_EVNET_TYPE_PTT_STREAMINGRECOGNITION_COMPLETE = 5006,

    // ITMG_MAIN_EVNET_TYPE_PTT_STREAMINGRECOGNITION_IS_RUNNING 流式语音转文字是否正在录制的状态。
    ITMG_MAIN_EVNET_TYPE_PTT_STREAMINGRECOGNITION_IS_RUNNING = 5007,

    // 房间管理操作通知
    ITMG_MAIN_EVNET_TYPE_ROOM_MANAGEMENT_OPERATOR = 6000,
}


public enum InteractOption
{
    Start,
    End,
    Selected = Start,
    Closed = End,
    REQUEST = Start,
    DROP_END = End,
}


public enum InviteRoleToTeamType
{
    None,
    SceneClick,
}

public enum ItemCategories
{
    ItemTask = 50,
    ItemHorsePet = 60,
    ItemBook = 70,
    ItemOther = 80,
    ItemJewel = 90,
    Archangel=91,
    ItemMagic = 100,
    ItemMakings = 110,
    ItemMaterial = 120,
    ItemCangBaoTu = 122,
    AllianceBell = 125,
    ThroneComponent = 127,
    LifeLongWeal = 134,
    ItemDrug = 180,
    ItemAddVal = 230,
    ItemBuffer = 250,
    JingMai = 251,
    WuXue = 252,
    ChengJiu = 253,
    RongYuHuTi = 255,
    ZhanHunHuTi = 256,
    BangQiHuTi = 258,
    KnowLedge = 259,
    HorseMaterial = 260,

    TimeLimitGiftPackage = 300,
    ItemNormalPack = 301,
    ItemUpPack = 302,
    OptionalPackage = 303,
    PetHeartChip = 340, //宠物之心碎片
    /// <summary>
    /// Min and Max bound an inclusive id range from 350 to 369 (20 categories), not two single
    /// categories.
    /// </summary>
    PetHeartOfElementsMin = 350,
    PetHeartOfElementsMax = 369,
    ItemShow = 400,
    YinLiangPack = 401,
    AlmightyEquip = 402,
    PreviewGoods = 403,
    MingWen = 500,
    MoneyPack = 501,
    YuanBaoPack = 502,
    Exp = 503,
    Brave = 504,

    Fairy = 512,
    FairySuiPian = 513,
    FairyExp = 514,

    FairyCommonSuiPian = 516,
    ShengWuSuiPian = 600,
    BindMoneyFu = 601, //绑钻福袋
    TreasureBox = 701, //升级宝箱

    FuMoFu = 900,
    /// <summary>
    /// The equipment slots from here on start again at 0, so these category values overlap the low
    /// end of the enum's range.
    /// </summary>
    TouKui = 0,

    KaiJia = 1,
    HuShou = 2,
    HuTui = 3,
    XueZi = 4,
    XiangLian = 5,

    JieZhi = 6,
    ZuoJi = 7,
    ChiBang = 8,
    ShouHuChong = 9,
    ChongWu = 10,

    //武器
    WuQi_Jian = 11,
    WuQi_Fu = 12,
    WuQi_Chui = 13,
    WuQi_Gong = 14,
    WuQi_Nu = 15,
    WuQi_Mao = 16,
    WuQi_Zhang = 17,
    WuQi_Dun = 18,
    WuQi_Dao = 19,
    WuQi_Shan = 20,
    WuQi_Gun = 21,
    WuQi_MoFaShu = 22,
    WuQi_FaQiu = 23,
    WuQi_JianTong = 24,

    HuFu = 30,
    YaoDai = 31,
    SpecailRing = 32,
    ShouHu = 33,
    DunPai = 34,
    ZuoQiChip = 35,
    ChangeName = 36,

    /// <summary>
    /// EquipMax shares 33 with ShouHu, and EquipWeaponMin and EquipWeaponMax share 11 and 24 with
    /// WuQi_Jian and WuQi_JianTong. They serve as inclusive range bounds, so a category c is a
    /// weapon when 11 &lt;= c &lt;= 24. Enum.ToString on these values may return either name.
    /// </summary>
    EquipMax = 33,
    /// <summary>
    /// Inclusive lower bound of the weapon block 11 to 24, which holds 14 weapon categories.
    /// </summary>
    EquipWeaponMin = 11,
    EquipWeaponMax = 24,


    Collar = 40,
    Saddle = 41,
    HorseShoe = 42,
    HorsePedal = 43,
    HorseWhip = 44, //马鞭
    Checkrein = 45, //缰绳
    HunQiExp = 55, //魂器经验

    ProduceMaterial = 124, //加工材料


    /// <summary>
    /// The value 1111 sits out of order between 1110 and 1112 of the tool block further down.
    /// </summary>
    ItemWingSkill = 1111,
    WingZhuLing = 132,

    // 超级红包
    SuperRedPacket = 133,

    // 符印
    RuneSignet = 156,

    /// <summary>
    /// Fashion_Hat shares 260 with HorseMaterial, so the two categories compare equal.
    /// </summary>
    Fashion_Hat = 260,
    Fashion_Cloth = 261,
    Fashion_Suite = 262,
    Fashion_Warrior_Zhu = 263,
    Fashion_Warrior_Fu = 264,
    Fashion_Warrior_Shuang = 265,
    Fashion_Magician_Zhu = 266,
    Fashion_Magician_Fu = 267,
    Fashion_Magician_Shuang = 268,
    Fashion_Archer_Zhu = 269,
    Fashion_Archer_Fu = 270,
    Fashion_Archer_Shuang = 271,
    Fashion_Wing = 272,
    Fashion_Mount = 273,
    Fashion_HunQi = 274,

    /// <summary>
    /// Begin and End bound an inclusive range from 800 to 811, and SpecialElementHrt at 810 lies
    /// inside it.
    /// </summary>
    ElementHrtBegin = 800,
    SpecialElementHrt = 810,
    ElementHrtEnd = 811,

    LostTowerKey = 710, //绝代试炼之塔的钥匙.
    Constellation = 917, //星伤内息道具.
    GoldenArmyCS = 918,
    BigAngelProof = 305,

    XingHun=1100,
    PetSkillGoods=1102,
    Fashion=1105,
    TransBranch=1107,//转职秘籍
    ZMFire=1108,//战魔宝石
    FireShow=1109,
    Rune=1110, //符文道具
    RuneTreasure=1112,//符诛道具
    Discount=1113,//折扣道具(用来标注是否折扣)
    UniqueSkillFragment = 1116,//无双技能碎片

    //副本素材
    ExcellentExchange = 128,//卓越材料
    EquipRing = JieZhi,
    Mount = ZuoJi,
    Pet = ChongWu,
    Throne = ThroneComponent,
}

public enum ItemTypes
{
    Icon = 0,
    Kuang = 1,
    QiZi = 2,
    BigQiZi = 3
}
public enum JewelInlayType
{
    None = 0,
    EWeapon = 1,
    EOrnament = 2,
    EOffhandWeapon = 3,
    EUpperArmor = 4,
    ELowerArmor = 5,
    EElementAttack = 6,
    EElementDefense = 7,
    EElementMinusDefense = 8,
    NB = 99,
    /// <summary>
    /// Alias of NB, so Max is 99, not one past EElementMinusDefense.
    /// </summary>
    Max = NB
}

public enum KeFuSceneID
{
    None,
    Login,//登陆
    Activity,//活动
    Setting,//设置
    Pay,//充值
}

public enum LegionZhiWei
{
    None = 0,
    JunTuanZhang = 1,
    ZhiHuiGuan = 2,
    WaiJiaoGuan = 3,
    JingYing = 4,
}

public enum LevelState
{
    Ready = 0,
    KILLMONSTER_A = 1,
    GATE = 2,
    KILLMONSTER_B = 3,
    GUANCAI = 4,
    ANGEL = 5,
    END = 6,
    OVER = 7
}

public enum MJSOccupation
{
    PhySical = 0,
    Magic = 1
}

public enum MainProp
{
    Strength = 9995,
    Intelligence = 9996,
    Dexterity = 9997,
    Constitution = 9998,
    MaxHp,
    CV_Range,
    BoWu_Range,
    Attack_Range,
    MagAtk_Range,
    FruitStrength,
    FruitDexterity,
    FruitIntelligence,
    FruitConstitution

}

/// <summary>
/// Each value is a single bit, so flags combine by OR and are tested with AND: DisableReEnter |
/// DisableAutoDestroy is 10. Bits 1 and 16 are unnamed. The type has no [Flags] attribute, so
/// ToString prints a combined value as a number.
/// </summary>
public enum MapFlag
{
    //禁止中途迁入地图
    DisableReEnter = 2,
    //可二次创建副本
    CanRebuildCopy = 4,
    //禁止自动销毁
    DisableAutoDestroy = 8,
    DisableMount = 32,
    DisableMountBattle = 64,
}

public enum MapListType
{
    Priority = 0,
    NPC = 1,
    Monster = 2,
    Good = 3,
    Area = 4,
    MonsterZoneS = 5,
    MonsterZoneA = 6,
    MonsterZoneB = 7,
}

public enum MapPointType
{
    Enemy = 0,

    Team,

    TeamLeader,

    TeamDie,

    ZM,

    OtherRole,

    NPC,

    Monster,

    Teleport,

    RareCrystal,

    FogSiteKey,

    FogSiteTreasureBox2,
    FogSiteTreasureBox3,

    UnderCityTeleport,

    UnderCityBoss,

    UnderCityMonster,

    None,
    CrystalElite = FogSiteTreasureBox2,
    CrystalTreasure = FogSiteTreasureBox3,
    UnderCityTeleportGate = UnderCityTeleport,

};

/// <summary>
/// A default instance has a null iconPath and zero zOrder and iconSize.
/// </summary>
public struct MapPointTypeConfig
{
    public int zOrder;
    public int iconSize;
    public string iconPath;
}

public enum MapShowType
{

    HideFlying = 0,
    ShowFlying = 1,
    FubenSafe = 2,


}


public enum MapTypes
{
    Normal,
    NormalCopy,
    DianJiangCopy,
    CaiShenMiaoCopy,
    TaskCopy,
    DreamMap = 8,
    ZhanMengLingDi = 41,	// 战盟领地
    /// <summary>
    /// Takes 42, one past ZhanMengLingDi, not the number of map types.
    /// </summary>
    Max,
    Plot,
    Dream = DreamMap,
}

/// <summary>
/// Handlers receive their arguments untyped through params; a call with no arguments gives an empty
/// array.
/// </summary>
public delegate void MessageEvent(params object[] param);

public enum ModGoodsTypes
{
    Abandon = 0,
    EquipLoad = 1,
    EquipUnload = 2,
    ModValue = 3,
    Destroy = 4,
    SaleToNpc = 5, // 卖给NPC。
    Default,
    EquipUnloadToSlot,
    EquipLoadFromSlot,
    EquipLoadOfInherit,
};

/// <summary>
/// The values are currency ids exchanged with the server and are listed out of numeric order; RMB
/// and Error sit at 200 and 201 among ids that go past them.
/// </summary>
public enum MoneyTypes
{
    None = 0,//无
    BindJinBi = 1,//绑定金币
    Jifen = 30,//消费积分
    GoldenDiamond = 40,//元宝
    BindDiamond = 50,//绑定元宝
    ArenaCurrency = 113,// 竞技场功勋
    Wood = 60,
    Grass = 61,
    Mineral = 62,
    AssistFightScore = 63,
    LuoLanMark = 70,//罗兰护国积分

    JinBi = 8,
    JingYuanZhi = 13,
    JunGongZhi = 14, //军贡值
    LieShaZhi = 20,
    ZhanHun = 90,
    BangGong = 95,//帮贡/国贡
    Power = 96,//成就经验
    QianNeng = 97,//潜能
    // 山海龙族
    PetLingYuan = 99,		 // 恰伽灵源
    PetFenMo_1 = 100,		 // 火元素之粉
    PetFenMo_2 = 101,		 // 水元素之粉
    PetFenMo_3 = 102,		 // 风元素之粉
    PetFenMo_4 = 103,		 // 土元素之粉
    PetFenMo_5 = 104,		 // 光暗元素之粉

    JingLingZhiXing = 106,   // 精灵之星,新属性系统
    ChengJiu = 110,//成就
    ZhanHunMoney = 114,//战魂
    SpriteMoney = 115,
    ArchangelFragment = 116,
    FairyFragmentsPurple = 117,       //仙灵碎片
    FairyFragmentsOrange = 118,       //仙灵碎片(橙)
    HunJing = 119,
    Exp = 120,
    ExpIgnoreLimit = 121, //忽略上限
    LegionXunZhang = 122,//军团勋章
    DigScore = 123,//行知院挖掘积分
    LegionGongXun = 124,//军团贡献
    FairyLingJing = 125,//仙灵之境道具。
    PetFenMo = 127,
    Wallet=128,//钱包
    GodTreasureTimes = 331,
    GodTreasurePoints = 332,
    GodTreasureElite = 333,
    GodTreasureKey = 334,

    PowderOfOrnament = 132,	//龙裔系统新增货币：饰品粉末
    ScoreOfOrnament = 133,	//龙裔系统新增货币：饰品分数

    LingQi = 134,			// 灵器，最小的已有货币也是以此类推
    GodHeadLingLi = 135,	// 魔神力

    EquipPower = 136,		// 装备评分

    GalaxyMoney = 137,      // 星辰星魂
    GalaxyCallMoney = 138,  // 星辰召唤

    ElementGuardMoney = 139,    // 神系newMoney1

    SurfaceMoney = 140,

    Divine = 141,		//神器
    HighDivine = 142,	//炫神

    LegionActiveMoney = 143, //军团活跃

    Participation = 145,//参与度
    NewFactionMoney = 146,//大天使、小天使功勋

    ElementShengYin = 148, //神系圣印

    TTHonourPoints = 149, // 天梯荣耀积分
    DoubleDiamond = 150,//双倍钻石,限时抢购用
    DoubleJinBi = 151,  //双倍金币,限时抢购用
    ZhanQuTalentPoints = 152,//过滤战区系统的天赋点

    FengYin = 153,  //封印
    LuolanGold = 154,//罗兰金
    RuneLevelUp = 155,//升阶符印
    CiYuanShaJing = 157,//瓷元砂晶
    JueDouBi = 158,//决斗币
    KnowledgeCoin = 2101,
    PetDispatch = 10000,//宠物派遣

    RMB = 200,
    Error = 201,
    Archangel,
    COIN,
    CangKuHei,
    CangKuHong,
    CangKuLv,
    CatchPigCoin,
    ClanAreTokenAfter,
    ClanAreTokenBefore,
    Coins,
    DaojiCoin,
    DeadTrainingGold,
    Godhead,
    GuildExperience,
    GuildGongxun,
    GuildJiangong,
    HonorForAddiction,
    IntegralZhiDouBind,
    KfwuHunBiType,
    KuaFuDBXiuWei,
    LimitCoin,
    NewYuanVasCoin,
    PeakAreanScore,
    QianMingJinbi,
    RadiationHarm,
    RongYuDian,
    SevenDayCoin,
    SuperNiuZhuanCoin,
    T_ZHAN_QU_POINT,
    TuCaoYuanbao,
    UnBindBindJinBi,
    WorldBossXpType,
    YaoShi,
    eCoin,
    eHYBCoin,
    green_diamond,
    MoneyTypeEnd,
    ArchangelFragement = ArchangelFragment,
    Diamond = GoldenDiamond,
    Yuanbao = GoldenDiamond,
    BindMoney = BindJinBi,
    Gold = JinBi,
    TongQian = JinBi,
    JinMang = DoubleJinBi,
    MTYPE_RESOURCE = JinBi,
    MTYPE_SILVER = DoubleJinBi,
    Experience = Exp,
    T_BIND_GOLD = BindJinBi,
}

public enum MonsterTypes
{
    None = 0,
    Noraml = 101,
    Task = 201,
    Rarity = 311,
    Boss = 401,
    WorldBoss = 402,
    GoldZMBoss = 403,
    JunTuanDefenseGoddness = 406,   //军团防守大地图
    JunTuanDefenseBoss = 407,
    JunTuanGoddess = 410,	//使用女神像动画
    StatueShow = 411,       //展示

    DaDao = 501,
    QiBao = 601,

    ZhanMengZhanChangBoss = 666,

    NoAttack = 701,
    BiaoChe = 801,
    ShengXiaoYunCheng = 901,

    DSPetMonster = 1001,
    CaiJi = 1101,
    CityGuard = 1201,
    XianFactionGuard = 1301,
    MoFactionGuard = 1302,

    BingBoss = 1303,
    HuoBoss = 1304,
    IceGuangMu = 1305,
    FireGuangMu = 1306,
    IceNeuTralMonster = 1307,
    FireNeuTralMonster = 1308,
    TieXueBingBoss = 1309,
    TieXueHuoBossBoss = 1310,
    IronBlood_IceRobot = 1311,
    IronBlood_FireRobot = 1312,

    Pet = 1314,
    Escort = 1316, //镖车
    CivilianMonster = 1401, //民间怪

    JUSTMOVE = 1501,	//怪会自动移动
    CaiJiByTime = 1601,		//使用时间的采集物
    CollisionCaiJi = 1602,		//碰撞采集

    BloodCastleGateAndCrystal = 1701,	//血色城堡城门和水晶

    JingJiChangRobot = 1801,////新增科技战斗真开ab碰撞的机器人。
    JunQi = 1802, //军器
    AirNormal = 1810,//普通战机
    AirBullet = 1811,//子弹
    AirElite = 1812,//精英战机
    AirBoss = 1814,//送分大boss

    LangHunTower = 2000,
    Tree = 2100,
    MoDong = 2101,
    Grass = 2102,
    Mineral = 2103,
    MachineMonster = 2104,//机器生物p

    TaiLaShiLianMineral = 2105,
    TaiLaShiLianQiZhi = 2106,
    BossTreasureBox = 2107, //宝箱
    ConstellationMonster = 2108, //需要采集的星象.

    LLShiXiang = 2109, //光环的视象
    LLBaoLei = 2110,	//光环暴雷
    LLShuiJing = 2111,  //光环水晶
    GoldenArmyCS = 2114,
    TaiLaShiLianReliefQiZhi = 2115, // 泰拉大赏旗帜.
    DoubleRide = 2116, //双人坐骑
    LLLongTa = 2117, //光环龙塔

    Preserve3000 = 3000,
    Preserve3001 = 3001,
    Preserve3002 = 3002,
    Preserve3003 = 3003,
    Preserve3004 = 3004,
    Preserve3005 = 3005,
    Preserve3006 = 3006,
    Preserve3007 = 3007,
    Preserve3008 = 3008,
    Preserve3009 = 3009,
    Preserve3010 = 3010,
    EventCollectNoStop
}
public enum MopUpShowType
{
    Normal = 0,
    ShowDesStr = 1,
    Max = 2,
}
public enum NPCScriptIDs
{
    /// <summary>
    /// The values from 100 up are script ids pushed by the server; the lower ones are client-side
    /// NPC actions.
    /// </summary>
    LeaveFuBen = 10,///中说那个NPC传送
    GotoNextMap = 11,
    GetAwards = 12,
    LeaveFuBenTimeOut = 13,
    LeaveFuBenInTeam = 14,     //这里离开时，不提示“亲，真的选择离开吗？”
    GoToYongZheDaLu = 20,//勇者大陆
    GoToXueSeChengBao = 30,



    //---------------------------------------------//
    //---------------服务器推送脚本-----------------//
    //---------------------------------------------//
    //---------------------------------------------//
    //血色城堡的传送门
    GOTO_BLOODCASTLE = 100,
    /// <summary>
    /// Sent to the server to claim the crystal reward, as noted.
    /// </summary>
    GET_AWARD_BLOODCASTLECOPYSCENE = 200,   //告诉服务器，可以获取水晶的奖励
    GOTO_DAIMONSQUARE = 300,	//恶魔广场
    GOTO_ARENABATTLEMAP = 400, //arena battle map入口
    GOTO_ANGLETEMPLEMAP = 500,//五方学院副本入口
    GOTO_BOOSZHIJIA = 600,//博斯之家大陆
    GOTO_HUANGJINSHENGDIAN = 700,//黄金神殿入口
    GOTO_GUMUMAP = 800,//古墓
    GOTO_SHUIJINGHUANJING = 2000,
}
public enum NPCTaskStates
{
    NONE = 0,
    NEWTASK = 1,
    DOINGTASK = 2,
    OKTASK = 3,
    NOTCONDDITION = 4,
    ACCEPTED = DOINGTASK,
    COMP = OKTASK,
}
// NameTaskStateType as in NamedTaskStateMachine.cs.
#if false
public enum NameTaskStateType
{
    Empty,
    Step1,
    Step2,
    Step3,
    Step4,
    End
}
#endif

public enum NewTeamAutoMatchState
{
    NotMatch = 0,   //未匹配
    Matching = 1,   //匹配中
}

public enum NewWeaponStates
{
    NONE = -1,
    /// <summary>
    /// K starts at 0 after NONE = -1, and the implicit numbering runs to ZZ = 8.
    /// </summary>
    K,
    SJ,
    JD,
    SS,
    DZ,
    ZD,
    G,
    NU,
    ZZ
}

public enum NormalMapDialogPriority
{
    EraOpen = 1,
    ShowSequenceFullScreen = 2,
    LevelFengYinDialog = 10,
    TodayMaxExpUpgradeDialog = 11,
    CumulativeLoginAwardView = 90,
    ShouChongUIView = 100,
    PushGiftWindow = 110,
};

public enum NotifyDialogBoxMsgType
{
    MSG_DEFAULT = 1,
    MSG_BANNED = 2,//游戏被关闭
};

public enum NoviceGuidePositionAnchor
{
    LT = 1,
    LB = 2,
    RT = 3,
    RB = 4,
    UC = 5,
    DC = 6,
    LC = 7,
    RC = 8,
    UP = 9,
    DOWN = 10,

    HVC = 100,
    LEFT_HAND = 200,
    RIGHT_HAND_Attack = 300,
    RIGHT_HAND_Skill = 310,
};

public enum NoviceGuideTriggerType
{
    OpenUI = 0,//打开UI
    Level = 1,
    ClickTask = 2,//点击任务
    UnfinishedMainTask = 3,//未完成主线任务
    MainTaskComplete = 4,//完成主线任务
    CustomTrigger = 5,//自定义触发
    EnterFuBen = 6,
    OpenActivityTip = 7,//打开活动入口
    InDistance = 8,//UI显示范围
    Transfer = 9,
    BranchTaskComplete = 10,//完成支线任务
    AddNewtask = 11,//添加新任务
    ReachRoleLife = 12,//人物生命到某个值
    SystemOpen = 13,
};

public enum NoviceGuideType
{
    WeakGuide = 1,
    ForceOperat = 2,
    ForceContent = 3,
};

public enum NpcActType
{
    DefaultAct = 0,
    IdleAct = 1,
    WalkAct = 2,
    EnvAct = 3,
    StandAct = 4,
    WelcomeAct = 5,
    CrashAct = 6,
    DialogAct = 7,
    Look = 8,
    /// <summary>
    /// Count of the acts 0 to 8.
    /// </summary>
    Max = 9
}
public enum NpcChatType
{
    DefaultChat,
    NormalChat,
    ConversionChat,
    CrashChat,
    OverTimeChat
}
public enum NpcEventType
{
    None = 0,
    Stay = 1,
    Move = 2,
}
public enum NpcState
{
    None = -1,
    Stand = 0,
    Move = 1,
    Dialog = 2,
    Crash = 3,
    Idle = 4,
    PreInterAction = 5,
    InterAction = 6,
    PostInterAction = 7,
    Empty = 8,
    /// <summary>
    /// Count of the states Stand = 0 to Empty = 8; None = -1 lies outside it.
    /// </summary>
    Max = 9
}

public enum NpcTypes
{
    Normal = 1,
    ShengWang = 2,
    ZhuanZhi = 3,
    Walk = 4,
    Activity = 5,  //活动
    LLAttackJunXuGuan = 6,//光环战攻方军需官
    LLDefJunXuGuan = 7,//光环战守方军需官
    ZhuangBeiMiJing = 8, //装备秘境NPC
    Escort = 9, //镖车
    Max = 10,
}
public delegate void ObjectEvent(object obj);

public enum Occupation
{
    None = -1,
    Warrior = 0,    //战士
    Magician = 1,   //法师
    Archer = 2,     //弓箭手
    SpellSword = 3,
    Warlock = 4,
    Knight = 5,     //新职业骑士由战士转职而成


    /// <summary>
    /// Count of occupations 0 to 5; None = -1 falls outside the range.
    /// </summary>
    MaxOccupation = 6,
    Magic,
    Sword,
    MagicKnight,
    Hunter,
    Barbarian = 3,
}
public enum OperateWays
{
    PutIn = 0,
    GetOut = 1
}
/// <summary>
/// Pets have no white or green quality, and the values 2 to 4 match GoodsQuality Blue to Orange.
/// </summary>
public enum PetQuality
{
    None = 0,
    Blue = 2,
    Purple = 3,
    Orange = 4
}

public enum PetSkillTypeEnum
{
    JueJi = 1,
    FuNeng = 2,
    SpecialSkill = 4,
    Life = 7,
    Defense = 8,
    Attack = 9,
    /// <summary>
    /// Upper bound only. The skill values are sparse (1, 2, 4, 7, 8, 9), so it is not a count.
    /// </summary>
    max = 10,
}

public enum PileRule
{
    AddType1 = 1,       //覆盖叠加方式1
    AddDuration = 2,
    AddType3 = 3,
}

public enum PointType
{
    AddPerTime = 0, //每时间单位增加
    AddWhenFinish = 1 //完成时直接增加
}
public enum PositionType
{
    Center = 1,//屏幕中间
    RightTop = 2,//屏幕右上方
    RightBottom = 3,//屏幕右下方
    LeftBottom = 4,//屏幕左下方
    LeftTop = 5,//屏幕左上方
    Top = 6,//屏幕上面
    Bottom = 7,//屏幕下面
    Left = 8,//屏幕左边
    Right = 9,//屏幕右边
}
public enum PreviewType
{
    Suit = 1,
    QiangHua = 2,
    Weapon = 3,
    Equip = 4,
    Wing = 5,
    Horse = 6,
    Surface = 7,
}
public enum QZShowType
{
    ZMCreate,
    ZMMain,
    ZMApply,
    ZMModify,
    ZMShow
}
public enum QiZhiCenter
{
    Left = 1,
    Right = 2
}
public enum QuickUseInvokeMethod
{
    ShowAliveQuickUseData = 0,
    ContinueQuickUse = 1,
    ProcessBag = 2,
    ShowQuickHint = 3,
}
public enum RealiveCastType
{
    None = 0,
    OnlyGoods = 1,
    OnlyMoney = 2,
    GoodFirstMoneyNext = 3,
}
public enum RecruitState
{
    End = 0,
    Start = 1,
}

/// <summary>超级红包操作类型</summary>
public enum RedPacketOperateType
{
    None = 0,
    Check = 1,
    /// <summary>
    /// Operation code for a super red packet; 0 means no operation.
    /// </summary>
    Excrete = 2,
}

/// <summary>
/// 红包类型
/// </summary>
public enum RedPacketTypes
{
    /// <summary>无</summary>
    REDPACKET_NONE = 0,//无效红包
    /// <summary>世界红包</summary>
    REDPACKET_WORLD = 1,//世界红包
    /// <summary>帮会红包</summary>
    REDPACKET_BANGHUI = 2,//帮会红包
    /// <summary>私聊红包</summary>
    REDPACKET_PRIVATE = 3,//私聊红包
    /// <summary>跨服红包</summary>
    REDPACKET_KF = 4,//跨服红包
}

public enum RewardModuleType
{
    XINGMING = 1,//改星命
}
public enum RewardShowType
{
    DEFAULT = 1,
}
public enum RoleCommonUseIntParamsIndexs
{
    //programa 优化
    ChengJiu = 0,
    /// <summary>
    /// Implicit numbering from ChengJiu = 0 makes this 1, and each following name adds one up to
    /// AdmireState = 38. Reordering or inserting here renumbers the array indexes.
    /// </summary>
    ZhuangBeiJiFen,
    LieShaZhi,
    WuXingZhi,  //5行值
    ZhenQiZhi,  //真气之
    TianDiJingYuan, //天地精元
    ShiLianLing, //试炼令等级
    JingMaiLevel, //经脉等级
    WuXueLevel,//武学等级
    ZuanHuangLevel,  //钻皇等级
    SystemOpenValue,
    JunGong, //军功
    KaiFuOnlineDayID, //开服在线天数
    /// <summary>
    /// Only 0 and 1 are meaningful here.
    /// </summary>
    To60or100, //=0 -> 开60级 ，=1 -> 开100级
    ZhanHun, //战魂
    RongYu, //荣誉
    ZhanHunLevel, //战魂等级
    RongYuLevel, //荣誉等级
    ShengWang, //声望
    ShengWangLevel, //声望等级
    //VOL 23542-3 客户端同步
    VIPTrialUsed,   //标记vip体验是否已使用
    StarSoulValue, //星魂值
    ChengJiuLevel, //成就等级
    YuansuFenmo,
    PetJiFen,
    //VOL 24463-1
    MoHeValue,//魔核值
    FashionWingsID,//时装翅膀

    ZaizaoDian,
    /// <summary>
    /// Treated as a flag by value: 0 means no card and any positive value means a card.
    /// </summary>
    MonthCard,//月卡（表示是否有月卡，0代表没有，大于0代表有）
    DailyTaskTotalStar,//每日任务总星数
    TitleID,           //称号Id
    /// <summary>
    /// Integer division on the server value: 12000 斗力 gives level 2.
    /// </summary>
    DouLiLevel,        //斗力值等级 = 斗力/5000。
    FreeTranCount,    //免冷却传送次数。
    ShenQiLevel,       //神器等级
    ShenQiUpNum,

    IsUseingShenQi,     //是否使用神器光环

    DailyTaskTotalExp, //每日任务经验值
    FightState, //战车 = 1 开启
    AdmireState, //=1 可膜拜 = 2 已膜拜
    /// <summary>
    /// Pinned to 40, so index 39 has no name and every entry after it counts on from here. These
    /// values are indexes into a role int-parameter array shared with the server, so inserting an
    /// entry above shifts every later index.
    /// </summary>
    HunQiStar = 40,//魂器星级
    HunQiSuit,//魂器套装
    ForeverCard,//至尊卡: 1 激活未领取，2已领取
    TitleID2, //称号2
    ZhanMengDailyTaskDoneCnt,
    TodayYunShi,//运势
    TodayHuZhuCiShu,//今日互助次数//刷新时扣掉TodayChangeYunShi。
    TodayChangeYunShi,//今日鉴定次数
    TodayChuanGongTimes,//今日传送次数
    TodayBeiChuanGongTimes,//今日被传送次数
    TodayKaoHuoDrinkTimes,//今日烤火次数
    ZhanMengFirstUpdateLuck,//战盟第一次鉴定。
    ShieldLv,//伤害减免等级
    ShieldStar,//伤害减免星级
    TodayShareYunShiTimes,//每日运势自己分享给好友增加的鼓励次数
    BangGong,//帮贡
    /// <summary>
    /// Pinned to 63, leaving 56 to 62 unnamed. ProduceLv is 64 and RefineSecondExclusiveId ends the
    /// list at 72.
    /// </summary>
    TeamAutoSetCall = 63, // 组队自动设置称呼
    ProduceLv, // 加工熟练度等级
    WingZhuLingFirstUseFlag, // 翅膀祝灵使用次数
    GetDownloadAward, //已经领取过下载APP的奖励
    EnterPVPLineTimes, //进入分线次数 是否进入过分线=0说明没有
    MiWuYiJiNameIndex, //一级自定义名称自动定位到某一个页签
    ZMHelpDailyBangGong,   // 战盟协助活动每日获得的贡献，0点重置。
    PortableBag1IsOpen, // 随身背包1是否开放
    HistoryGetAngelEquip, //是否获得过大天使之翼装备
    RefineSecondExclusiveId,//第二个专属值
    ShenQiLv = ShenQiLevel,
}
public enum RoleSex
{
    ALL = -1,
    MAN = 0, //男
    WOMEN = 1, //女
    Auto = 2, //自适应主角性别
}
public enum RotateAxisXYZ
{
    //程序意义的旋转轴
    None = 0,
    X = 1,
    Y = 2,
    Z = 3,
}
public enum SaleGoodsConsts
{
    /// <summary>
    /// Negative ids and the positive ranges below share one id space, while MaxSaleNum and
    /// MaxReturnNum are slot counts, not ids. SaleGoodsID and PortableGoodsID have different
    /// values, but SaleGoodsID = -1 equals GoodsOwnerTypes.None.
    /// </summary>
    PreGoodsID = -10, //随身仓库
    SaleGoodsID = -1, //回购
    PortableGoodsID = -1000, //随身
    BagGoodsID = 0, //自己背包
    /// <summary>
    /// Capacity limit: consignment holds at most 16 cells.
    /// </summary>
    MaxSaleNum = 16, //寄售最大格数

    /// <summary>
    /// Capacity limit: buy-back keeps at most 250 cells.
    /// </summary>
    MaxReturnNum = 250, //回购最大格子

    JinDanGoodsID = 2000, //金蛋
    ZhongShenCangKu = 2001,//终身仓库

    YuanShuGoodsID = 3000, //原兽

    YuanShuGoodsIDByUsed = 3001, //使用过的（用于副本挂机）
    PetBagGoodsID = 4000, //宠物背包
    UsingDemonGoodsID = 5000, //正在装备的附灵队列
    FashionGoods = 6000, //衣橱
    UsingBaoShiSite = 8000, //正在装备的宝石队列
    UsingElementBaoShiSite = 8001, //装备的元素之心

    OrnamentGoods = 10000, //龙裔-饰品

    BaiTanJinBiGoodsID = 50200, // 摆摊金币

    /// <summary>
    /// The four warehouse ids are consecutive, so warehouse n (from 1) is 999 + n: CangKu3 is 1002.
    /// </summary>
    CangKu1 = 1000, //仓库
    CangKu2 = 1001, //仓库
    CangKu3 = 1002, //仓库
    CangKu4 = 1003, //仓库
    BagStarStoneEquip = 1004, //星石装备背包
    BagStarStone = 1005, //星石背包
    ExteriorBag = 1006, //外观背包
    ElementGuardStoneBag = 1008, //元素守护之石
    ElementGuardSoulStone0 = 1009, //神系news1
    ElementGuardSoulStone1 = 1010, //神系news2
    ElementGuardSoulStone2 = 1011, //神系news3
    ElementGuardSoulStone3 = 1012, //神系news4
    ElementGuardSoulStone4 = 1013, //神系news5
    DivineBag = 1014, // 神器背包
    OccupationChangeBag = 1015, // 转职背包
    ProduceMaterial = 1017, // 加工材料仓库
    Wardrobe = 1018, // 衣橱格子
    ComponentMaterial = 1019, // 宝石分解背包
    WingZhuLing = 1020, // 翅膀祝灵
    FairySuiPian = 1021, // 仙灵碎片
    ChouJiangBag = 1022, // 仙灵碎片
    RuneEquipBag = 1024, // 符印系统
    LingYuBag = 1025, // 虞格子
    RuneNormalBag = 1026, // 符印格子
    UniqueSkillFragmentBag = 1027, //无双技能碎片
    GemElementBag = 1028, // 宝石元素修改背包
    HorseEquipBag = 1029, //坐骑装备的背包
    Equip,
    Crystal,
    Skill_Book,
    Stone_Bag,
    BackUp_Bag,
    Inventory2,
    Inventory3,
    Ride,
    Ride_Equip_Bag,
    BagXunBao,
    BindDiamond,
    Inventory = BagGoodsID,
    Storage = CangKu1,
    WareHouse2 = CangKu2,
    WareHouse3 = CangKu3,
    WareHouse4 = CangKu4,
    BagChouJiang = ChouJiangBag,
    LingYu_Bag = LingYuBag,
    Pet = PetBagGoodsID,
    Element_Equip_Bag = UsingElementBaoShiSite,
};
public enum SceneStates
{
    None = -1,
    /// <summary>
    /// Enter gets 0 from the None = -1 before it.
    /// </summary>
    Enter,
    Task = 100,
    FuBen,
    Remain = 202,
    /// <summary>
    /// Remain and BOSS below both equal 202, so a received 202 matches either name; Enum.ToString
    /// or a switch cannot tell them apart. Clear, Next and 202 form one block, and FuBen takes 101
    /// from Task.
    /// </summary>
    Clear = 200,
    Next = 201,
    /// <summary>
    /// Same value as Remain; comparing against either name gives the same result.
    /// </summary>
    BOSS = 202,
    Normal,
    NORMAL_ACTION_STATE
};
public enum SeasonDetailState
{
    None = -1,
    /// <summary>
    /// Implicit values start at 0 after None = -1: LegionSelect 0, up to SleepNone 8.
    /// </summary>
    LegionSelect,
    Develop,
    PKFirstDayStart,
    PKFirstDayEnd,
    PK,
    PKEndDayStart,
    PKEndDayEnd,
    SleepNext,
    SleepNone
}

public enum SeasonState
{
    None = 0,
    LegionSelect = 1,
    PK = 2,
    Sleep = 3
}

public enum SerchType
{
    Serch_NULL,      //Null
    Serch_Team,      //查找队伍搜索
    Serch_CityFigth, //搜索城战界面
    Serch_ZQCityWar,// 战区城战
}

public enum ServerType
{
    LocalServer = 0,   //游戏服务器
    ZhanQu = 1    //战区服务器
}
public enum ServerTypes
{
    OpenWindow = 0,
    GetBuff = 1,
    TreasureMapAgency = 2,
    GoldCastle = 3, //黄金神殿
    Activity = 4,
    UnderCity = 5,
    WolfSoulFort = 6,//魂器要塞
    CreateTeam = 7,
    LegionCarryTransition = 8, // 破军无双，单人挑战
    LegionTransition = 9, // 破军无双，队伍挑战
    TeleportNpc = 10,//传送NPC
    ActivityEntrance = 11,
    LegionCarry = 12,  //破军无双
    ClearPK = 13, //清除PK值
    /// <summary>
    /// Implicit value 14, one past ClearPK.
    /// </summary>
    Max
}
/// <summary>
/// Values match SeasonState for Develop, PK and Sleep, and Select = 0 here stands where SeasonState
/// uses LegionSelect = 1.
/// </summary>
public enum SessionState1   //新的赛季状态枚举
{
    None = -1,
    Select = 0,
    Develop = 1,
    PK = 2,
    Sleep = 3
}

public enum ShopType
{
    Shop_None = 0,//NULL
    Shop_Diamond = 100,	//钻石
    Shop_BindDiamond = 200,	//绑钻
    Shop_Gold = 300,	//铜币
    Shop_ZhanChang = 400,	//战场
    Shop_JingJi = 500,	//竞技
    Shop_BanHui = 600,	//帮会
    Shop_QiYu = 700,	//奇遇
    Shop_Brave = 800,	//勇气
    Shop_YunJing = 900,	//云鲸商城
    Shop_KuaiJie = 1000,   //快捷购买（其实就是云鲸申请商城过来的）
    Shop_Week = 1100,
    Shop_LuckStar = 1200,
    Shop_BothDiamond = 1300,
    Shop_Prestige = 1400,
    Shop_JiFen = 1500,
    Shop_Pet = 1600, //山海龙族积分
    Shop_KuaFu = 1700,
    Shop_LiBao = 1800,
    Shop_ChongZhi = 1900,   //充值商城
    /// <summary>
    /// Out of numeric order. The shop type ids are fixed numbers, not positions, so order in this
    /// list does not matter.
    /// </summary>
    Shop_Luolan = 10100,   //罗兰商店
    Shop_CYDB = 2000, //刺月兑币商店
    Shop_Knowledge = 2100, // 心结商城

    Shop_Fashion = 2200,       //时装商城
    /// <summary>
    /// Discount gift shops use the range 5000 to 7000 by bound, and 5100 is the only value named
    /// inside it.
    /// </summary>
    Shop_DiscountGift_Min = 5000,   //折扣大礼相关
    Shop_DiscountGift_5100 = 5100,
    Shop_DiscountGift_Max = 7000,
}
