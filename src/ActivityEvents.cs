/*
 * Declares the activity enums: team kinds, channel kinds, the activity id table, red-dot
 * categories, invoke selectors, activity kinds and map-open sources. Most start at 1, so zero has
 * no name there. ActivityRedDotType, EraInvokeMethod and ActivityMapFromType start at 0.
 */
using ProtoBuf;

public enum ActivityTeamType
{
	One = 1,
	Team,
	OneAndTeam
}
public enum EChannelType
{
	ERecruitChannel = 1,
	EWarAllianceChannel,
	EIntegrateChannel,
	JunTuanChannel
}
public enum ActivityId
{
	ShiLuoZhiTa = 1,
	ShuiJingHuanJing,
	EMoGuangChang,
	JiYuan,
	FuBen,
	XueSeChengBao,
	WorldBoss,
	KaLiMaShenMiao,
	BingGuQiXing,
	LieMo,
	DailyShengWangTask,
	JingJiChang,
	TaiLaShiLian,
	QiShengShi,
	Constellation,
	ZMDaTi,
	ZMKaoHuo,
	DingShiHuoDong,
	UnderCity,
	ZMChuanDao,
	WolfSoulFort,
	LuoLanChengZhan,
	PetDispatch,
	FogSites,
	EmpirePatrol,
	JinBiExchange,
	TakeMonthCardReward,
	BuyLittleGift,
	/// <summary>
	/// The explicit 29 equals the next implicit value after BuyLittleGift (28), so the run stays
	/// unbroken.
	/// </summary>
	DiGuoJiaoGuan = 29,
	YongZheHuiGui,
	EmpireTask,
	LegionCarry,
	GoldenArmyCS,
	LuoLanShengYan,
	Escort,
	ZQCityWar,
	LegionJiFenPaiMai,
	GoldCastle,
	BlackGroupBoss,
	QuZhuJingYing,
	EquipZhuiJia,
	BuyGoods,
	ZMDonate,
	WingTrain,
	ZhanQuBoss,
	GoldenBoss,
	GetShiLuoZhiTaAward,
	MingXiang,
	PetMJ,
	/// <summary>
	/// Jumps to 51 after PetMJ at 49, so 50 has no name.
	/// </summary>
	ZQCityWarNew = 51,
	WXPrivilege,
	CollectMopUp,
	CostMoJing,
	HolyBattle,
	Backup1,
	Backup2,
	Backup3,
	SpaceTimeGap,
	GoldenZMBoss,
	Backup6,
	Backup7,
	Backup8,
	Backup9,
	Backup10,
	/// <summary>
	/// Max is 66, and the members after it take 67 to 96, so a check of value &lt; Max leaves them
	/// out.
	/// </summary>
	Max,
	GuaiWuJiHui,
	GuanGuanJiuSheXian,
	GuangMang,
	KuaFuBiWu,
	LieMoTaLu,
	LoveNations,
	PersonalFuBen,
	Rare_BOSS,
	RealTimeZhanMengQieCuo,
	SDKPrivileges,
	SGDJ_AIDA,
	SGDJ_KINGS,
	TianChongLin,
	TianHuoZhuXing,
	TianShenLvLi,
	WBZhiDing,
	WEAK_BOSS,
	WaSiKnight,
	WorldBoss2,
	WorldBoss3,
	XuanLing,
	YongZhe_ZhanChang,
	YunYingHuoDongFenQiChongZhi,
	YunYingHuoDongJieRiYouHui,
	YunYingHuoDongTeHuiShangDian,
	ZQQiangDao,
	ZQSheGong,
	ZQShouCheng,
	ZhanMengShiLian,
	ZhanYaoChangHuangYuanZhan,
	/// <summary>
	/// Aliases reuse earlier values; for example, DiGuoXunLuo equals EmpirePatrol at 25. ToString
	/// on a shared value may return either name.
	/// </summary>
	DiGuoXunLuo = EmpirePatrol,
	EscortActivity = Escort,
	MingXiangXiuLian = MingXiang,
	PetMiJing = PetMJ,
	ShiLiRenWu = EmpireTask,
	WaterCrystal = ShuiJingHuanJing
}
public enum ActivityRedDotType
{
	EraActivity,
	DailyTarget,
	Other,
	MopUp,
	/// <summary>
	/// Max is 4, the count of the distinct categories above; the aliases below reuse 0 to 3.
	/// </summary>
	Max,
	CanPlay = EraActivity,
	ActivityPoint = DailyTarget,
	CanGoto = Other,
	CanMopUp = MopUp
}
public enum EraInvokeMethod
{
	RequestTodayLimitExp,
	GetOpenedAllActivityListByOptimization,
	GetCurrentRoleEraVo,
	ActivityIsOpen,
	GetLevelLimitData,
	GetEraOpenShengYuTime,
	GetOpenedAllActivityList,
	FirstEraIsOpen
}
public enum ActivityTpye
{
	Daily = 1,
	Timing = 2
}
public enum ActivityMapFromType
{
	None,
	FromTask,
	FromMainUI
}
