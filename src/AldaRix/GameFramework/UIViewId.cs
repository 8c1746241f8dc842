namespace AldaRix.GameFramework
{
	/// <summary>
	/// Every member has an explicit value, so members can be reordered freely in source without
	/// changing any ID. Values are grouped by feature in blocks of roughly 100, with related views
	/// taking the next numbers in the block.
	/// </summary>
	public enum UIViewID
	{
		/// <summary>
		/// 0 is the default of an uninitialised UIViewID field, so it marks "no view".
		/// </summary>
		None = 0,

		// 大厅系统
		StartLogo = 49,									// 开始Logo
		UpdateGame = 50,								// 开始更新
		PrivacyAgreement = 51,							// 游戏隐私授权

		Login = 100,									// 登录UI
		WaitingQueue = 101,								// 排队

		// 加载系统
		LoadingMap = 200,								// 加载地图

		// 选角流程
		SelectRole = 400,								// 选择角色
		/// <summary>
		/// Role creation steps use 500, 600, 700 and 800. The 601, 701 and 801 entries below pair
		/// each step with a variant one above its base number.
		/// </summary>
		CreateRole = 500,								// 创建角色
		SelectPreset = 600,								// 预设5个外形
		SelectDetail = 700,								// 微调
		SelectColor = 800,								// 颜色
		/// <summary>
		/// This is declared after 800 but sorts between SelectPreset (600) and SelectDetail (700)
		/// by value.
		/// </summary>
		ModifyAvatar = 601,								// 调整外形（防捏脸）
		AdjustDetail = 701,								// 调整细节
		SelectDetailColor = 801,						// 细节调整颜色

		// 摇杆
		Joystick = 900,									// 摇杆
		RealJoystick = 901,								// 现实摇杆

		// 任务
		TaskMiniBox = 1000,								// 任务盒子
		Task_YinDaoUI = 1001,							// 任务指引部分
		SubmitTaskFinish = 1002,                        // 任务完成领取物品框的ID

		// 背包
		Bag = 1100,                                     // 背包

		// Tip
		EquipTip = 1200,           						// 装备Tip
		EquipTipGuide = 1300,         						// 装备Tip引导
		EquipTipContrast = 1400,     						// 装备Tip对比
		//万象装备专用
		GetWay = 1401,										//背包获取
		EquipTipSuit = 1402,                                 //带有效果描述

		GoodTip = 1500, 								// 物品Tip
		GoodTipContrast = 1501,						    // 物品对比
		GoodTipPandora = 1510,							// 魔盒道具
		GoodTipGuide = 1600,							// 物品引导

		// 引导
		GameGuide = 1700,								// 游戏中引导

		// 主界面
		MainUILeftTop = 1800,							// 主界面左上
		FunctionIcon = 1900,							// 功能图标
		TopIconScrollTips = 1901,						// 图标滚动条
		TecentPrivilegeTopIcon = 1902,					// 腾讯特权图标
		BuffDetailView = 2000,							// BuffTip

		// 角色属性信息
		RoleAttributeView = 2100,						// 角色属性
		RoleAttributeIntroduce = 2101,					// 属性介绍

		// 时装
		OptionalPackage = 2200,							// 自选包

		// 复活界面
		ReLifeView = 2300,								// 复活界面
		FullScreenEffect = 2301,						// 全屏特效

		// 2X2按钮(是否弹窗)
		SelectTwoBtnView = 2400,						// 2X2按钮(是否弹窗)

		// 合成
		HeChengView = 2500,								// 合成(神秘配方)
		ProduceCaiJi = 2501,							// 合成(红配方 蓝配方)

		// 装备
		QiangHuaFrame = 2600,							// 强化外框
		QiangHua = 2601,								// 强化
		ZhuiJia = 2602,									// 追加
		XiangQian = 2603,								// 镶嵌
		EquipSuit = 2604,								// 套装
		EquipBuffHint = 2605,							// 装备Buff特效显示
		/// <summary>
		/// 2607 is declared before 2606, and declaration order has no effect on the value.
		/// </summary>
		EquipSuitCuiLian = 2607,						// 套装萃炼
		ChangeMapName = 2606,							// 修改地图显示名称
		SuitJiHuoHint = 2610,							// 套装属性激活提示
		ElementGem = 2611,								// 元素镶嵌

		Mail = 2700,									// 邮件

		// 坐骑翅膀
		WingMenu = 2800,								// 翅膀/坐骑菜单 
		WingNewInfoTips = 2801,                         //翅膀/坐骑 新功能
		WingStar = 2900,                                //翅膀升星
		WingStarJinJie = 2901,                          //翅膀升星进阶

		WingZhuLing = 3000,								//翅膀铸灵
		WingZhuLingHC = 3001,							//翅膀铸灵合成
		WingZhuLingTH = 3002,							//翅膀铸灵替换
		WingZhuLingDB = 3003,							//翅膀铸灵当前属性对比
		WingZhuLingTX = 3004,							//翅膀铸灵替换属性对比
		WingMoHuaExchange = 3011,						//翅膀魔化
		WingSkillTip = 3012,							//翅膀技能Tip
		WingSkillTipContrast = 3013,					//翅膀技能Tip替换预览
		Tip_JieSuoChiBang = 3014,						//解锁翅膀提示
		WingZhanLi = 3015,								//翅膀战力
		WingDianLiangFuWen = 3016,						//翅膀点亮符文
		WingFuYinJiaCheng = 3017,						//翅膀符印加成
		WingFlySkillTip = 3018,							//翅膀飞行技能tips
		WingFlySkillUnlock = 3019,						//翅膀飞行技能解锁
		WingJinJieZongLan = 3020,						//翅膀进阶总览
		WingMoHuaSkillTip = 3021,						//翅膀进阶魔化tips
		WingSkillTipTop = 3022,							//翅膀技能Tip替换预览 面板在上

		LingYuShuXingYuLan = 3023,                    // 翅膀灵气属性预览		
		LingYuXingYuLevelUp = 3024,                   // 灵羽星羽升级界面
		ZhuLingZongLan = 3025,                       // 铸灵总览
		WingLingYuBag = 3026,                         // 灵羽背包

		QuickUse = 3100,								// 快捷使用

		// SystemUI
		SystemUI = 3200,								// 系统界面
		StoreSystemUI = 3201, 							// 商城系统UI

		// 战力
		ZhanLiChangeTips = 3300,						// 战力

		ZhanLiChangeTips_Pet = 3301,					// 战力变化（伙伴）

		Named = 3400,									// 角色起名
		NamedYPJ = 3401,								// 羽皮剑起名
		NameChange = 3402,                              //角色改名

		GoodFunctionTip = 3500,							// 物品功能说明

		LoadingBar = 3600,								// 加载动画
		Transmit_ProgressBar = 3601,                     //传送传送动画
		EnterTaskFuBen = 3700,							// 进入任务副本

		TaskFuBenBox = 3702,							// 任务副本积分盒子
		FuBenJieSuanView = 3704,						// 副本结算
		XSCBJieSuanView = 3705,							// 巡山除霸结算界面
		EmoJieSuanView = 3706,							// 亡灵入侵结算界面

		ChallengeFaildTip = 3800,						// 挑战失败Tip

		// 副本TabMenu
		FuBenTab = 3900,								// 副本Tab

		CommonBack = 4000,								// 公用背景

		NoviceGuideCommonBack = 4001,		            // 引导所有使用,会挡新手引导ui

		/// <summary>
		/// The trailing comment gives the full form of the shortened member name.
		/// </summary>
		SytemFullScreenCommonBackAn = 4002,						//		SytemFullScreenCommonBackAnimation

		DialogCommonBackAn = 4003,

		ShiLuoZhiTa = 4100,								//失落之塔
        ShiLuoZhiTaInfo = 4101,							//失落之塔入口
        ShiLuoZhiTaPass = 4102,							//失落之塔通关引导
        ShiLuoZhiTaSaoDang = 4103,						//失落之塔扫荡

		// 技能
		SkillUI = 4500,									// 技能界面
		SkillSelect = 4501,                             // 技能快捷使用

		SkillYiJianUp = 4503,							// 技能一键升级

		SkillTip = 4600,								// 技能Tip
		SkillUpgrade = 4601,							// 技能升级

		SkillActiveHint = 4603,                          //技能主动提示
		SkillTipTransfer = 4604,						// 技能转职Tip
		SkillAoYi = 4605,							// 技能奥义

		ExchangeQianNeng = 4610,						// 转天赋

		QianNengShengJiTips = 4611,						// 潜能激活提示

        ZhiMang = 4620,			//职忙系统

		// AI提示
		AIHintView = 4700,								// AI提示

		// GM 命令输入
		GM = 5000,										// GM命令输入

		GMShowDPS = 5010,								// 显示DPS信息
		GMShowSeleterProp = 5011,						// 显示当前选中怪物属性
		GMShowHate = 5012,								// 显示怪物仇恨

		// 消息提示
		MessageTip = 5100,								// 消息提示
		MessageTipOnFullGame = 5101,					// 全屏上的消息提示
		MessageBox = 5110,								// 水平按钮弹出框
		/// <summary>
		/// NetworkNotice (5112) is declared ahead of MessageBoxGuide (5111). Lookups go by value,
		/// not by position.
		/// </summary>
		NetworkNotice= 5112,							// 网络提示
		MessageBoxGuide = 5111,							// 水平按钮弹出框（针对新手引导）
		ToggleMessageBox = 5113,						// 非模态弹出提示框
		TopMessageBox = 5114,							// 带滚动条弹出提示框
		MessageBoxTimer = 5115,							// 带时间截止功能的弹出框
		TeamTopMessageBox = 5116,						// 带时间截止，副本匹配与战趣组队弹出框
		AniMessageTip = 5117,							// 动画消息提示，目前炫耀截图用到

		SystemOpenFly = 5200,							// 系统飞图标

		//士力相关
		ShiLi = 5300,									// 士力界面
		PrestigeTip = 5301,								// 声望飙字
		CommonTipInfo = 5302,							// 通用提示
		ShiLiUnlock = 5304,								// 士力解锁飙字
		ZongLan = 5305,									// 军阶（势力）总览

		ShengQiJinJieResultView = 5306,					// 生气进阶成功

		// 扫荡结果界面
		SweepResult = 5400,								// 扫荡结果

		// 训练界面
		Training = 5500,								// 训练界面

		CangKu = 5600,									// 仓库

		// 通用弹出UI
		OperateNum = 5601,								// 操作接口

		UnlockGrid = 5602,								// 解锁格子

		// 小地图
		AreaMap = 5700,									// 区域地图

		// 世界地图
		WorldMap = 5701,								// 世界地图
		AreaMapTip = 5702,									//区域地图Tips

		// 转职界面
		TransferCareer = 5800,                          // 转职
		TransferCareerResult = 5801,                    // 转职成功界面
		TransferCareerBottomMainUI = 5802,				// 转职
		TransferCareerYuGao = 5803,						// 转职预告界面
		TransferCareerSelectBranchOcc = 5804,			// 转职选择职业分支
		TransferSkillTips = 5805,						// 转职技能Tips
		TransferCareerSelectBranch = 5806,				// 转职选择br
		TransferCareerSelectBranchSkill = 5807,			// 转职选择技能
		TransferCareerSkillTips = 5808,					// 转职技能Tips
		TestGoodsIconView = 5809,						// 测试图标
		// 商城
		Store = 5900,									// 商城

		// 晋阶
		Advance = 6000,									// 晋阶界面
		AdvanceCaiLiaoBag = 6001,						// 晋阶材料背包
		AdvanceZhuoYuePropertyReplaceFinish = 6002,		// 卓越属性全部替换完成
		AdvanceZhuoYuePropertyManualReplace = 6003,		// 卓越属性手动替换
		EquipGradeUp = 6004,							// 装备升阶

		// CountDown
		CountDown = 6100,							// CountDown

		// 坐骑
		ZuoQiMain = 6200,								// 坐骑主界面
		ZuoQiFanYu = 6201,                              // 坐骑繁育
		ZuoQiJueXingMain = 6202,						// 坐骑觉醒
		ZuoQiFashionMain = 6203,						// 坐骑时装
//UW 坐骑寿兰
		ZuoQiShouLan = 6205,							// 坐骑寿兰
		ShouLanShuXing = 6206,							// 寿兰属性
		ShouLanSelect = 6207,							// 寿兰选择
		OtherZuoQiMain = 6250,                          // 其他人坐骑主界面(超链接及查看其他人的)

		// 排行榜
		PaiHangBang = 6400,								// 排行榜

        // 王国城重组
        UnderCityInfo           = 6501,                 // 王国城已改名为战区信息面板
        UnderCityEnter			= 6502,                 // 王国城已改名为战区小地图面板
		UnderCityRank   		= 6503,              	// 战区排名
		UnderCityAward   		= 6504,              	// 战区奖励
		UnderCityJieSuan   	    = 6505,              	// 战区结算
		UnderCityLeaveHint   	= 6506,              	// 战区删除提示
		UnderCityJieJieTip	    = 6507,                  // 战区界界tip面板
		/// <summary>
		/// UnderCityJieJieTip, UnderCityPoison and UnderCityBeforEnter share one comment but have
		/// distinct values, 6507 to 6509.
		/// </summary>
		UnderCityPoison			= 6508,                 // 战区界界tip面板
		UnderCityBeforEnter	    = 6509,                 // 战区界界tip面板
        UnderCityJieSuan4       = 6510,               // 战区外的4v4个人结算  
        UnderCityGuide          = 6511,                 // 战区引导图
		UnderCityRecord   		= 6512,              	// 战区战报
		
		
		//攻击模式切换
		AttackModel          = 6551,

		// 伙伴技能
		PetSkillBag = 6600,                             // 伙伴技能背包
		PetSkillMain = 6601,                            // 伙伴技能
		PetSkillResolve = 6602,                         // 伙伴技能萃取界面
		OtherPetSkillMain = 6603,						// 其他玩家伙伴技能界面

		// 伙伴技能UP
		PetSkillUP = 6604,                              // 伙伴技能主动技能UP

		// 伙伴技能Tip
		PetSkillTip = 6606,                             // 伙伴技能技能Tip

		// 伙伴配置
		PetHeart = 6608,                                // 伙伴心情主界面
		PetSetting = 6610,                              // 伙伴配置系统

		// Trigger
		TriggerHint = 6700,								// 触发提示

		// 声望
		ReputationReceive = 7000,						// 声望任务
		ReputationNpc = 7001,                         //声望npc对话

		// 引导
		NoviceGuide = 7100,                             // 新手引导
        SettingCameraPerspeUI = 7101,   // 锁屏引导界面
        SpecialGuide = 7102,            // 特殊引导
        QTEShare = 7103,

		// 星命
		XMMainView = 8000,								// 星命主界面
		XMXingHun = 8001,								// 星魂界面
		XMShengJi = 8002,								// 升级界面
		XMXiLian = 8003,								// 洗练界面
		XMFenJie = 8004,								// 分解界面
		XMXingHunBag = 8005,							// 星魂背包
		XMQuickXiLian = 8006,							// 快速洗练
		XMTuJian = 8007,								// 星命图鉴
		XMTotalPreview = 8008,							// 星命总览
		XMTip = 8009,									// 星命Tip
		XMTipCompare = 8010,							//星命Tip替换预览
        XingMing = 8011,                                   //星命展示界面
		XMTipTop = 8012,								//星命Tip替换预览面板在上

		//符文
		RuneTip = 8100,									// 符文Tip
		RuneTipCompare = 8101,							//符文Tip替换预览
		RuneEquipView = 8102,							// 符文装配界面
		RuneDecomposePreView = 8103,					// 符文预览
		RuneEquipSlotNotifyView = 8104,					// 符文装备槽位提示界面
		RuneEquipTabNotifyView = 8105,					// 符文装备页签提示界面
		RuneTipTop = 8106,								// 符文Tip替换预览面板在上
		RuneTreasureView = 8107,						// 符文法宝界面
		RuneTreasureSlotNotifyView = 8108,				// 符文法宝装配槽位提示界面
		RuneTreasureSpeedUpView = 8109,					// 符文法宝加速界面
		

		// 专职体验
		ZhuanZhiTiYan = 8115,							// 专职体验（已废弃）
		ZhuanZhiPass = 8116,							// 专职过关

		//BOSS
		BossMenu = 9001,								// BOSS菜单
		BossTips = 9002,								// BOSS提示
		BossKillRank = 9003,							// BOSS击杀榜单
		/// <summary>
		/// The comment limits this bar to one kind of boss, though nothing in the enum enforces
		/// that.
		/// </summary>
		BossHealthBar = 9004,                           //客户端本地BOSS血条(目前只给专职BOSS使用)
        RobberBossRank = 9005,							//黑拳世界boss排行榜
		BossKillRankAttackTip = 9006,						//BossTip

		GanXieLetter = 9007,							 // 感谢信

		//占区BOSS
		ZhanQuBoss = 9008,								// 占区boss

		// 金色巨龙城boss场景
		GoldenBossSence = 9009,							// 金色巨龙城boss场景

		// 聊天面板
		ChatPanal = 9100,								// 聊天栏
		ChatPreviewPanal = 9101,						// 聊天栏预览
		Chat_LaBa	= 9102,								// 聊天玩家列表
		Chat_DatiReady = 9103,							// 玩家在答题活动中的准备
		ChatPreviewPanalDialog = 9104,					// 聊天对话
		ChatPanalDialog = 9105,							// 聊天对话
		Chat_DatiPaiHang = 9106,						// 玩家在答题活动中的排行榜
		ChatPreviewPanalDanmu = 9107,					// 弹幕

		//警告面板
		SkillWarning = 9110,							// 系统警告
		AddictionWarn = 9111,							// 防沉迷警告
        IDCardCheck = 9112,                             // 身份验证
		TestCircleDragUI = 9113,						//测试转圈拖拽UI界面

		// 场景演出系列
		ShowSeqContent = 9114,					        // 动态文本演出
		ShowMovieHead = 9115,						    // 电影黑边演出
		ShowSequenceFullScreen = 9116,				    // 全屏轮播演出
		ShowSequenceTriggerUIView = 9117,				// 触发UI演出
		ShowSequenceDanmu = 9118,						// 弹幕演出
		OnlyShowSequence = 9119,                        // 只播演出(不启动战斗)

		// 战盟
		ZMDetail = 9200,								//战盟详情
		ZMMember = 9201,								//战盟成员
		ZMFuLi = 9202,									//战盟福利
		CommonRoleInfo = 9203,							//通用角色信息详情
		ZMCreate = 9204,								//战盟创建
		ZMMain = 9205,									//战盟主界面
		ZMJoin = 9206,									//战盟加入
		ZMJuanXian = 9207,								//战盟捐献
		ZMHuoYue = 9209,								//战盟活跃度
		ZMZhiWu = 9210,									//战盟职务
		ZMAwardPreview = 9211,							//战盟奖励预览
		ZMJoinLimit = 9212,								//战盟加入条件
		ZMShengQing = 9213,								//战盟申请
		CommonMoneyMenu = 9214,							//组队免费菜单
		ZMLingDi = 9215,								//战盟领地
		ZMHuoDong = 9216,								//战盟活动
		ZMXuanYan = 9217,								//战盟宣言
		ZMFenHong = 9218,								//战盟分红
		ZMGroupHuoDong = 9219,							//战盟团队活动
		ZMChuanDao = 9220,								//战盟传道
		ZMChuanDaoMsg = 9221,							//战盟传道讯息
		JunTuanXuanYan = 9222,							//军团宣言
		KuaFuLeave = 9223,								//KuaFuLeaveUI
		NormalLeave = 9224,								//NormalLeaveUI
		ZMQuanXian = 9225,								//战盟权限
		ZMInvite = 9226,								//战盟预招募界面

		ZMSkill = 9230,								    //战盟技能升级界面

		//其他玩家相关
		SceneOtherHead = 9300,							//玩家头顶信息
		SceneClickInfo = 9301,							//玩家点击信息(战趣组队)
		OtherRoleDetail = 9302,							//其他玩家详细面板
		BuffDetail = 9303,								//BuffTips
		ClickOption = 9304,								//点击选项列表
		OtherWing = 9305,								//其他玩家翅膀
		OtherShengQi = 9307,							//其他玩家生气

		// 战趣1.0
		TeamYBMain = 9400,								//战趣组队主界面
		TeamYBAward = 9401,								//战趣组队奖励
		TeamYBRecruit = 9402,							//战趣组队招募

		//奖励爆表回归
		JiangLiZhaoHui = 9500,							//奖励爆表
		HuoDongRiLi = 9501,								//活动日历

		// 装备预览
		EquipPreview = 9600,							//装备预览

		// 拍卖行
		PaiMaiHangMainUITip = 9996,						//拍卖行主界面tip
		PaiMaiHangJiLu = 9997,							//拍卖记录
		PaiMaiHang = 9998,								//拍卖行
		PaiMaiHangJingPai = 9999,						//竞拍


		// 获取物品界面
		AwardGoodsView = 10000,                         // 中间获得物品界面
        AwardGoodsSmallView = 10010,                    // 底下获得物品界面
        AuctionGoodsView = 10011,                       // 获取拍卖行物品界面

        //货币栏
        CurrencyBar = 10100,					        // 货币栏
	
		/// <summary>
		/// ChongZhiUI is 11000, not in the 101xx block, even though it sits next to CurrencyBar and
		/// GoldExchange.
		/// </summary>
		ChongZhiUI = 11000,								// 充值界面
		GoldExchange = 10101,							// 黄金兑换

		EraMainList = 10200,							// 时代进程列表
		EraAchievement = 10201,							// 时代进程成就
		EraOpen = 10202,								// 时代开启界面
        ActivityTip = 10203,                            // 时代活动提示面板
		NpcSubmitProp = 10204,							// 时代NPC回收道具
        EraTipsUI = 10205,                              // 时代提示面板
		LevelFengYinDialog = 10206,						// 弹出封印界面
		TodayMaxExpUpgradeDialog = 10207,

		MenuBox = 10300,								// 底部菜单栏
		WorldMap3D = 10400,								// 世界地图
		KuaFuWorldMap = 10401,							// 夸服世界地图

		EraActivity = 10402,							// 王者赛前活动
		EraActivity_MustDo = 10403,						// 时代活动列表 必做
		EraActivity_Challenge = 10405,					// 时代挑战
		EraActivity_ZQ = 10406,							// 占区活动副本

		EraActivityPreviewUI = 10420,					// 时代必做活动预览

		EraActivityMopUp = 10451,						// 时代活动扫荡

		// 社交系统
		FriendPublicUI = 10499,							// 社交非UIVIEW
		/// <summary>
		/// The social views start at 10499 and run through 10507. The team block then starts at
		/// 10510.
		/// </summary>
		FriendMainUI = 10500,							// 好友主界面
		FriendGroupChatUI = 10501,						// 好友聊天分组界面
		FriendEnemyUI = 10502,							// 仇恨界面
		FriendRankUI = 10503,							// 好友游戏榜单界面
		FriendAddUI = 10504,							// 搜索好友添加界面(分组界面)
		FriendSetUI = 10505,							// 好友设置界面
		FriendCreateGroupDialog = 10506,				// 创建分组
		FriendFunctionListUI = 10507,					// 好友功能菜单

		// 组队系统
		MainTeam = 10510,								// 组队系统主界面
		TeamPlatformSrc = 10511,						// 候选
		MyTeam = 10512,									// 我的队伍
		TeamInvite = 10513,								// 队伍邀请
		TeamMemberFunctionListHUD = 10514,				// 队伍成员功能菜单HUD
		TeamMemberFunctionListDialog = 10515,			// 队伍成员功能菜单对话框
		TeamApply = 10516,								// 队伍申请
		TeamChangeTeamTarget = 10517,					// 修改队伍目标
		HintMessage = 10518,							// 提示面板
		TeamFenPei = 10519,								// 队伍匹配系统界面-已废弃
		TeamMatchFightDialog = 10520,					// 组队匹配弹框
		TeamHurtRank = 10521,							// 血染神殿战报
		TeamFightResultWin = 10522,						// 血染神殿完胜
		TeamFightResultLost = 10523,						// 神殿失利
		TeamFightTargetUI = 10524,                      // 神殿量角器
		TeamFightCountDown = 10525,                     // 倒计时
		TeamFightHelp = 10526,                          // 神殿帮助
		TeamFightBottomBox = 10527,						// 神殿任务底框
		TeamFightSceneInfo = 10528,						// 神殿玩家信息
		TeamFightFlyIcon = 10529,						// 神殿飞行图标
		TeamFightBottomBoxHelp = 10530,					// 神殿任务战斗帮助
		/// <summary>
		/// 10536 sits in the middle of the 10531–10537 TaiLaShiLian run, so the numbers there are
		/// not in source order.
		/// </summary>
		NPCEntranceActivityUIVIew = 10536,				// 神殿任务入口按钮
		TaiLaShiLianMatch = 10531,						// 泰拉时炼匹配
		TaiLaShiLianStartTimer = 10532,					// 泰拉时炼倒计时
		TaiLaShiLianSceneInfor = 10533,					// 泰拉时炼界面信息
		TaiLaShiLianJiFenHelpDialog = 10534,			// 泰拉时炼积分帮助
		TaiLaShiLianRankUI = 10535,						// 泰拉排行时炼
		TaiLaShiLianResultUI = 10537,					// 泰拉时炼结算界面
        TaiLaShiLianGuide = 10538,                      // 泰拉时炼指引
		XSCBEntrance = 10539,						    // 巡山除霸入口

		AnimationQTE = 10540,							// UI动画QTE通用壳子
		TeamPlatformKuaFu = 10541,							// 候选--跨服
		TeamKuaFuMatchFightDialog = 10542,					// 组队匹配弹框--跨服

		TaiLaScorePreview = 10543,						// 泰拉时炼每个波次的积分预览
		TaiLaShiLianThemeGuide = 10544,					// 泰拉时炼每种不同类型的玩法介绍界面

		// 玩家升级
		PlayerUpgrade = 10600,							// 玩家升级

		YueLiEntry = 10700,								// 阅历入口
        /// <summary>
        /// YueLiMain is 107001 (six digits), not 10701. Any table or config keyed on this view must
        /// use 107001.
        /// </summary>
        YueLiMain = 107001,								// 阅历详情界面
		YueLiEntrance = 10702,                          // 阅历拥有阅界面
		YueLiCatalog = 10703,                           // 阅历目录界面
		YueLiHandBook = 10704,                          // 阅历图鉴界面
		YueLiCommon = 10705,                            // 阅历界面通用壳
		YueLiLetter = 10706,                            // 阅历流程章节选择界面
		YueLiLetterPage0 = 10707,                       // 阅历流程界面
		YueLiLetterPage1 = 10708,                       // 阅历流程界面
		YueLiJiangLi = 10709,							// 阅历奖励
		YueLiJiangLiTip = 10710,						// 阅历奖励提示
		YuLiJiangLiJiHuo = 10711,						// 阅历奖励激活界面
		YueLiOverviewView = 10712,						// 阅历当前进度界面
		YueLiProduce = 10713,							// 阅历道具合成界面
		YueLiTuJianTips = 10714,						// 阅历图鉴tips

		MoXiMainView = 10750,							// 幕戏引入玩法界面
		MoXiGuaView = 10751,							// 幕戏挂机玩法界面
 
		// 族谱系统 （互动图鉴和信件）
		InterActionLetter = 10800,						// 互动信件 
        InterActionIdentification = 10801,				// 互动身份认同
        InterActionBook = 10802,						// 互动图鉴

		// 运营活动
		ActivityFuBenResult = 10851,					// 限时副本限时活动结算界面
		XueSeChengBao = 10852,							// 雪色城堡
		ComActivityTip = 10853,							// 通用运营活动Tip
        ComSysNotice = 10854,                           //后台系统消息通知
		EMOFubenMuBiao = 10860,							// 亡灵入侵副本目标
		BossSequence = 10861,							// bossSequence
        Title = 10862,                                  //称号菜单
        TitleAward = 10863,                             //称号使用界面
		MapSequence = 10864,							// 地图演出

		YaoJiTIp = 10901,								// 邀请有礼邀请成功
		JingTong = 10910,								// 经通界面
		JingTongChongzhi = 10911,						// 经通购买界面
		/// <summary>
		/// The HorseEquip views use 416xx numbers, although they are declared among the 109xx
		/// entries.
		/// </summary>
		HorseEquipMainUIView = 41610,					//唤灵装备主界面
		HorseEquipRecastChangeView = 41614,				//唤灵装备重铸对比界面

		// 生产
		ProduceAward = 10915,							// 工坊产出奖励
		produceRecord = 10916,							// 工坊领取记录
		ProduceLevel = 10917,							// 工坊等级调整
		ProduceBag = 10918,								// 工坊生产背包

		Wardrobe = 10920,								//衣柜界面
		WardrobeBuff = 10921,							//衣柜Buff
		WardrobeTotal = 10922,							//衣柜总览
		WardrobeHint = 10923,							//衣柜引导界面

		Calendar = 10930,								//日历界面

        CommonInstruction = 11100,						//通用指引
        BaoLiInstruction = 11101,						//爆利指引
        ShiLiJuanXian = 11201,							//士力捐献
        ShiLiJinJie = 11202,						    //士力进阶
		//士力生气技能预览界面
		ShengQiSkillPreview =11204,                    //士力生气技能预览界面

		SJHJ_XuanZe = 11300,						//碎影幻境选择场景
		/// <summary>
		/// 11351 and 11350 belong to the SJHJ group even though 11306 onward are other features.
		/// The group is split by value.
		/// </summary>
		SJHJ_XuanZeRelife = 11351,					//碎影幻境选择场景--可复活选择场景
		SJHJ_Info = 11301,							//碎影幻境选择场景--提示
		SJHJ_RankPersonal = 11302,					//碎影幻境个人排行
		SJHJ_RankZM = 11303,						//碎影幻境战盟排行
		SJHJ_JingLi = 11304,						//碎影幻境精力条
		SJHJ_RankReturn = 11305,					//碎影幻境个人返回
		SJHJ_InfoaDouble = 11350,					//碎影幻境提示双倍tip
		KLM_Main = 11306,							//孔雀明主界面
		KLM_YinDao = 11307,							//孔雀明引导界面（聚焦霸体技）
		KLM_YinDao2 = 11308,						//孔雀明引导界面（聚焦右键打断）
        UIFlyEffect = 11309,                        // UI特效通用界面
		LinShiBag = 11310,							// 临时背包
		DayAward = 11311,							//领主每日领奖界面
		AnimationSkip = 11312,						//动画跳过公用框

		ArenaMain = 11313,							// 竞技场界面
		ArenaPromoteExplain = 11314,				// 升级挑战(挑战玩家)弹框
		ArenaPromoteChallenged = 11315,				// 升级挑战(被玩家挑战)弹框
		ArenaPromoteAward = 11316,					// 升级挑战奖励领取界面
		ArenaVs = 11317,							// 竞技场匹配对手界面
        ArenaBattleInfoUI = 11318,                   // 竞技场战斗界面信息（蓝红双方Boss血量）
        ArenaCountDownUI = 11319,					// 竞技场战斗倒计时
		ArenaBattlefieldReport = 11320,				// 竞技场双方比分排名界面
		ArenaBattleResultSuccessful = 11321,		// 竞技场结简界面

		TreasureMapAgency = 11322,					//寻宝任务系统
		UISelectWidgetEffect = 11323,				//通用脉冲框

		TouXianMain = 11400,						//投献界面
		TouXianTiSheng = 11401,						//投献提升界面
		XunMaJoy = 11410,							//兑换界面入口按钮
		XunMaMain = 11411,							//兑换界面主面板
		XunMaShuoMing = 11412,						//兑换说明
		XunMaget = 11413,							//兑换获得物品
		GoodGameView = 11434,						//物品获得界面

        MultiLangLoadingUIView = 11435, // 多语言加载界面UI

        ActivitySignUpBox =11436, // 签到小盒子界面
        ActivitySignUpView = 11437, //签到界面
		ZuoQiShouCangView = 11438,						//坐骑收藏界面
        
				FirstDayGuideBubbleView = 11439, //VIP气泡界面
				TaskAwardView = 11440,
        GongNengGet = 11450,                            //获得功能界面

		LianzhanJiaCheng = 11499,						//连战加成界面

		GoldCastle = 11501,
		GoldCastleBattleInfo = 11502,					//黄金圣殿战场信息
		GoldCastleSettleAccountSuccessful = 11503,		//黄金圣殿结算界面
		NetworkDialog = 11504,							//数据登录失败

		JiaoHuDongZuo = 11510,							//系统代表的交互动作
		BianJiXianHua = 11511,							//系统代表的编辑桃花宴
		NPCChuChang = 11512,							//NPC140代表的出场界面
        SelectLanguage = 11513,							//选择语言界面

		shiPeiView = 11600,

		TaskGuideDialog1 = 11610,
		TaskGuideDialog2 = 11611,
		TaskGuideDialog3 = 11612,

		BingGuGuide = 11650,                        //冰谷刷星币

		TradeBankMainUI = 11700,					//交易行
		TenDay = 11750,								//十日
		SuperRedPacket = 11761,						//超级红包派送

		RedPacketDetail = 11800,
		RedPacketPool = 11801,
		RedPacketRecord = 11802,
		RedPacketSend = 11803,
		WorldRedPacketDetail = 11804,

		QSSMain = 11850,							// 骑士赛雷界面
		QSSAward = 11851,							// 翁高比赛奖励领取界面
        QSSRecord = 11852,                          // 骑士赛雷对战记录界面
        QSSPreviewAward = 11853,                    // 骑士赛雷奖励预览界面
        QSSPlunder = 11854,                         // 骑士赛雷选择目标界面
        QSSCopy = 11855,                            // 骑士抢夺副本界面
        QSSResult = 11856,                          // 骑士抢夺副本界面
        QSSInspire = 11857,							// 骑士激励
        QSSGuWu = 11858,                            // 骑士赛雷鼓舞

		RobberActivityTip = 11880,                  //黑拳活动提示tip
        RobberActivityTimer = 11881,                //黑拳活动状态栏
		
		HuiLiuMainUI = 11885,						//回流引擎界面
		BuyTipsUI = 11886,							//二次购买提示

		YunYinMain = 11890,							//跨服赛引导传送界面
		YunYinTiShi = 11891,						//跨服赛引导提示界面
		CumulativeLoginAwardView = 11892,			// 累计登录有礼界面

		InnerNoticeView = 11895,					//运营活动小公告

		ZMKaoHuoDetial = 11900,					//战盟考核详情
		ZMKaoHuoSubmitKey = 11901,				    //战盟考核提交密钥
		ZMKaoHuoGuide = 11902,					//战盟考核引导
		
		SlateDebug = 11905,							// 黑板更新的数据
		TransparentMask = 11906,					//透明的mask，用于挡住点击操作，目前用于每日签到界面打开时的新手引导

		MessageBoxNew = 11907,						//水平按钮弹出框（新样式）
		MessageBoxExtraCost = 11908,				//弹出框（新样式）
		BussinessOp = 11909,                        //商务操作
		BussinessMPOp = 11910,						// 商务操作 法宝

		JinMangShiExchangeTip = 11950,				//进盲市神秘道具兑换提示
		ChargeBlackBg = 11951,						//充值界面打赏黑底
		ShouChongView = 11960,						//首充界面
		SuperTeHuiMain = 11962,						//超级特惠活动
		ShiWuJiangLiReward = 11968,					//实物奖励领取界面
		ZhiGouMain = 11970,							//智购活动主界面
		ZhanLingDuiHuan = 11980,					//战令红包兑换界面

		DiGuoJiaoGuanMain = 12013,					// 帝国交观主页面

		/// <summary>
		/// OtherPetMain (13018) is declared before PetMain (13000). Only the numbers matter.
		/// </summary>
		OtherPetMain = 13018,						//玩家宠物主界面
		PetMain = 13000,							//宠物主界面
		PetFormation = 13001,						//宠物出战界面，UW新宠物，暂时先拷贝之前的
		PetZhaoHuanView = 13010,					//宠物召唤

		LegionCarry = 13100,                        //军团commander世界地图
		LegionCarryRank = 13101,                    //commander颂歌
		AchievementFinish = 14002,					//成就达成跳页签界面
		StrongerMainUI = 14010,						//更强界面

		DiGuoXunLuoMain = 14011,						//帝国循洛
		DiGuoXunLuoAward = 14012,						//帝国循洛奖励界面

		GoldBoxShowMainUI = 14013,						//黄金宝箱展示

		//战区
		ZQCityWarMain = 14108,							//战区主界面

		JunTuanReward = 14109,							//战盟领取奖励界面
		JunTuanChange = 14110,							//战区更改页签

		ZQCityWarDeclare = 14111,						//战区宣战界面
		ZQCityWarSituation = 14112,						//战区战情界面

		ZQCityWarBeInvited = 14113,						//战区被邀请界面
		ZQCityWarJoin = 14114,							//战区邀请发起界面
		ZQCityWarDeploy = 14115,						//战区部署界面

		ZQCityWarOtherBattle = 14116,					//其它战场战区界面

		ZQTalentBuffTips = 14125,						//战区天赋tips
		LuolanChengZhanRankAward = 14166,				//罗兰城战专用 荣耀榜领奖界面
		JewelLevelup = 14176,							//魔钻升级界面

		WeiXinStartUpVIP = 14182,						//微信按钮

		QiYuanAward = 14200,							//抽奖界面

		JinBiDuiHuan = 14201,                           //金币兑换政策性物品

		EmpireTask = 14400,								//帝国任务
		EmpireTaskFinish = 14401,						//帝国任务完成

		LuoLanShengYanTip = 14500,						// [罗兰圣验] tip

		PaiZaoMainUI = 15000,							//拍照大类UI界面
		RealJoystickInPaiZhao = 15001,					//实时摇杆（拍照专用）
		PZ_ZhaoPianView = 15002,						// [自拍大赛] 用户 拍照界面
		PaiZaoLog = 15003,								// [自拍大赛] 最新动态
		PaiZhaoXiangCe = 15004,							// [自拍大赛]相册

		/// <summary>
		/// JewelHandbook is 14175, directly below JewelLevelup's 14176, despite being declared much
		/// later.
		/// </summary>
		JewelHandbook = 14175,							//魔钻图鉴
        FashionMain = 16000,							//时尚系统的UI最上层界面
    FashionZengSong = 16002,        //时装赠送界面
    FashionZExchange = 16003,       //话费
    DialogPreview = 16004,          //通用对话刷新
	FashionAwakeTip = 16005,	// 时装觉醒提示界面
	FashionSuit = 16006, // 时装套装系统界面
	FashionShop = 16007, // 时装一键购入界面
	FashionShengXingTips = 16008, // 时装升星描述界面
		
		FruitSystemMainUI = 16500,						//水果系统主界面

		Fashion2DMain = 17000,
		Fashion2DMainZL = 17001,
		Fashion2DMainXQ = 17002,
		EmptyBlock = 17003,
		Pandora = 17004,								//魔盒品质类提示界面

		/// <summary>
		/// eDownloadUIView is 1000011, far outside every other range. It still fits easily in the
		/// int backing type.
		/// </summary>
		eDownloadUIView = 1000011,						// 媒体下载界面

		YueLi_FenXiang = 14301,                         //阅历分享图片界面
		MoneyObtainTip = 14600,							//获取货币提示界面
		WolfSoulFortress = 14100,						//狼魂要塞总排行
		
		ChouJiang = 14701,
		ChouJiangDTS = 14702,
		ChouJiangDTSBag = 14703,
		ChouJiangDTSBag2 = 14704,

		ForgeLevelUpTips = 14705,                       // 强化提示界面
		NormalEquipRisingStarMaterial = 14706,			// 星级材料获取概率界面	

		MessageBoxArena = 14707,						//弹出框（水平按钮（魔王vs王子排位赛专用））

		ArenaLianSaiKai = 14708,						// 连赛开启界面
		MianYuYin = 14710,								// 面预言界面
		ArchangeRisingStar = 14711,						// 魔王升星
		ZhouYiYuLanUIView = 14712, //神兽累计消费刷新
		EquipAdvanceChange = 14720, // 装备进阶界面
		MingXingView = 14850,							//命星系统

		QuickBatchBuy = 18301, // 快捷批量购买界面
		PetYueKa = 18401, // 伙伴月卡
		PetJuanZhou = 18402, // 伙伴卷轴

		PlatformFriendInvite = 18650,					// 平台好友邀请界面

		SiXjMessageBox_1 = 19000,                          // 钻头，强调文本
		SiXjMessageBox_2 = 19001,                          // 钻头，Toggle文本
		SiXjMessageBox_3 = 19002,                          // 钻头，复选框
		SiXjMessageBox_4 = 19003,                          // 钻头霸气炫耀提示
		SiXjMessageBox_5 = 19004,                          // 钻头霸气炫耀提示
		YueKaInstruction = 19010,                       // 月卡 礼包界面
		LittlePackageInstruction = 19011,				// 新五小礼包界面
		BigPictureShare = 19020,                        // 比大小 活动界面
		ChongZhiFanLi = 19200,							// 充值返利面板
		EmoEntrance = 19100,							// 亡灵入侵入口按钮
		OnekeyCollect = 19201,							//一键领取

		ZMBossRankUI = 19300,							//战盟BOSS
		RoleFlauntShare = 21000,						//角色炫耀分享
		QuitGameDialog = 22000,							// 通用退出系统
		NewsShow = 35501,								//新闻资讯
		
        SpaceTimeGapSceneUIView = 30752,

	 Authorization = 40820, //游戏授权说明界面

		 /// <summary>
		 /// VIPPreserve (100001) and HaiWaiCommonTips (100110) are also outside the ordinary
		 /// blocks.
		 /// </summary>
		 VIPPreserve = 100001,							//VIP包赠送界面
		 HaiWaiCommonTips = 100110,					//海外平台相关的指引Tips公用界面

		/// <summary>
		/// Names the callers use for views listed above under another name.
		/// </summary>
		AwardGoodsSmall = AwardGoodsSmallView,
		BagMainWin = Bag,
		EquipForgeModuleUIView_ElementGemSetting = ElementGem,
		EquipForgeModuleUIView_QiangHuaUiView = QiangHua,
		EquipForgeModuleUIView_SuitCuiLian = EquipSuitCuiLian,
		EquipForgeModuleUIView_XiangQianUiView = XiangQian,
		EquipForgeModuleUIView_ZhuiJiaUiView = ZhuiJia,
		FULL_GAME_MESSAGE_TIP_PANEL = MessageTipOnFullGame,
		FuBenJieShuan = FuBenJieSuanView,
		FunctionIconView = FunctionIcon,
		JoystickView = RealJoystick,
		SCENE_MESSAGE_TIP_PANEL = MessageTip,
		TaskUIView = TaskMiniBox,
		XingHunTip = XMTip,
		YueliEntrance = YueLiEntrance,

		/// <summary>
		/// Views numbered on from the largest ID above (eDownloadUIView, 1000011), one each, so none
		/// of them opens another view.
		/// </summary>
		ActivityCenterUI = 1000012,
		AuctionDefaultUI = 1000013,
		AuctionMain = 1000014,
		BagWarehouseView = 1000015,
		BaoXiangChoose = 1000016,
		ChatXiaoBian = 1000017,
		CommonBlurredView = 1000018,
		CommonBlurredView1136 = 1000019,
		CommonHint = 1000020,
		CompeteForTheTop = 1000021,
		CopyMapNewUI = 1000022,
		EffectViewType_1 = 1000023,
		EffectViewType_2 = 1000024,
		EquipAdvanceUIView_AdvancePro = 1000025,
		EquipAdvanceUIView_LevelUp = 1000026,
		EquipSmeltMain = 1000027,
		EquipTipHover = 1000028,
		Era = 1000029,
		EvaualteFinishView = 1000030,
		ExchangeItemView = 1000031,
		FBBOX = 1000032,
		Fashion = 1000034,
		FenXiang = 1000035,
		FloatingWindowUI = 1000036,
		FuBenEntrance = 1000037,
		FunctionMenu = 1000038,
		FunctionSwitch = 1000039,
		GMUI = 1000040,
		GoodTipHover = 1000041,
		HeroUpgrade = 1000042,
		ItemCompose = 1000043,
		ItemSearchTip = 1000044,
		ItemShowBoxView = 1000045,
		ItemTipsView = 1000046,
		KuaFuLieMoWorldMap = 1000047,
		LandscapeStoryView = 1000048,
		LieMoWorldMap = 1000049,
		LockScreenUI = 1000050,
		MGTaskAcceptUI = 1000051,
		MarryHussyFindWaterView = 1000052,
		MiXinDialoguesView = 1000053,
		MiddleTopMsgView = 1000054,
		NewGetSkillView = 1000055,
		NoviceGuideQuest = 1000056,
		NpcTeleportView = 1000057,
		OtherMenu = 1000058,
		PCLoginView = 1000059,
		ParticipateBtnUI = 1000060,
		PastureFairy = 1000061,
		PastureFairyForGuide = 1000062,
		PetShengDiBox = 1000063,
		PlayerInfoView = 1000064,
		PreGameLoading = 1000065,
		RightBagMedicine = 1000066,
		RightTopView = 1000067,
		ShareView = 1000069,
		ShenFeng = 1000070,
		ShortKeyUIView = 1000071,
		SkillMain = 1000072,
		SystemTopUIView = 1000073,
		SystemUICopyExp = 1000074,
		TaskEnterPlot = 1000075,
		TaskWuChangYuanZhu = 1000076,
		TeamPartner = 1000077,
		TipsForgeView = 1000078,
		TopUpBlank = 1000079,
		TreasureHunting = 1000080,
		UIDLWIMCIMCInfo = 1000081,
		WeeklyGift = 1000082,
		WenJuanDiaoCha = 1000083,
		WolfSoulFortMainUIView = 1000084,
		WorldBossLoyDlg = 1000085,
		XinShouShouCe = 1000086,
		XingHunTipHover = 1000087,
		XuanZuoJinZhanOutView = 1000088,
		YJCaiJiGetWayTip = 1000089,
		YiJianCaiJiTQTip = 1000090,
		YueliBuy = 1000091,
		ZhanMeng_XianJinView = 1000092,
		ZhuMianBanHint = 1000093,
		cityAiGame = 1000094,
	}

    /// <summary>
    /// None of these members has an explicit value, so each takes its position from 0 upward.
    /// Inserting or reordering a member renumbers every member after it.
    /// </summary>
    public enum UIViewmanagerInvokeMethod
    {
        GetOnBeforeCloseViewEvent,
        SetOnBeforeCloseViewEvent,
        GetOnAfterCloseViewEvent,
        SetOnAfterCloseViewEvent,
        GetOnAfterOpenViewEvent,
        SetOnAfterOpenViewEvent,
        GetOnBeforeOpenViewEvent,
        SetOnBeforeOpenViewEvent,
        GlobalNeedPrevUIViewDataStackSize,
        PushGlobaPrevUIViewData,
        PopGlobaPrevUIViewData,
        ClearGlobalPreUIViewData,
        /// <summary>
        /// The numbered suffixes 1, 2 and 3 give a separate member to each form of an operation
        /// with several variants.
        /// </summary>
        OpenWindow1,
        OpenWindow2,
        OpenWindow3,
        SafeOpenWindow1,
        SafeOpenWindow2,
        SafeOpenWindow3,
        CloseWindow1,
        CloseWindow2,
        ClearLayer,
        CloseLayer,
        CloseSpecialWindow,
        CloseAllWindow1,
        CloseAllWindow2,
        GetIsCloseAll,
        SetViewVisibility,
        IsWindowOpen,
        IsLayerEmpty,
        GetLayer,
        SetDownLayerVisibility,
        SetUpLayerVisibility,
        SetLayerVisibility,
        SetLayerVisibility1,
        getCurrentVisibleAllUIView,
        PlayLayerStartShowTween,
        PlayLayerHideShowTween,
        GetView,
        GetOpenedViewByLayer,
        GetCurrentOpenedFullScreenUIView,
        RemoveView1,
        RemoveView2,
        CloseAllLayerExcept,
        HasHideDownLayerView,
        CheckPreferView,
        Get3DModelObject,
        Clear3DModelObject,
        UpdateOrderUI,
        PushOrderPopUI1,
        PushOrderPopUI2,
        ClearOderUI,
        CloseTopUI,
        CloseBySystemId,
    }
}
