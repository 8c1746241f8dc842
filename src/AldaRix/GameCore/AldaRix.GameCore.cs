/*
 * Defines the shared identifiers for the game core. Enums cover map play modes, message queue
 * kinds, render quality, area scan shapes, NPC interaction, mercenary movement, teleports, surface
 * types and camera shake. Bit-flag enums cover monster hiding and target selection, and delegates
 * are called when role, weapon, wing or HunQi loads complete. Many enums mix explicit and implicit
 * numbers, so an implicit member counts on from the nearest explicit one before it, and reordering
 * members changes their codes.
 */
using System;
using System.Xml.Serialization;
using AldaRix;
using AldaRix.GameData;
using AldaRix.GameCore;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
	/// <summary>
	/// Implicit members count up from the last explicit value: Normal is 0 and LuoLanChengZhan is
	/// 24, so inserting a member shifts every later implicit value.
	/// </summary>
	public enum MapGameMode
	{
		None = -1,
		Normal,
		NormalCopy,
		DianJiangCopy,
		CaiShenMiaoCopy,
		TaskCopy,
		BloodCastle,
		Demon,
		Battle,
		DreamMap,
		JingYanFuBen,
		KaLiMaTemple,
		EMoLaiXiCopy,
		PKKing,
		AngelTemple,
		BossFamily,
		HuangJinShengDian,
		JingJiChang,
		ZhnaMengRobber,
		JinBiFuBen,
		QiJiMiJing,
		GuZhanChang,
		ShuiJingHuanJing,
		FamilyBoss,
		LuolanFazhen,
		LuoLanChengZhan,
		/// <summary>
		/// 230 stands outside the run, and TianTi then resets counting to 26, so 25 has no name and
		/// ElementWar is 28.
		/// </summary>
		ZQLuoLanChengZhanNew = 230,
		TianTi = 26,
		YongZheZhanChang,
		ElementWar,
		MoRiJudge,
		LoveFuBen,
		ZuDuiBoss,
		/// <summary>
		/// 32 has no member here, and 35 is also skipped before LingDiZhuQuan; this run ends with
		/// GoldenZMBoss at 57.
		/// </summary>
		ZuDuiFuBenBoss = 33,
		WolfSoulFort = 34,
		LingDiZhuQuan = 36,
		LingDiZhan,
		TieXueLuJing,
		YongZheShiLian,
		QiYuFuBen,
		ZhanMengLingDi,
		CangBaoTuCopy,
		ZhanMengJingjiChang,
		ZhanMengZhanChang,
		Challenge,
		Challenge_KF,
		LostTower,
		DragonBattle,
		UnderCityEntrance,
		UnderCity1,
		UnderCity2,
		UnderCity3,
		UnderCity4,
		TeamAltar,
		EmpirePatrol,
		GoldenBoss,
		GoldenZMBoss,
		

		ZhuanZhiTiYan = 60,
		

		MultipPlayerFuBenAngleCity = 82,
		

		ShiJieZhiZhu = 83,
		TaiLaShiLian,
		QiShengShi,
		Constellation,
		FogSites,
		FogSitesPrepare,
		PetMJ,
		HolyBattleField,
		BattleField3v3,
		/// <summary>
		/// The PreservedNN members hold the numbers in their names, 92 to 106, because the run from
		/// ShiJieZhiZhu at 83 is unbroken.
		/// </summary>
		Preserved92,
		Preserved93,
		Preserved94,
		Preserved95,
		Preserved96,
		Preserved97,
		Preserved98,
		Preserved99,
		Preserved100,
		Preserved101,
		Preserved102,
		Preserved103,
		Preserved104,
		Preserved105,
		Preserved106,
		

		BaoShiFuBen = 1000,
		VIPFuBen,
		ShaBaKeChengZhan,
		KFNormal,
		/// <summary>
		/// An alias of 1003, so KFNormal and KuaFuNormal compare equal, and turning 1003 back into
		/// a name yields only one of the two.
		/// </summary>
		KuaFuNormal = KFNormal,
		GoldenArmyCS = 1014,
		

		WangZheXiaGu = 2000,
		
		/// <summary>
		/// Members after All count up from 10000, so UnderCity is 10001 and StarConstellation is
		/// 10049.
		/// </summary>
		UnDefined = 9999,
		All = 10000,
		UnderCity,
		AttackCampInSwoon,
		MinKingdomBattle,
		WorldBoss,
		QSMJKongFuTest,
		GuildCampBattle,
		ZhiZunDomination,
		ZhiZunSuppression,
		TerritorialJob,
		RunningManCopy,
		LegionConnection,
		BaoXiangJiShan,
		HanLiLingXueJi,
		BloodBattle,
		MingJiaoLieRen,
		HuanYingShengTang,
		VsBoss,
		DevilShadowLegion,
		MapXiuLuoTower,
		TianYuan,
		SiegeBattle,
		KFLanRenZhiDi,
		KFUnkown,
		WuShengRu,
		WarningForCool,
		LostCity_BossWait,
		LuolanBody,
		SiGe,
		RedName,
		GVGBegin,
		World,
		UnderCityBoss6,
		UnderCityBoss1,
		MainCity,
		ZhanDouTuJi,
		ZhanDouTuJi5,
		ShenShiZhiYin,
		Junwangcheng,
		NEWHORSE,
		BenDiZhanChang,
		QinTianJianTanSuo,
		SQTiaoZhanNew,
		KuafuBoss,
		HeroRushWings_NewDreamFuBen,
		HeroExtremeElimination,
		ZhenMoTrial,
		FoolsDayCarnival,
		HeroCenter,
		StarConstellation,
	}
	public enum QueueInfoType
	{
		Normal,
		/// <summary>
		/// ExpChange at 28 leaves 1 to 27 unnamed, and JinFenChange follows as 29.
		/// </summary>
		ExpChange = 28,
		JinFenChange,
		TaiLaShiLianJinFenChange = 40,
		HuiGui = 49,
		QianNeng = 57,
		ZQRongYao = 59,
		MaxType = 60,
		/// <summary>
		/// Follows MaxType and so gets 61, above the value named as the maximum.
		/// </summary>
		SpecialCharsFont,

	}

    public enum MapPicCode
    {
		YaTeLanDiSi = 40,
    }

	public enum TMQualityLevel
	{
		High,
		Middle,
		Low,
		PowerSaving,
	}

	public enum ScanType
	{
		SCAN_SQUARE = 0,		//正方形扫描
		SCAN_BEMOVE_SQUARE = 1, //带位置移动方正形扫描	
		FRONT_SECTOR = 2,		//以自身为中心，前后左右 扇形扫描
		ROUNDSCAN = 3,			//圆形扫描
		ROUND_BEMOVE_SCAN = 4,	//带位置移动的圆形扫描
		FROUNT_ROUND = 5,		//橄榄式专用
		SCAN_SQUARE2 = 6,		//正方形扫描（技能和脚下特效区分不同范围）
		SCAN_ANNULUS = 7,		//圆环形扫描
		FRONT_SECTOR2 = 8,		//根据距离目标区域内玩家方向进行四方向中随机选择作为角色前方（带随机功能的扇形）
		Error = 9,				//报错
	}

	public enum NPC_INTERACT_TYPE
	{
		LETTER = 1,  //信件
		BOOK = 2,  //宝典
		BOX = 3,  //宝箱
		MARK = 4,  //标记
		Action = 5,  //动作模式
		CAR = 6,	//马车
		DEVICE = 7,	//装置(比如火炉)
		OPENUI = 8,		//打开界面
		/// <summary>
		/// EXIT, DIALOG and ENTER_MINI_GAME come after MAX and get 10, 11 and 12.
		/// </summary>
		MAX = 9,
		EXIT,
		DIALOG,
		ENTER_MINI_GAME,
	}

	public enum MercenaryMoveType
	{
		Follow = 0,
		Pattol,
		Combat,
		TuoGuan,
	}

	public enum NPCCreateTypes
	{
		Normal = 0,        //标准创建                       
		TaskGuideFake,      //任务功能用假怪，只用于寻路就删除               
		Voiceover,          //旁白处理的专用对象
		Robber,
	}

	public enum TeleportShowState
	{
		None = 0,
		Show,
		Hide,
	}

	public enum TeleportType
	{
		ShortDistance = 0,
		LongDistance
	}

	/// <summary>
	/// Each member is one bit, so several hide reasons can be held together in one value and tested
	/// with &amp;.
	/// </summary>
	public enum MonsterHideFlags
	{
		HideByVisControl = 1 << 0,
		HideByMasterVisControl = 1 << 1,
		HideByBuff = 1 << 2,
		HideByBirthSkill = 1 << 3,
		HideBySequence = 1 << 4,
		HideByPhoto = 1 << 5,
		HideByCode = 1 << 6,
		HideByArena = 1 << 7,
		HideByDiGuoXunLuo = 1 << 8,
		HideByBirthAction = 1 << 9,
		/// <summary>
		/// Combines HideByBuff, HideByBirthSkill and HideByBirthAction: 4 | 8 | 512 = 524.
		/// </summary>
		HideSelection = 1 << 2 | 1 << 3 | 1 << 9,
		HideByAlpha = 1 << 10,
		HideByTrans = 1 << 11,
	}

	public enum TargetCondition
	{
		/// <summary>
		/// Bit 0 is unused; the four conditions are 2, 4, 8 and 16, and all of them together make
		/// 30.
		/// </summary>
		ToEnemy = 1 << 1,
		ToNeutral = 1 << 2,
		ToFriend = 1 << 3,
		ToTeammate = 1 << 4
	}

	/// <summary>
	/// Each callback receives its load data object; the weapon form gets a string array of loaded
	/// assets instead of a single GameObject.
	/// </summary>
	public delegate void OnHunQiLoadComplete(HunQiLoadData data, ZalbeRia.GameObject go);
	public delegate void OnLoadRoleComplete(RoleLoaderData data, ZalbeRia.GameObject obj);
	public delegate void OnLoadWeaponComplete(WeaponLoadData data, string[] loadedAssets);
	public delegate void OnWingsLoadComplete(WingsLoadData data, ZalbeRia.GameObject go);

	public enum OverrideWingType
	{
		None = 0,
		FlyGame = 1,
		FlyTask = 2,
		SchoolUpSequence = 3,
		PhotoFashion = 4
	}

	public enum PhySurfaceType
	{
		Default = 0, //默认
		Ice = 1,     //冰面
		Soil,        //土地
		Desert,      //沙漠
		KLMWater,    //卡利玛水面
		Water,       //水面
		Grass,       //草地
		Road,        //道路
		Stone,       //石头
		IcePlane,    //冰面地板
		/// <summary>
		/// The explicit 10 equals what counting gives after IcePlane at 9, so SoilTwo is 11.
		/// </summary>
		SoilOne = 10,    //第一类土地
		SoilTwo,     //第二类土地
	}

	public enum ShakeType
	{
		ShakeOnly,      //镜头震动
		ShakeFollow,    //震屏，震动时跟随主角（解决震动时巨幕镜头穿墙问题）
	}
}
