using AldaRix;

using ZalbeRia;
using AldaRix.Grid;

namespace AldaRix.GameCore
{
	/// <summary>
	/// Euler is 0 and the rest count on from it, so their order here fixes their stored values.
	/// </summary>
	public enum EffectRotateType
	{
		Euler = 0,		//存储的Euler角度值
		TargetSelf,		//面向目标自己
		AttackerSelf,	//面向攻击者自己
		TowardTarget,	//朝向目标[到目标]
		AttackerEuler,	//攻击者Euler角
	}

	public enum EffectHangType
	{
		Self = 0,
		World = 1,
		Target = 2,
		Trace = 3,
		MoveWithoutRotate = 4,
		LastTimeTarget = 5,
	}

	public enum EffectAssetType
	{
		ParticleSystem,
		LevelSequence,
		BlueprintActor,
	}

	/// <summary>
	/// Values are signed: Friend is above Neutral, Hostile and Safe below it, and Safe is -4, not
	/// -2.
	/// </summary>
	public enum CreditLevelID
	{
		Friend = 1,
		Neutral = 0,
		Hostile = -1,
		Safe = -4
	}

	//镜头状态
	public enum CameraStatus
	{
		Normal = 0,
		AutoFollow = 1,
		Fight = 2,
        /// <summary>
        /// Unknown is 99, well clear of the real modes, so new modes can take 3 and up.
        /// </summary>
        Unknown = 99,
	}

	/// <summary>
	/// Values have gaps, for example 28 and 29 are skipped between ZhuoYueIgnore and JiDao, so a
	/// value cannot be found by counting members.
	/// </summary>
	public enum DmgInfoType
	{
		Normal = 0,
		Special = 1,
		Miss = 2,            //Miss
		ExpChange = 3,			//多加经验
		CoinChange = 4,			//金币变化
		LeaderNormal = 5,			//玩家主角的伤害数字
		LuckAttack = 6,			//幸运一击的伤害数字
		ZhuoYueAttack = 7,			//卓越一击的伤害数字
		XiShou = 8,			//吸收
		FanTan = 9,			//反弹
		HuiFu = 10,			//恢复次数
		YuanSu = 11,			//元素伤害 绿色字体
		PoFang = 12,			//破防
		PetAttack = 13,			//宠物加伤
		PetAttackSpecial = 14,			//宠物加伤暴击
		DoubleHurt = 15,			//双倍伤害
		Vertigo = 16,			//眩晕
		DingShen = 17,			//定身
		JianSu = 18,			//减速
		JiFen = 19,			//加积分++
		MianYi = 20,			//免疫
		StunMiss = 21,			//眩晕免疫
		PursuitDmg = 22,			//追击伤害
		PursuitDouble = 23,			//追击双倍
		PursuitIgnore = 24,			//追击无视防御
		PursuitLucky = 25,			//追击幸运
		ZhuoYueDouble = 26,			//卓越加倍
		ZhuoYueIgnore = 27,			//卓越无视
		JiDao = 30,			//击倒
		JiTui = 31,			//击退
		JiFei = 32,			//击飞
		BingDong = 33,			//冰冻
		QianYin = 34,			//牵引
		LianZhan = 35,			//链斩
		JinYan = 36,			//禁言
		Enchantment = 38,           //魅惑技能
		Blind = 39,			//致盲
		ZhuoYueLucky = 41,			//卓越幸运
		JieKong = 42,			//解控
		/// <summary>
		/// The element kinds from 44 to 54 are one apart and pair with the plain kinds named in
		/// their comments.
		/// </summary>
		EElementDamage = 44,  // 元素伤害 8位数移动4位
		LuckAttackElement = 45,			// 幸运一击元素伤害 8位数移动4位
		ZhuoYueAttackElement = 46,			// 卓越一击元素伤害 8位数移动4位
		DoubleHurtElement = 47,			// 双倍伤害元素伤害 8位数移动4位

		PursuitDmgElement = 48,			//追击伤害 8位数移动4位
		PursuitDoubleElement = 49,			//追击双倍 8位数移动4位
		PursuitIgnoreElement = 50,			//追击无视防御 8位数移动4位
		PursuitLuckyElement = 51,			//追击幸运	8位数移动4位
		ZhuoYueDoubleElement = 52,			//卓越加倍 8位数移动4位
		ZhuoYueIgnoreElement = 53,			//卓越无视 8位数移动4位
		ZhuoYueLuckyElement = 54,			//卓越幸运 8位数移动4位

		OverRangeDamage = 55,  //超距伤害 伤害公式相同 字体与普通白字不一样 

		TriggerBlock = 56,  // 触发格挡伤害
        WuDi = 58,  //治疗免疫无敌 触发无敌
        ChaoFeng = 60, //嘲讽
		Sleep = 61,  //睡眠  DOTSleep
		Fear = 62,  //恐惧

		/// <summary>
		/// MaxType is one past the highest kind, Fear at 62; a new kind must stay below it or move
		/// it up.
		/// </summary>
		MaxType = 63,//备用构建上限
		XuliAttack,
		LeaderIgnore,
		LeaderLucky,
		PojiaiAttack,
		PursuitCounter,
		SummonsDefend,
		EElementNoExtent,
		EElementBlock,
		Block,
		EElementEffect,
		LeaderInput,
		EElementHurt,
		PursuitDmgEssentialElement,
		PursuitDoubleEssentialElement,
		PursuitLuckyEssentialElement,
		PursuitIgnoreEssentialElement,
		ZhuoYueDoubleEssentialElement,
		EElementDamageEssential,
		EElementHurtEssential,
		EElementEffectEssential,
		LuckAttackEssentialElement,
		DoubleHurtEssentialElement,
		ZhuoYueAttackEssentialElement,
		PojiaiAttackEssentialElement,
		TaoZhuangAttackEssentialElement,
		YiJiEssentialElement,
		GaoDaEssentialElement,
		PojiaiAttackElement,
		TeamAttackHit,
		TeamAttackRelive,
		TaoZhuangAttack,
		DunQi,
		ZhangQi,
	}
}
