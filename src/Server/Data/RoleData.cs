/*
 * Holds one role's state as a protobuf-net contract. Members with a ProtoMember tag are
 * serialized; the untagged ones exist only at runtime. A few properties derive their values:
 * Occupation looks up configuration lazily, Zhuan and BranchId decode SchoolID, and the money
 * properties read and write through Global instead of any field here. Clone makes a deep copy with
 * a protobuf round trip, so only tagged members survive it. CopyFrom copies a fixed subset of
 * members by reference. Its two-argument overload then rebuilds worn equipment, the wing and 3D
 * fashion from a comma-separated display string.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using AldaRix.GameFramework;
using System.IO;
using AldaRix.GameData;
using AldaRix.GameLogic;

namespace Server.Data
{
	/// <summary>
	/// Serialization is keyed by the tag numbers, not by declaration order, so tags here appear out
	/// of sequence (209 and 210 sit near 17, and 178 and 179 come before 172). Each tag must stay
	/// unique within the class. Changing an existing tag breaks reading data written with the old
	/// one.
	/// </summary>
	[ProtoContract]
	public class RoleData : ICloneable
	{
		/// <summary>
		/// Public backing store for RoleName, with no ProtoMember of its own. Assigning it directly
		/// skips the FormatServerInfoMsg step that the RoleName setter applies.
		/// </summary>
		public string _Name;

		// 全局唯一的RoleID，正数，0为错误标识
		[ProtoMember(1, IsRequired = false)]
		public long RoleID = 0;
		/// <summary>
		/// Serialized under tag 2 through the property. protobuf-net fills properties through their
		/// setters, so a deserialized name is also passed through FormatServerInfoMsg.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public string RoleName
		{
			get
			{
				return _Name;
			}

			set
			{
				// The formatted text is what gets stored. The getter returns it as is, so reading
				// and then reassigning RoleName formats the value again.
				_Name = MultiLangModule.FormatServerInfoMsg(value);
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int RoleSex = 0;

		[ProtoMember(4, IsRequired = false)]
		public int OccupationID = 0;


		/// <summary>
		/// A value of -1 means the occupation has not been resolved yet. This field is not
		/// serialized, so clones start again from -1.
		/// </summary>
		private int _occupation = -1;
		/// <summary>
		/// Resolved on first read from the OccupationVO row for OccupationID, then cached. The
		/// cache is kept after that first read, so changing OccupationID afterwards, including
		/// through CopyFrom, does not alter what Occupation returns on this instance.
		/// </summary>
		public int Occupation
		{
			get
			{
				// If the configured InitialID is itself -1, the sentinel stays in place and the
				// lookup runs again on every read.
				if (_occupation == -1)
				{
					// Looks up the configuration row keyed by the current OccupationID. Whatever
					// InitialID that row holds becomes the cached occupation.
					OccupationVO vo = FlatBufferVO<OccupationVO>.Instance.GetData(this.OccupationID);
					_occupation = vo.InitialID;
				}
				return _occupation;
			}
		}


		[ProtoMember(5, IsRequired = false)]
		public int Level = 1;

		[ProtoMember(6, IsRequired = false)]
		public long Faction = 0;

		[ProtoMember(9, IsRequired = false)]
		public long Experience = 0;

		[ProtoMember(10, IsRequired = false)]
		public int PKMode = 0;

		[ProtoMember(11, IsRequired = false)]
		public int PKValue = 0;

		/// <summary>
		/// Integer division by 100. For example, SchoolID 312 gives 3. The property is derived only
		/// and never stored.
		/// </summary>
		public int Zhuan
		{
			get
			{
				return SchoolID / 100;
			}
		}

		/// <summary>
		/// Takes the tens digit of SchoolID. For example, SchoolID 312 gives 12 / 10 = 1. A
		/// SchoolID of 305 gives 0.
		/// </summary>
		public int BranchId
		{
			get
			{
				return (SchoolID % 100) / 10;
			}
		}

		[ProtoMember(12, IsRequired = false)]
		public int MapCode = 0;

		[ProtoMember(13, IsRequired = false)]
		public int PosX = 0;

		[ProtoMember(14, IsRequired = false)]
		public int PosY = 0;

		[ProtoMember(15, IsRequired = false)]
		public int RoleDirection = 0;

		[ProtoMember(16, IsRequired = false)]
		public long LifeV = 0;

		[ProtoMember(17, IsRequired = false)]
		public long MaxLifeV = 0;

		[ProtoMember(209, IsRequired = false)]
		public long NewLifeV = 0;//新HP当前值

		[ProtoMember(210, IsRequired = false)]
		public long NewMaxLifeV = 0;//新HP最大值

		[ProtoMember(18, IsRequired = false)]
		public int MagicV = 0;
		[ProtoMember(19, IsRequired = false)]
		public int MaxMagicV = 0;
		[ProtoMember(20, IsRequired = false)]
		public int RolePic = 0;
		[ProtoMember(21, IsRequired = false)]
		public int OtherYueLi = 0;  // 外观好友度

		[ProtoMember(23, IsRequired = false)]
		public List<GoodsData> GoodsDataList = null;

		/// <summary>
		/// Has no ProtoMember, so it is not serialized and Clone returns it as null.
		/// </summary>
		public List<TaskData> TaskDataList = null;

		[ProtoMember(24, IsRequired = false)]
		public int BodyCode = 0;   // 如果在换衣服中，该值暂时可能和装备的最高品级装备概率不一致

		[ProtoMember(25, IsRequired = false)]
		public List<WingZhuLingData> WingZhuLingDataList = null;

		/// <summary>
		/// mSkillDataList is the serialized list under tag 26. SkillDataDic beneath it has no tag
		/// and is not filled anywhere in this class, so anything that looks skills up through it
		/// must fill it separately.
		/// </summary>
		[ProtoMember(26, IsRequired = false)]
		public List<SkillData> mSkillDataList = null;
		// 非序列化数据，游戏运行过程中缓存方便查找
		public Dictionary<int, SkillData> SkillDataDic = null;

		/// <summary>
		/// The getter never returns null. On a null list it creates an empty one and stores it, so
		/// code that reads SkillDataList can add to the result directly.
		/// </summary>
		public List<SkillData> SkillDataList
		{
			get
			{
				// Because of this lazy creation, reading the property changes the object. A null
				// list and an empty one then serialize the same way, since an empty list writes no
				// elements.
				if (mSkillDataList == null)
					mSkillDataList = new List<SkillData>();
				return mSkillDataList;
			}
			set
			{
				mSkillDataList = value;
			}
		}

		[ProtoMember(27, IsRequired = false)]
		public int TitleID = 0;

		[ProtoMember(28, IsRequired = false)]
		public List<NPCTaskState> NPCTaskStateList = null;

		[ProtoMember(29, IsRequired = false)]
		public string MainQuickBarKeys = "";

		[ProtoMember(30, IsRequired = false)]
		public string OtherQuickBarKeys = "";

		[ProtoMember(31, IsRequired = false)]
		public int LoginNum = 0;

		[ProtoMember(33, IsRequired = false)]
		public int ServerType;
		[ProtoMember(34, IsRequired = false)]
		public int ServerID;

		/// <summary>
		/// isEnemy and otherRideMiniData below have no tags. A Clone resets them to false and null.
		/// </summary>
		public bool isEnemy;

		public RideMiniData otherRideMiniData;

		[ProtoMember(140, IsRequired = false)]
		public RideData rideData;

		[ProtoMember(35, IsRequired = false)]
		public int LeftFightSeconds = 0; // 还有多少秒
		[ProtoMember(36, IsRequired = false)]
		public int TempCamp = 0;
		[ProtoMember(37, IsRequired = false)]
		public int MapInstID = 0;
		[ProtoMember(38, IsRequired = false)]
		public byte BagAccessSetting = 0;
		[ProtoMember(40, IsRequired = false)]
		public int InterPower = 0;

		[ProtoMember(43, IsRequired = false)]
		public int JingMaiBodyLevel = 0;

		[ProtoMember(44, IsRequired = false)]
		public List<long> EnmityList = null;

		[ProtoMember(45, IsRequired = false)]
		public int LastHorseID = 0;

		[ProtoMember(46, IsRequired = false)]
		public int DefaultSkillID = -1;

		[ProtoMember(59, IsRequired = false)]
		public FuBenSystemData FuBenDatas = null;

		[ProtoMember(60, IsRequired = false)]
		public int TotalLearnedSkillLevelCount = 0;

		[ProtoMember(61, IsRequired = false)]
		public int CompletedMainTaskID = 0;

		[ProtoMember(62, IsRequired = false)]
		public int PKPoint = 0;

		[ProtoMember(63, IsRequired = false)]
		public int LianZhan = 0;

		[ProtoMember(65, IsRequired = false)]
		public YaBiaoData MyYaBiaoData = null;

		[ProtoMember(68, IsRequired = false)]
		public int CZTaskID = 0;

		[ProtoMember(69, IsRequired = false)]
		public int HeroIndex = 0;

		[ProtoMember(70, IsRequired = false)]
		public int AllQualityIndex = 0;

		[ProtoMember(71, IsRequired = false)]
		public int AllForgeLevelIndex = 0;

		[ProtoMember(72, IsRequired = false)]
		public int AllJewelLevelIndex = 0;

		[ProtoMember(73, IsRequired = false)]
		public int HalfYinLiangPeriod = 0;

		[ProtoMember(74, IsRequired = false)]
		public int ZoneID = 0;

		[ProtoMember(80, IsRequired = false)]
		public long HuangDiRoleID = 0;

		[ProtoMember(81, IsRequired = false)]
		public int HuangHou = 0;

		[ProtoMember(82, IsRequired = false)]
		public Dictionary<int, int> PaiHangPosDict = null;

		[ProtoMember(83, IsRequired = false)]
		public int AutoFightingProtect = 0;

		[ProtoMember(85, IsRequired = false)]
		public int BattleWhichSide = -1;

		[ProtoMember(86, IsRequired = false)]
		public long LastMailID = 0;

		[ProtoMember(88, IsRequired = false)]
		public long OnceAwardFlag = 0L;

		/// <summary>
		/// Initialized to an empty dictionary rather than null. hasAward reads it without a null
		/// check, so assigning null here makes hasAward throw.
		/// </summary>
		[ProtoMember(91, IsRequired = false)]
		public Dictionary<int, int> RoleCommonUseIntPamams = new Dictionary<int, int>();

		public int CurrentMainTaskID = 0;  // 只在主线小助手获取用到

		[ProtoMember(95, IsRequired = false)]
		public string KaiFuStartDay = "";

		[ProtoMember(96, IsRequired = false)]
		public string RegTime = "";

		[ProtoMember(97, IsRequired = false)]
		public string JieriStartDay = "";

		[ProtoMember(98, IsRequired = false)]
		public int JieriDaysNum = 0;

		[ProtoMember(99, IsRequired = false)]
		public string HefuStartDay = "";

		[ProtoMember(101, IsRequired = false)]
		public string BuChangStartDay = "";

		[ProtoMember(104, IsRequired = false)]
		public string YueduDazhunpanStartDay = "";

		[ProtoMember(105, IsRequired = false)]
		public int YueduDazhunpanStartDayNum = 0;

		[ProtoMember(106, IsRequired = false)]
		public int RoleStrength = 0;

		[ProtoMember(107, IsRequired = false)]
		public int RoleIntelligence = 0;

		[ProtoMember(108, IsRequired = false)]
		public int RoleDexterity = 0;

		[ProtoMember(109, IsRequired = false)]
		public int RoleConstitution = 0;

		[ProtoMember(110, IsRequired = false)]
		public int ChangeLifeCount = 0;

		[ProtoMember(111, IsRequired = false)]
		public int TotalPropPoint = 0;

		[ProtoMember(112, IsRequired = false)]
		public int IsFlashPlayer = 0;

		[ProtoMember(113, IsRequired = false)]
		public int AdmiredCount = 0;

		[ProtoMember(114, IsRequired = false)]
		public int CombatForce = 0;

		[ProtoMember(115, IsRequired = false)]
		public int AdorationCount = 0;

		[ProtoMember(116, IsRequired = false)]
		public int DayOnlineSecond = 0;

		[ProtoMember(117, IsRequired = false)]
		public int SeriesLoginNum = 0;

		[ProtoMember(118, IsRequired = false)]
		public int AutoAssignPropertyPoint = 0;

		[ProtoMember(119, IsRequired = false)]
		public int OnLineTotalTime = 0;

		[ProtoMember(120, IsRequired = false)]
		public int AllZhuoYueNum = 0;

		[ProtoMember(121, IsRequired = false)]
		public int VIPLevel = 0;

		[ProtoMember(123, IsRequired = false)]
		public int OpenPortableGridTime = 0;

		[ProtoMember(124, IsRequired = false)]
		public WingData MyWingData = null;

		[ProtoMember(125, IsRequired = false)]
		public Dictionary<int, int> PictureJudgeReferInfo = null;

		[ProtoMember(126, IsRequired = false)]
		public int StarSoulValue = 0;

		[ProtoMember(127, IsRequired = false)]
		public long StoreYinLiang = 0;

		[ProtoMember(128, IsRequired = false)]
		public long StoreMoney = 0;

		[ProtoMember(129, IsRequired = false)]
		public ShieldData MyShieldData = null;

		[ProtoMember(130, IsRequired = false)]
		public string strFeeling = "";

		[ProtoMember(132, IsRequired = false)]
		public Dictionary<int, Dictionary<int, EquipGemTypeData>> EquipIndex2Gem = null;  // 宝石库

		[ProtoMember(133, IsRequired = false)]
		public int GMAuth = 0;

		[ProtoMember(134, IsRequired = false)]
		public int KaifuDaysNum = 0;

		[ProtoMember(135, IsRequired = false)]
		public List<FinishChapterData> FinishChapterDatas = null;  // 已经完成了的作战卷轴章节

		[ProtoMember(136, IsRequired = false)]
		public HashSet<int> HasGotDailTaskRewardList = null;

		/// <summary>
		/// Private but still serialized under tag 139. The two properties below are the only way
		/// in, and each creates the object when it is missing.
		/// </summary>
		[ProtoMember(139, IsRequired = false)]
		private MerLinBookData MerlinData = null;   // 魔兰之书数据包

		/// <summary>
		/// Both the getter and the setter create a MerLinBookData on demand. Merely reading this
		/// value therefore leaves a non-null MerlinData that will be serialized.
		/// </summary>
		public int MeiLanFuWenId
		{
			get
			{
				if (MerlinData == null)
					MerlinData = new MerLinBookData();
				return MerlinData.FuWenId;
			}
			set
			{
				if (MerlinData == null)
					MerlinData = new MerLinBookData();
				MerlinData.FuWenId = value;
			}
		}

		/// <summary>
		/// Stores the value as a byte. In the default unchecked context, values outside 0 to 255
		/// wrap, so setting 300 reads back as 44.
		/// </summary>
		public int MeiLanLuckyValue
		{
			get
			{
				if (MerlinData == null)
					MerlinData = new MerLinBookData();
				return MerlinData.LuckValue;
			}
			set
			{
				if (MerlinData == null)
					MerlinData = new MerLinBookData();
				// The byte cast is where the narrowing to 0 to 255 happens. A negative value such
				// as -1 becomes 255.
				MerlinData.LuckValue = (byte)value;
			}
		}

		[ProtoMember(141, IsRequired = false)]
		public MohunProperty MoHunFireProperty = null;

		/// <summary>
		/// Defaults to 1 and has no tag, so Clone always yields Camp 1 whatever the source held.
		/// </summary>
		private int _Camp = 1;
		public int Camp
		{
			get
			{
				return _Camp;
			}
			set
			{
				_Camp = value;
			}
		}

		/// <summary>
		/// Auto-property with no ProtoMember, so it is not carried by Clone and is not copied by
		/// CopyFrom.
		/// </summary>
		public int GodHeadLevel
		{
			get;
			set;
		}

		[ProtoMember(143, IsRequired = false)]
		public int SchoolID = 0;//内功门派

		[ProtoMember(144, IsRequired = false)]
		public int SDPropertyVal = 0; // 神格
		[ProtoMember(145, IsRequired = false)]
		public int SDPropertyMaxVal = 0; // 神格最大值

		[ProtoMember(146, IsRequired = false)]
		public byte ViewType = 0; //外显类型

		[ProtoMember(147, IsRequired = false)]
		public int ReputationCrownLevel = 0; //声望王冠等级

        [ProtoMember(148, IsRequired = false)]
        public byte ZhanHunSchemeID = 0;

        [ProtoMember(149, IsRequired = false)]
        public List<ZhanHunData> ZhanHunDataList = null;

        [ProtoMember(150, IsRequired = false)]
        public Dictionary<int, ZhanHunSchemeData> ZhanHunSchemes = null;

        [ProtoMember(151, IsRequired = false)]
        public byte ZhanHunSchemeLvl = 0;//战魂方案升级  等级

        [ProtoMember(152, IsRequired = false)]
        public List<BuffData> BuffDataList = null;

        [ProtoMember(153, IsRequired = false)]
        public long BuffStatus = 0;

        /// <summary>
        /// Asks the static LeaderBuffDataHelper about buff IDs 30000 and 30001 and returns true if
        /// either is found. BuffDataList on this instance is not consulted, so the answer does not
        /// depend on which RoleData it is called on.
        /// </summary>
        public bool IsHaveBossPKBuffer()
        {
            // The OR short-circuits, so the second lookup runs only when 30000 is not found.
            bool hasBuffer = LeaderBuffDataHelper.GetBuffDataByID(30000) != null || LeaderBuffDataHelper.GetBuffDataByID(30001) != null;
            return hasBuffer;
        }

        [ProtoMember(155, IsRequired = false)]
        public long ZhanHunMoney = 0;//战魂抽奖币
        [ProtoMember(156, IsRequired = false)]
        public long SpriteMoney = 0; //精灵币
        [ProtoMember(157, IsRequired = false)]
        public long BraveMoney = 0;//勇者战场币 战争币
        [ProtoMember(158, IsRequired = false)]
        public List<GoodsData> UsingGemGoodsList = null;
        [ProtoMember(159, IsRequired = false)]
        public long BraveBattleMoney = 0;//勇者争霸币 荣誉币
        [ProtoMember(161, IsRequired = false)]
        public long BattleMoney = 0;//战场币
        [ProtoMember(166, IsRequired = false)]
        public long HunJingMoney = 0;//洗魂石
        [ProtoMember(167, IsRequired = false)]
        public long ShiLianZhiDiSecTime = 0;//磨练之地出怪剩余时间
        [ProtoMember(168, IsRequired = false)]
        public long MarketProfitMoney = 0;//市场收益点
        [ProtoMember(169, IsRequired = false)]
        public int IsInKaiFuHuoDongTime = 0;//开服活动时间标记(用于随机开服活动定时)
        [ProtoMember(178, IsRequired = false)]
        public string openid;
        [ProtoMember(179, IsRequired = false)]
        public string headIconURL;

        [ProtoMember(172, IsRequired = false)]
        public long DigMoney = 0;//挖矿代币
        [ProtoMember(173, IsRequired = false)]
        public long DigScore = 0;//挖矿积分
        [ProtoMember(174, IsRequired = false)]
        public long LuckMoney = 0; //幸运币
        [ProtoMember(175, IsRequired = false)]
        public string FairyQualityTuJian = ""; //精灵品质图鉴
        [ProtoMember(176, IsRequired = false)]
        public long FairyLingJingMoney = 0; //精灵玲珑币
        [ProtoMember(177, IsRequired = false)]
        public long PaiMaiProfitMoney = 0;//拍卖行收益点
        [ProtoMember(180, IsRequired = false)]
        public long FairyMoney = 0;//精灵币(七星海)
        [ProtoMember(181, IsRequired = false)]
        public long FairyScore = 0;//精灵积分(七星海)

        [ProtoMember(184, IsRequired = false)]
        public long ElementPowderMoney = 0;//元素粉末
        [ProtoMember(185, IsRequired = false)]
        public List<GoodsData> UsingElementHeartList = new List<GoodsData>();  //开启中元素之心数据
        [ProtoMember(186, IsRequired = false)]
        public List<GoodsData> ElementHeartList = new List<GoodsData>();   //当前元素之心数据

        [ProtoMember(187, IsRequired = false)]
        public int EquipRefining_Bind = 0;//绑钻百炼 （剩余随机属性条数）--洗练大师功能
        [ProtoMember(188, IsRequired = false)]
        public SSTOC_GuruTalent_GetInfoRet guruTalentData = new SSTOC_GuruTalent_GetInfoRet();//守护者

        [ProtoMember(189, IsRequired = false)]
        public int WingZhuLingValue = 0;       //翅膀驻灵值

        [ProtoMember(190, IsRequired = false)]
        public List<ClimbingTowerData> ClimbingTowerList = new List<ClimbingTowerData>();   //爬塔系统数据

        [ProtoMember(191, IsRequired = false)]
        public int HolyShieldID = 0;//神盾ID
        [ProtoMember(192, IsRequired = false)]
        public int HolyShieldExp = 0;//神盾经验
        [ProtoMember(193, IsRequired = false)]
        public long LingWenOfOrnament = 0;//饰品灵纹
        [ProtoMember(194, IsRequired = false)]
        public int HolyShieldHP = 0;//神盾耐久值

        /// <summary>
        /// The backing field has no tag, so HolyShieldHPMax is lost on Clone even though
        /// HolyShieldHP under tag 194 is kept.
        /// </summary>
        private int holyShieldHPMax = 0;
        public int HolyShieldHPMax
        {
            get { return holyShieldHPMax; }
            set { holyShieldHPMax = value; }
        }//神盾耐久值上限

        [ProtoMember(195, IsRequired = false)]
        public long OrnamentScore = 0;//饰品评分
        [ProtoMember(196, IsRequired = false)]
        public List<Ornament_HoleMiniInfo> OrnamentHoleInfoList = null;//饰品孔位信息列表
        [ProtoMember(197, IsRequired = false)]
        public List<GoodsData> OrnamentGoodsList = null;//饰品穿戴数据
        [ProtoMember(198, IsRequired = false)]
        public int MeiLiValue = 0;//美丽度
        /// <summary>
        /// No ProtoMember, so soul beast data is neither serialized nor cloned.
        /// </summary>
        public List<SoulBeastData> SoulData = null;//附灵兽数据

        [ProtoMember(201, IsRequired = false)]
        public List<int> ActiveFashionList = null;//激活时装列表
        [ProtoMember(202, IsRequired = false)]
        public GodHoodArousalData MyGHAData = null;   //神格激发数据
        [ProtoMember(203, IsRequired = false)]
        public int LingLi = 0;   //玲珑值
        [ProtoMember(204, IsRequired = false)]
        public long MyGHACDTick = 0;   //玩家获取悬赏任务CD计时
        [ProtoMember(205, IsRequired = false)]
        public int EquipPower = 0;//装备战力
        [ProtoMember(206, IsRequired = false)]
        public int GalaxyMoney = 0; //银银河币
        [ProtoMember(207, IsRequired = false)]
        public int GalaxyCallMoney = 0; // 星辰召唤值   
        [ProtoMember(208, IsRequired = false)]
        public List<GoodsData> ExteriorGoodsList = new List<GoodsData>();//外饰穿戴数据
        [ProtoMember(211, IsRequired = false)]
        public int ElementGuardMoney = 0;//元素币
        [ProtoMember(212, IsRequired = false)]
        public int ElementGuardSlotIndex = 0;//元素圣灵附体槽

        [ProtoMember(213, IsRequired = false)]
        public long ZhuanOccpationLastTime = 0;

        [ProtoMember(214, IsRequired = false)]
        public int PosZ = 0;

        [ProtoMember(215, IsRequired = false)]
        public int VelocityX = 0;

        [ProtoMember(216, IsRequired = false)]
        public int VelocityY = 0;

        [ProtoMember(217, IsRequired = false)]
        public int VelocityZ = 0;

        [ProtoMember(218, IsRequired = false)]
        public byte FlyState = 0;

        [ProtoMember(219, IsRequired = false)]
        public int ElementHolyMoney = 0;//元素之心 
        [ProtoMember(222, IsRequired = false)]
        public byte CurrLayer;//当前所在层

        [ProtoMember(223, IsRequired = false)]
        public InfluenceData PrestigeData = null;//声望

        [ProtoMember(224, IsRequired = false)]
        public TaskGuideData guideData = null;//主线自动寻路的task timer数据缓存

        [ProtoMember(226, IsRequired = false)]
        public DailyPrestigeData dailyPrestigeData = null;
        [ProtoMember(227, IsRequired = false)]
        public int CurNormalShield = 0;

        /// <summary>
        /// An untagged alias over CurNormalShield. Serialization happens once, through the field
        /// under tag 227.
        /// </summary>
        public int NormalShield
        {
            get { return CurNormalShield; }
            set { CurNormalShield = value; }
        }

        public bool hasAward
        {
            // A missing key 66 in RoleCommonUseIntPamams counts as no award.
            get { int value; return RoleCommonUseIntPamams.TryGetValue(66, out value) && value > 0; }
        }

        [ProtoMember(228, IsRequired = false)]
        public WorldBossData worldBossData = new WorldBossData();
        [ProtoMember(229, IsRequired = false)]
        public int CurEpochLevel = 0;
        [ProtoMember(230, IsRequired = false)]
        public KnowledgeData knowledgeData = null;

        [ProtoMember(231, IsRequired = false)]
        public long BindNpcID;

        [ProtoMember(232, IsRequired = false)]
        public List<long> InteractRec;   //互动记录 

        [ProtoMember(235, IsRequired = false)]
        public Dictionary<int, long> goodsCoolDown = null;

        [ProtoMember(236, IsRequired = false)]
        public ZhanMengData ZMData = new ZhanMengData();//公会数据传输
        [ProtoMember(237, IsRequired = false)]
        public PlayerSysSettingData sysSettingData;
        [ProtoMember(238, IsRequired = false)]
        public ShengQiData shengQiData = null;//神器
        [ProtoMember(239, IsRequired = false)]
        public bool IsShowTouKui = false;//是否展示头盔

        [ProtoMember(240, IsRequired = false)]
        public List<EquipDevelopInfo> equipDevelopInfos = null; //装备养成其他属性的方法

        [ProtoMember(241, IsRequired = false)]
        public double ExtPropSpeedV = 0.0;//速度附加
        [ProtoMember(242, IsRequired = false)]
        public double ExtPropSpeedP = 0.0;//速度百分比附加
        /// <summary>
        /// Serialized under tag 243. The money properties further down do not read this dictionary;
        /// they go through Global.
        /// </summary>
        [ProtoMember(243, IsRequired = false)]
        public Dictionary<int, long> Moneys = new Dictionary<int, long>();

        /// <summary>
        /// Not serialized, so Clone returns an empty dictionary. CopyFrom shares the source's
        /// instance by reference.
        /// </summary>
        public Dictionary<int, GoodsData> WingSkillItems = new Dictionary<int, GoodsData>();

        /// <summary>
        /// The value lives behind Global.GetMoneyByType and SetMoneyByType. Neither call receives
        /// this instance, so the value is not stored in any field here and is not carried by Clone
        /// or CopyFrom. This pattern applies to every money property below.
        /// </summary>
        public long BindJinBi
        {
            get { return Global.GetMoneyByType(MoneyTypes.BindJinBi); }
            set { Global.SetMoneyByType(MoneyTypes.BindJinBi, value, 0, 0L); }
        }

        public long JinBi
        {
            get { return Global.GetMoneyByType(MoneyTypes.JinBi); }
            set { Global.SetMoneyByType(MoneyTypes.JinBi, value, 0, 0L); }
        }

        public long BindDiamond
        {
            get { return Global.GetMoneyByType(MoneyTypes.BindDiamond); }
            set { Global.SetMoneyByType(MoneyTypes.BindDiamond, value, 0, 0L); }
        }

        public long Diamond
        {
            get { return Global.GetMoneyByType(MoneyTypes.GoldenDiamond); }
            set { Global.SetMoneyByType(MoneyTypes.GoldenDiamond, value, 0, 0L); }
        }

        public long ArenaCurrency
        {
            get { return Global.GetMoneyByType(MoneyTypes.ArenaCurrency); }
            set { Global.SetMoneyByType(MoneyTypes.ArenaCurrency, value, 0, 0L); }
        }

        [ProtoMember(245, IsRequired = false)]
        public JingJiChangData ArenaServerData = null;//竞技场系统数据传输
        
        [ProtoMember(246, IsRequired = false)]
        public int FightTitleID = 0;//叠加称号作为下发携带
        [ProtoMember(247, IsRequired = false)]
        public ZhanMengBellData AllianceBellServerData = null;//boss铃铛
        [ProtoMember(248, IsRequired = false)]
        public ZMKaoHuoBoxData zhanMengKaoHuoBox = new ZMKaoHuoBoxData();//军团考核宝箱
        [ProtoMember(249, IsRequired = false)]
        public List<AoYiSkillData> AoYiDataList;
        [ProtoMember(250, IsRequired = false)]
        public bool isShowShiZhuang = false;//是否显示时装
        [ProtoMember(251, IsRequired = false)]
        public AssistWorldBoss assistWorldBoss = null;

        /// <summary>
        /// True only when assistWorldBoss is set, names a helper other than this role, and has a
        /// non-zero monsterRoleID. For example, with RoleID 5, an assistRoleID of 5 gives false
        /// even when monsterRoleID is 9.
        /// </summary>
        public bool IsAssistWorldBoss()
        {
            // The null check comes first, so the member accesses after it never run on a null
            // assistWorldBoss.
            if (assistWorldBoss != null && assistWorldBoss.assistRoleID != RoleID && assistWorldBoss.monsterRoleID != 0L)
                return true;
            return false;
        }

        [ProtoMember(253, IsRequired = false)]
        public int AchievementPoint = 0;//成就积分

        [ProtoMember(254, IsRequired = false)]
        public Fashion2DRoleData fashion2DData = new Fashion2DRoleData();//2d时装;
        [ProtoMember(255, IsRequired = false)]
        public EmpirePatrolData empirePatrolData = new EmpirePatrolData();//帝国巡查官
        [ProtoMember(252, IsRequired = false)]
        public PlayerPhotoData playerPhotoData = new PlayerPhotoData();//玩家照片数据

        [ProtoMember(256, IsRequired = false)]
        public DonateData DonateDataSer = null;//捐赠数据;

        [ProtoMember(257, IsRequired = false)]
        public int IsStartUpVIP = 0;//是否属攻合一

        [ProtoMember(258, IsRequired = false)]
        public MsgFashion3Ds Fashion3Ds = null;  //3D时装

        [ProtoMember(259, IsRequired = false)]
        public ZhanQuTalent_Data zhanQuTalent_Data = new ZhanQuTalent_Data();  //战区天赋


        /// <summary>
        /// Runtime-only flag with no tag. It starts as false and is not copied by Clone or
        /// CopyFrom.
        /// </summary>
        public bool CanAutoFindEmpirePatrolTaskNpc = false;//是否可以自动寻路完成帝国巡查任务
        [ProtoMember(261, IsRequired = false)]
        public PinchData PinchValue = null;//玩家的捏脸数据

        [ProtoMember(262, IsRequired = false)]
        public Dictionary<int, int> BHSkillLevelUp = null;//元素战纹技能升级数据 

        [ProtoMember(263, IsRequired = false)]
        public int MailAutoJuanXian = 0;//玩家捐献开关
        [ProtoMember(264, IsRequired = false)]
        public Dictionary<int, int> CurrentMateryNum = new Dictionary<int, int>();//豚兽熟练度数值
        [ProtoMember(265, IsRequired = false)]
        public List<int> ProgrammaMasteryList = new List<int>();//完成方案熟练豚兽数据记录
        [ProtoMember(266, IsRequired = false)]
        public int PotentialLevel = 0;//当前解锁的潜能等级
        [ProtoMember(267, IsRequired = false)]
        public int MaxSkillLevel = 0;//玩家当前技能等级上限
        [ProtoMember(268, IsRequired = false)]
        public List<int> EquipRuneOpenSlot = null;//已经解开的符文page与index对组(一维数组(目的便于传输)),对组长度只第一维长度（解读方法index = (page - 1) * GameConst.ZhuFuOpenSlotCount + openSlot）
        [ProtoMember(269, IsRequired = false)]
        public List<int> EquipRuneOpenPage = null;//已经开启的符文book,装备符文页开启情况标记
        [ProtoMember(270, IsRequired = false)]
        public long LoginTimeLong = 0;//登陆时间
        [ProtoMember(271, IsRequired = false)]
        public Dictionary<int, EquipRuneTreasureBoxData> EquipRuneTreasureBoxDict = null;//符文宝箱数据
        [ProtoMember(272, IsRequired = false)]
        public int EquipRuneTotalOpenNum = 0;//总的已经解锁的符文孔数量

        [ProtoMember(273, IsRequired = false)]
        public List<GoodsData> UsingElementGemGoodsList = null;  //元素宝石
        [ProtoMember(274, IsRequired = false)]
        public byte[] ShengDunHotFixBytes = null;//圣盾后台修改
        [ProtoMember(275, IsRequired = false)]
        public SevenDailyAwardRoleData SevenDailyAwardData = null;//天天好礼
        [ProtoMember(276, IsRequired = false)]
        public int SkillBDCostNum = 0;//天赋豚兽值
        [ProtoMember(277, IsRequired = false)]
        public long WalletMoney = 0;//黑钻
        [ProtoMember(278, IsRequired = false)]
        public long TotalChargeWalletMoney = 0;//累计消费的黑钻
        [ProtoMember(279, IsRequired = false)]
        public byte[] HotfixGameBytes = null;//存储需要后台修改的玩家数据

        /// <summary>
        /// From here to TotalRMB no field carries a ProtoMember. Clone therefore resets all of
        /// them, including LegionData, to their initializers.
        /// </summary>
        public int TakePhotoState = 0;//拍照状态，0默认，1隐藏玩家，2隐藏ui

        public ClientRoleLegionData LegionData = null;//简易下发军团数据

        /// <summary>
        /// Treats IDs 0 and 1 as having no legion. LegionID below still returns the raw ID, so a
        /// role with ID 1 reports LegionID 1 while IsHaveLegion returns false.
        /// </summary>
        public bool IsHaveLegion()
        {
            return LegionData != null && LegionData.LegionID > 1;
        }

        /// <summary>
        /// Returns 0 when LegionData is null, so 0 cannot be told apart from a legion whose ID
        /// really is 0.
        /// </summary>
        public int LegionID
        {
            get
            {
                if (LegionData != null)
                    return LegionData.LegionID;
                return 0;
            }
        }

        /// <summary>
        /// Returns LegionData.LegionZhiWu, or 0 when there is no legion data.
        /// </summary>
        public int LegionZhiWu()
        {
            if (LegionData != null)
                return LegionData.LegionZhiWu;
            return 0;
        }

        /// <summary>
        /// Returns an empty string when LegionData is null. Otherwise it hands the legion ID, as
        /// stored, to the hotfix interface for the image path.
        /// </summary>
        public string GetLegionTagImagePath()
        {
            if (LegionData != null)
                return JunTuanHotfixGameInterface.GetJunTuanTagImagePath(LegionData.LegionID);
            return string.Empty;
        }

        public string CurBossName;

        public int UnderCityStage = 0;//地下城阶段

        public int TaiTanShiLianScore = 0;//太坦磨练积分

        public int ElementGuardGoodsId = 0;//怪兽buff form之前装备id 重连回来要再戴上附体技能
        public int SafeRunState = 0;//是否安全押送

        public int InterActionId = 0;//互动场景弹出ID

        public long ChuanDaoOppoRoleId = 0;//婚礼传送oppoRoleId

        public int ChuanDaoState = 0;//婚礼传送状态

        public int LegionCarryState = 0;//军团护送状态
        public int LegionCarryQuality = -1;//军团护送品质

        public List<int> AoYiNotifyID;

        public int FlyTaskId = 0;//玩家飞行状态下的任务id

        public int YueLi = 0;//服务器玩家好友度

        public int RoleType = 0;

        public long VIPExp = 0L;

        public int YueLiProducePagePair = 1;

        public Dictionary<int, int> DicSinglePet_Combat = new Dictionary<int, int>();//单人服宠物战斗力

        public double AttackSpeed = 1d;

        public bool LegionCarryTransitionFinish = false;//军团镖车护送 转换完成状态

        public int TotalRMB = 0;

        /// <summary>
        /// Makes a deep copy by serializing this object into memory and reading it back as a new
        /// RoleData. Only tagged members survive. Untagged state such as _occupation, LegionData,
        /// TaskDataList and SkillDataDic comes back at its initializer value. The name passes
        /// through the RoleName setter again.
        /// </summary>
        public object Clone()
        {
            RoleData cloneRoleData = null;
            using (MemoryStream stream = new MemoryStream())
            {
                // Writing the stream leaves its position at the end. That is why the next step has
                // to rewind before reading.
                Serializer.Serialize(stream, this);

                // Without this rewind, Deserialize would start at the end of the data and return
                // an object holding only default values.
                stream.Position = 0;
                cloneRoleData = Serializer.Deserialize<RoleData>(stream);
            }

            return cloneRoleData;
        }

        /// <summary>
        /// Builds a small snapshot for role selection. Reading Occupation here can trigger the
        /// configuration lookup. GoodsDataList and MyWingData are shared by reference, not copied.
        /// </summary>
        public RoleData4Selector ExtractRoleData4Selector()
        {
            RoleData4Selector selectorData = new RoleData4Selector();
            selectorData.RoleID = RoleID;
            selectorData.RoleName = RoleName;
            selectorData.RoleSex = RoleSex;
            // The selector receives the resolved occupation from the cached lookup, not
            // OccupationID.
            selectorData.Occupation = Occupation;
            selectorData.Level = Level;
            selectorData.Faction = Faction;
            selectorData.TitleID = TitleID;
            // The same list instance is shared, so later edits to the role's goods also show up in
            // the selector data.
            selectorData.GoodsDataList = GoodsDataList;
            selectorData.MyWingData = MyWingData;
            return selectorData;
        }

        /// <summary>
        /// 重载方法拥有同一属性的进行赋值
        /// </summary>
        /// <param name="roleData"></param>
        public void CopyFrom(RoleData roleData)
        {
            // Overwrites only the members listed. Every other member of this object keeps its
            // current value. Reference-type members such as GoodsDataList, MyWingData, the element
            // heart lists, Fashion3Ds, LegionData, PinchValue and WingSkillItems end up shared
            // with roleData, so a mutation through either object affects both.
            RoleID = roleData.RoleID;
            // Goes through the RoleName setter, so the already formatted name from roleData is
            // passed through FormatServerInfoMsg once more.
            RoleName = roleData.RoleName;
            RoleSex = roleData.RoleSex;
            OccupationID = roleData.OccupationID;
            Level = roleData.Level;
            Faction = roleData.Faction;
            PKMode = roleData.PKMode;
            PKValue = roleData.PKValue;
            MapCode = roleData.MapCode;
            RoleDirection = roleData.RoleDirection;
            PosX = roleData.PosX;
            PosY = roleData.PosY;
            MaxLifeV = roleData.MaxLifeV;
            NewMaxLifeV = roleData.NewMaxLifeV;
            LifeV = roleData.LifeV;
            NewLifeV = roleData.NewLifeV;
            MaxMagicV = roleData.MaxMagicV;
            MagicV = roleData.MagicV;
            BodyCode = roleData.BodyCode;
            TitleID = roleData.TitleID;
            PKPoint = roleData.PKPoint;
            ZoneID = roleData.ZoneID;
            BattleWhichSide = roleData.BattleWhichSide;
            GoodsDataList = roleData.GoodsDataList;
            ChangeLifeCount = roleData.ChangeLifeCount;
            MyWingData = roleData.MyWingData;
            VIPLevel = roleData.VIPLevel;
            ViewType = roleData.ViewType;
            UsingGemGoodsList = roleData.UsingGemGoodsList;
            TempCamp = roleData.TempCamp;
            ShiLianZhiDiSecTime = roleData.ShiLianZhiDiSecTime;
            openid = roleData.openid;
            headIconURL = roleData.headIconURL;
            UsingElementHeartList = roleData.UsingElementHeartList;
            ElementHeartList = roleData.ElementHeartList;
            ElementPowderMoney = roleData.ElementPowderMoney;
            OrnamentGoodsList = roleData.OrnamentGoodsList;
            PosZ = roleData.PosZ;
            FlyState = roleData.FlyState;
            VelocityX = roleData.VelocityX;
            VelocityY = roleData.VelocityY;
            VelocityZ = roleData.VelocityZ;
            CurrLayer = roleData.CurrLayer;
            SchoolID = roleData.SchoolID;
            BuffStatus = roleData.BuffStatus;
            SafeRunState = roleData.SafeRunState;
            TaiTanShiLianScore = roleData.TaiTanShiLianScore;
            Fashion3Ds = roleData.Fashion3Ds;
            // LegionData is untagged but still copied here, so a copy made with CopyFrom keeps the
            // legion while a Clone loses it.
            LegionData = roleData.LegionData;
            PinchValue = roleData.PinchValue;
            // Shares the dictionary instance itself. Adding or removing entries on one role
            // changes the other.
            WingSkillItems = roleData.WingSkillItems;//叠加武器神格
        }

        /// <summary>
        /// 扩展方法将客户端下发信息识别为协议数据
        /// </summary>
        /// <param name="roleData"></param>
        public void CopyFrom(RoleData roleData,string showEquips)
        {
            // Runs the plain copy first so that the overrides below replace, rather than get
            // replaced by, the members it shares from roleData.
            this.CopyFrom(roleData);
            // The string holds one variant per sex, separated by '@', and RoleSex picks the
            // variant. For example, "a,b@c,d" with RoleSex 1 selects "c,d". Split always returns
            // at least one element, so the Length check never rejects. When RoleSex is not below
            // the count, the whole string is used unchanged.
            string[] showEquipsList = showEquips.Split('@');
            string tempshowEquips = showEquips;
            // The index is roleData.RoleSex. After the copy that equals this.RoleSex, so either
            // could be used here.
            if (showEquipsList.Length != 0 && showEquipsList.Length > roleData.RoleSex)
                tempshowEquips = showEquipsList[roleData.RoleSex];
            // The chosen variant is read by position: entries 0 to 6 are the seven equipment
            // slots, entry 7 is the wing model, and entries 8 onward are 3D fashion IDs. At least
            // 8 entries are required, or the indexing below throws IndexOutOfRangeException.
            string[] equips = tempshowEquips.Split(',');
            List<GoodsData> equipGoodsDataList = new List<GoodsData>();
            //武器，项链，衣服，头盔，戒指，鞋子，手镯
            for (int i = 0; i < 7; i++)
            {
                // Only IDs above zero become goods. For example, "101,0,0,0,0,0,0,0" yields a
                // single GoodsData, for slot 0.
                int goodsId = Global.SafeConvertToInt32(equips[i]);
                if (goodsId > 0)
                {
                    GoodsData goodsData = new GoodsData();
                    goodsData.GoodsID = goodsId;
                    goodsData.Using = 1;
                    // Only entries 5 and 6 set BagIndex, to 1 and 0 respectively. The other slots
                    // keep whatever default GoodsData gives them.
                    if (i == 5)
                        goodsData.BagIndex = 1;
                    if (i == 6)
                        goodsData.BagIndex = 0;
                    equipGoodsDataList.Add(goodsData);
                }
            }

            // Replaces the list shared from roleData with a new one, so the source role's goods
            // are left untouched.
            this.GoodsDataList = equipGoodsDataList;
            //翅膀装备
            int modelId = Global.SafeConvertToInt32(equips[7]);
            // The wing is changed only when entry 7 parses to a positive ID. Otherwise MyWingData
            // stays as the reference shared from roleData.
            if (modelId > 0)
            {
                // MyWingData was copied by reference from roleData, so it is replaced by its own
                // copy (or a new one when absent) before these writes.
                this.MyWingData = this.MyWingData == null ? new WingData() : Serializer.DeepClone(this.MyWingData);
                this.MyWingData.equiped = 1;
                this.MyWingData.modelid = modelId;
            }

            // With only 8 entries, Fashion3Ds keeps the reference copied from roleData. With 9 or
            // more, a fresh object replaces it and holds only the listed IDs.
            if (equips.Length >= 9)
            {
                //3d时装
                this.Fashion3Ds = new MsgFashion3Ds();
                this.Fashion3Ds.F3dItems = new Dictionary<int, MsgFashion3DItem>();
                // Every entry from index 8 to the end becomes a fashion item. Unlike the equipment
                // slots, zero IDs are included too.
                for (int index = 8; index < equips.Length; ++index)
                {
                    MsgFashion3DItem f3d = new MsgFashion3DItem();
                    f3d.FashionId = Global.SafeConvertToInt32(equips[index]);
                    f3d.EquipState = 1;
                    f3d.PrimaryColorId = 1;
                    f3d.SecondColorId = 1;
                    // Dictionary.Add throws ArgumentException on a repeated key. For example, an
                    // equips string ending in ",2001,2001" fails on the second 2001, and so do two
                    // entries that both convert to 0.
                    this.Fashion3Ds.F3dItems.Add(f3d.FashionId, f3d);
                }
            }
            // Both flags are forced on after every call, whatever roleData held.
            this.isShowShiZhuang = true;
            this.IsShowTouKui = true;
        }
    }
}
