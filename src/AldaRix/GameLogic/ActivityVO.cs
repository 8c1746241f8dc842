/*
 * Holds one activity's configuration row read from XML and turns its open-time settings into
 * concrete open windows measured in seconds (DateTime ticks divided by 10,000,000). CopyFrom
 * stores the raw strings. TryFillTodayOpenCheckList parses them once through TryParseOpenInfo,
 * then at most once per day rebuilds a special list from server-day or calendar ranges and a
 * common list from daily time loops, filtered by weekday and season state. Query methods such as
 * GetCurOpenInfo, GetNextOpenInfo and GetEnterRemainTime read those lists, and GetState caches a
 * DailyActivityState built from them plus progress counts, which red dots and sweep checks reuse.
 * Many methods first look up a delegate in a matching ActivityLogic dictionary by activity ID,
 * then by key 0, and skip their own body when one is found.
 */
using System;
using System.Collections.Generic;
using AldaRix;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.SDKManagement;
using Server.Data;
using Mellalia.Contract;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Each instance is filled by CopyFrom from one XML element and then also carries mutable
	/// per-player caches (check lists, states, timers, red dots) that the query methods refill on
	/// demand.
	/// </summary>
	public class ActivityVO : TableVO
	{
		#region constructor function

		/// <summary>
		/// Map code to NPC ID, built in CopyFrom from EnterPara pairs; GetGoToNpcID falls back to
		/// the entry for map 20 when the player's map has none, and the Rare_BOSS entry path
		/// further falls back to map 990.
		/// </summary>
		public Dictionary<int, int> MapToNpcDict = new Dictionary<int, int>();
		/// <summary>
		/// Item ID and count pairs parsed from NeedGoods; GetNeedGoodsEnough and
		/// GetNeedGoodsEnoughTips compare them against the bag.
		/// </summary>
		public List<NeedGood> NeedGoodList = new List<NeedGood>();
		/// <summary>
		/// Sign-up windows as (start, end) seconds from midnight, both ends inclusive in
		/// IsInSignUpTime; an empty list lets sign-up run all day.
		/// </summary>
		public List<KeyValuePair<int, int>> listSignUpTime = new List<KeyValuePair<int, int>>();
		/// <summary>
		/// Seconds-from-midnight values parsed from SignUpTimeNumber entries shaped HH:MM:SS.
		/// </summary>
		public List<int> listOpenSignUpBoxTime = new List<int>();

		public ActivityVO()
		{
		}

		#endregion

		#region field and property

		/// <summary>
		/// A value of zero or less makes the default branch of GetCurDoNum read activation data
		/// instead of the FuBen count for TimesID.
		/// </summary>
		public int TimesID; //对应FuBen表中的ID，用于计算次数的。
		public List<int> listShowLabel; //界面的个标签展示的等级
		public int Priority; //排序的优先级
		public int TargetActivityPriority; //如果是目标里面的优先级
		public int EnterTips; // <0  副本数据text_fuben_    >0   活动表文本id
		public int ActivityTimeRiLi; //日历图标时间显示[0,7]
		public string _ActivityDescription_Key; //活动描述
		/// <summary>
		/// GetDingShiSortTime compares the seconds until the next opening against this value;
		/// openings that are not closer get one extra day added to their sort key.
		/// </summary>
		public int ShowOpenTime; //显示给开启活动提示时间，当没有/未接近时,只显示状态,无时间
		/// <summary>
		/// CalcuRedDotState lights the CanPlay dot only when the role level is at least this value.
		/// </summary>
		public int DisPlayLevel; //等级限制隐藏
		/// <summary>
		/// Compared against ActivityType.Timing and ActivityType.Daily in IsTimingActivity and
		/// IsDailyActivity.
		/// </summary>
		public int activityTpye; //1 日常活动 2 定时活动

		public int auction; // >0 为排卖活动
		public int TeamType; //对应组队表里面的type
		public int NeedNum; //组队玩法需要的数量，0无限制  1-N有限制
		public string _ActivityName_Key; //活动名称
		public string NameIconPath;
		public int OpenLevel;
		public int systemOpenID; //对应系统开启配置里的ID
		public List<int> listEra; //公会未解锁,活动显示
		public string _Description_Key; //活动描述
		public string Image;
		public string MiniImage;
		public string Logo; //弹框界面Icon
		public string BannerImage; //弹框界面上方的背景图
		public bool Recommend; //是否推荐
		public bool ShowCompleted; //满次数后不显示进入按钮
		public string Background; //弹出界面的背景图
		public int EnterType; //<=0 活动的弹出界面, ==1 打开UIView = EnterPara, ==2 寻路到对应的NPC Para为OpenPara
		/// <summary>
		/// One string serves two uses: CopyFrom splits it as map,npc pairs into MapToNpcDict, while
		/// RunEnterLogic and RunKuafuLogic convert the whole string to an int UI ID.
		/// </summary>
		public string EnterPara;

		public string[] NeedGoods;

		public bool IconisDiaplay;

		public string NPCSeverImage;
		public int startSecond; //开始秒数
		public int closeSecond; // 结束秒数
		/// <summary>
		/// Category numbers from the '|' separated ActivityCategory attribute; 6 marks a sweepable
		/// activity in IsCanMopUp and 7 selects activities for GetCanShowActivityList.
		/// </summary>
		public List<int> ActivityCategoryList;
		public bool IsShowRecommendRedPoint; //是否显示推荐
		public int JoinHelp; // 2-助理 1-参与 0-默认
		public string _HuoDongTime; //活动时间
		public string _HuoDongNum_Key; //活动次数
		public int ActivityTime; //活动次数

		public string Award;

		public Vector3 vtPos; //特殊活动需要寻路到指定区域内随机一点

		public MoneyTypes NeedCoinType;

		public int NeedCionCount;

		public int NpcOpenViewID;
		public int[] QuickOpenTasks; //可以快速完成的任务ID
		public int IsDirectOpenWindow; //默认0, =1 活动面板直接点击操作时直接弹出对应界面
		public string Frame; //活动主界面上的，directopewindow之后代表的弹出界面的id
		public int ActivityDescriptionInstructionId; //活动玩法介绍按钮功能
		public int mTargetActivityShowLevel;
		public int mEraActivityShowLevel;

		public int Effect;
		public int IsPackage; //打开活动需要的背包是否满了


		/// <summary>
		/// Key to icon-name list, parsed from entries shaped key:icon,icon separated by '|'.
		/// </summary>
		public Dictionary<int, List<string>> OutPutIconDic;

		public bool IsTargetActivity; //是否属于目标活动，对目标活动对象做特殊处理
		public bool SignUp; //是否可以报名
		public string[] SignUpTime; //报名时间
		public string[] SignUpTimeNumber;

		public int[] ShowSignAward; //达到次数领取奖励(领取奖励设置ID，领取次数)
		public string SpecialTimeSlotStr; // 特殊时间段，str2
		public string SpecialOpenTimeStr; // 特殊时间内的开启时间，str1
		public int EnterTime; // 开启时间倒计时多少秒后可进入
		public string mOutPutIcon2; // 产出图标(只用于活动完成之后，领取活跃点时的获得预览界面展示)
		public int SpecialOpenType; // 特殊开启类型
		/// <summary>
		/// Two-element [start, end] in seconds, set by parseSpecialOpenInfo; while a time falls
		/// inside it, both ends included, special windows replace the common ones. Null means no
		/// special range.
		/// </summary>
		public long[] SpecialTimeSlot;
		/// <summary>
		/// Special windows built by parseSpecialOpenInfo; SubFillCheckListBySpecial copies them
		/// into SpecialOpenCheckList while the range has not ended.
		/// </summary>
		public List<ActivityOpenInfo> SpecialOpenTime;
		/// <summary>
		/// Weekday numbers with Monday as 1 and Sunday as 7; the weekday checks here convert
		/// DayOfWeek to this numbering before comparing.
		/// </summary>
		public List<int> listWeekOpen;
		public List<int> listWeekOpenSeasonFirstDay;
		public List<int> listWeekOpenSeasonDayEarlyTime;
		public List<int> listWeekOpenSeasonDayLateTime;
		public List<int> listWeekOpenTruceDay;
		/// <summary>
		/// Raw loop strings; TryParseOpenInfo parses each one through parseCommonOpenInfo into the
		/// matching CommonLoopList field.
		/// </summary>
		public string TimeLoop;
		public string TimeLoopSeasonFirstDay;
		public string TimeLoopSeasonDayEarlyTime;
		public string TimeLoopSeasonDayLateTime;
		public string TimeLoopTruceDay;
		/// <summary>
		/// (start, end) seconds from midnight for each daily loop entry; an end above 86400 means
		/// the window runs past midnight. Null until TryParseOpenInfo runs, and an empty list means
		/// open all day.
		/// </summary>
		public List<KeyValuePair<int, int>> CommonLoopList;
		public List<KeyValuePair<int, int>> CommonLoopListSeasonFirstDay;
		public List<KeyValuePair<int, int>> CommonLoopListSeasonDayEarlyTime;
		public List<KeyValuePair<int, int>> CommonLoopListSeasonDayLateTime;
		public List<KeyValuePair<int, int>> CommonLoopListTruceDay;
		/// <summary>
		/// Special windows for the current refill; filled only while the special range has not
		/// ended.
		/// </summary>
		public List<ActivityOpenInfo> SpecialOpenCheckList;
		/// <summary>
		/// Concrete windows running today and on the next seven days, sorted by start second after
		/// each refill, which GetCurOpenInfo and GetNextOpenInfo rely on when they stop at the
		/// first later start.
		/// </summary>
		public List<ActivityOpenInfo> CommonOpenCheckList;
		/// <summary>
		/// Merge of unexpired special windows and common windows outside the special range, sorted
		/// by start.
		/// </summary>
		public List<ActivityOpenInfo> FinalCheckList;

		/// <summary>
		/// Cached results of CalculateNewState, one for normal display and one for the
		/// activity-point view, each refreshed at most every four seconds by GetState.
		/// </summary>
		public DailyActivityState mActivityState;
		public DailyActivityState mActivityStateForActivityPoint;
		/// <summary>
		/// Time.milliseconds of the last recompute for each of the two states; zero after
		/// ResetCheckInfo.
		/// </summary>
		public int mStateRefreshTimer;
		public int mStateRefreshTimerForActivityPoint;

		public int TodayOpenCheckListRefreshTime = 0;

		/// <summary>
		/// Seconds value of the next midnight after the last successful refill;
		/// TryFillTodayOpenCheckList does nothing until the clock reaches it, and zero forces a
		/// refill.
		/// </summary>
		public long mLastFillCheckListTime = 0;

		/// <summary>
		/// Indexed by ActivityRedDotType; CalcuRedDotState keeps at least four entries and
		/// SetRedDotState grows it on demand.
		/// </summary>
		public List<bool> mRedDotList; // 1、2的红点状态保存
		public bool mIsOpenInfoParsed = false; //一机多账号情况下，活动未解析过导致按钮不正常显示。
		/// <summary>
		/// Set by SubFillCheckListByCommon when any loop entry ends after midnight;
		/// IsThisDayCanPlay then judges the day by the concrete windows instead of the weekday
		/// list.
		/// </summary>
		public bool mIsOverDay = false;
		public int MopupSystemOpen; // 扫荡对应的系统开启(上层的扫荡面板那里有加成)
		public int[] MopupCostItemAry; // 消耗道具多少 1,10
		public int[] MopupCostMoneyAry; // 消耗钻石 1,10
		public int MopupAwardID; // 扫荡界面固定奖励，使用RewardConfig
		public int MopupType; // 扫荡执行的逻辑类型
		public string m_MopupDesc;
		public int FirstDisplay; //是否第一次进游戏前端展示。
		public List<int> PreviewShowTimeAry;

		public string MopupDesc
		{
			get { return MultiLangModule.GetLangConfig(m_MopupDesc); }
		}
		#endregion

		#region 方法接口

		/// <summary>
		/// Treats the argument as DateTime ticks, not seconds.
		/// </summary>
		public static long ConvertTimeToSeationCheckTime(long inTime)
		{
			DateTime time = new DateTime(inTime);
			return ConvertTimeToSeationCheckTime(time);
		}

		/// <summary>
		/// A registered ActivityLogic.ConvertTimeToSeationCheckTime delegate replaces the
		/// calculation entirely. The result is in ticks; SubFillCheckListByCommon divides it by
		/// 10,000,000 and feeds it to the season-state and season-day lookups.
		/// </summary>
		public static long ConvertTimeToSeationCheckTime(DateTime inTime)
		{
			if (ActivityLogic.ConvertTimeToSeationCheckTime != null)
			{
				return ActivityLogic.ConvertTimeToSeationCheckTime(inTime);
			}
			long checkTime = inTime.Ticks;
			checkTime = checkTime - ((inTime.Hour * 60 * 60) - (inTime.Minute * 60) - inTime.Second) * 10000000L;
			// Moves the value forward by SeasonCheckTimeHour hours; with the default 8 that adds 8
			// × 3600 × 10,000,000 = 288,000,000,000 ticks.
			checkTime += SeasonCheckTimeHour * 60 * 60 * 10000000L;
			return checkTime;
		}

		/// <summary>
		/// Reads every column after the base class has read its own, then calls ResetCheckInfo so
		/// parsed open info and cached state are rebuilt on next use.
		/// </summary>
		public override void CopyFrom(XElement xml)
		{
			base.CopyFrom(xml);
			// An absent or empty ShowLabel still leaves an empty list, never null; Era and the
			// weekday lists below follow the same pattern.
			int[] data = xml.GetAttributeIntArray("ShowLabel");
			listShowLabel = new List<int>();
			if (data != null && data.Length > 0)
			{
				listShowLabel.AddRange(data);
			}

			// Absent integer columns become -1, so checks such as JoinHelp == 0 or the EnterType
			// switch see -1 rather than 0.
			TimesID = xml.GetAttributeInt("TimesID", -1);
			Priority = xml.GetAttributeInt("Priority", -1);
			TargetActivityPriority = xml.GetAttributeInt("TargetActivityPriority", -1);
			EnterTips = xml.GetAttributeInt("EnterTips", -1);
			_ActivityDescription_Key = xml.GetAttributeStr("ActivityDescription");
			ShowOpenTime = xml.GetAttributeInt("ShowOpenTime", -1);
			DisPlayLevel = xml.GetAttributeInt("DisPlayLevel", -1);

			_ActivityName_Key = xml.GetAttributeStr("ActivityName");
			NameIconPath = xml.GetAttributeStr("NameIconPath");
			activityTpye = xml.GetAttributeInt("ActivityTpye", -1);
			TeamType = xml.GetAttributeInt("TeamType", -1);
			NeedNum = xml.GetAttributeInt("NeedNum", -1);
			// Display, Recommend and ShowCompleted count as true only for values above zero, so
			// the -1 default reads as false.
			IconisDiaplay = xml.GetAttributeInt("DisPlay", -1) > 0;
			systemOpenID = xml.GetAttributeInt("SystemOpenID", -1);
			data = xml.GetAttributeIntArray("Era");
			listEra = new List<int>();
			if (data != null && data.Length > 0)
			{
				listEra.AddRange(data);
			}

			_Description_Key = xml.GetAttributeStr("Description");
			Image = xml.GetAttributeStr("Image");
			MiniImage = xml.GetAttributeStr("MiniImage");
			Logo = xml.GetAttributeStr("Logo");
			BannerImage = xml.GetAttributeStr("BannerImage");
			Recommend = xml.GetAttributeInt("Recommend", -1) > 0;
			ShowCompleted = xml.GetAttributeInt("ShowCompleted", -1) > 0;
			Background = xml.GetAttributeStr("BackGround");
			EnterType = xml.GetAttributeInt("EnterType", -1);
			EnterPara = xml.GetAttributeStr("EnterPara");
			// EnterPara such as 20,1001|30,1002 yields map 20 → NPC 1001 and map 30 → NPC 1002;
			// pieces that do not split into exactly two parts, such as a plain UI ID, add nothing.
			string[] strArry = EnterPara.Split('|');
			if (strArry != null)
			{
				for (int i = 0; i < strArry.Length; i++)
				{
					string[] tempStr = strArry[i].Split(',');
					if (tempStr != null && tempStr.Length == 2)
					{
						// Dictionary.Add throws on a repeated key, so each map code may appear
						// only once in EnterPara.
						MapToNpcDict.Add(tempStr[0].SafeConvertToInt32(), tempStr[1].SafeConvertToInt32());
					}
				}
			}

			NeedGoods = xml.GetAttributeStringArray("NeedGoods", ';');
			NPCSeverImage = xml.GetAttributeStr("NPCSeverImage");
			EnterTime = xml.GetAttributeInt("EnterTime", -1);
			// For the two SGDJ activities the configured EnterTime is shortened by
			// TaraTrialVOData's EndTime and floored at zero; for example 600 minus 900 gives 0.
			if (ID == (int) ActivityId.SGDJ_AIDA || ID == (int) ActivityId.SGDJ_KINGS)
			{
				EnterTime -= TaraTrialVOData.Data.EndTime;
				if (EnterTime < 0)
				{
					EnterTime = 0;
				}
			}

			_HuoDongTime = xml.GetAttributeStr("HuoDongTime");
			_HuoDongNum_Key = xml.GetAttributeStr("HuoDongNum");
			ActivityTime = xml.GetAttributeInt("ActivityTime", -1);
			Award = xml.GetAttributeStr("Award");

			mTargetActivityShowLevel = xml.GetAttributeInt("TargetActivityShowLevel", -1);
			// Reads the same DisPlayLevel attribute as DisPlayLevel above, so both fields start
			// equal.
			mEraActivityShowLevel = xml.GetAttributeInt("DisPlayLevel", -1);
			NpcOpenViewID = xml.GetAttributeInt("NpcOpenViewID", -1);
			QuickOpenTasks = xml.GetAttributeIntArray("QuickOpenTask", ',');
			IsDirectOpenWindow = xml.GetAttributeInt("IsDirectOpenWindow", -1);
			auction = xml.GetAttributeInt("auction", -1);
			Frame = xml.GetAttributeStr("Frame");
			Effect = xml.GetAttributeInt("Effect", -1);
			IsPackage = xml.GetAttributeInt("IsPackage", -1);
			ActivityDescriptionInstructionId = xml.GetAttributeInt("ActivityDescription_NPC", -1);
			// NeedCoin is type,count; the first part is cast to MoneyTypes and the second becomes
			// NeedCionCount.
			string[] tempArry = xml.GetAttributeStringArray("NeedCoin", ',');
			if (tempArry.Length > 0)
			{
				NeedCoinType = (MoneyTypes) tempArry[0].SafeToInt32();
				NeedCionCount = tempArry[1].SafeToInt32();
			}

			// Pos must have exactly three comma parts to set vtPos; otherwise vtPos keeps its
			// default.
			string pos = xml.GetAttributeStr("Pos");
			if (!string.IsNullOrEmpty(pos))
			{
				string[] posAry = pos.Split(',');
				if (posAry != null && posAry.Length == 3)
				{
					vtPos = new Vector3(posAry[0].SafeConvertToFloat(), posAry[1].SafeConvertToFloat(),
						posAry[2].SafeConvertToFloat());
				}
			}

			startSecond = 0;
			CommonLoopList = null;
			// Each NeedGoods entry is id,count, so 1001,2 asks for two of item 1001; entries are
			// separated by ';'.
			for (int i = 0; i < NeedGoods.Length; i++)
			{
				string[] tempA = NeedGoods[i].Split(',');
				NeedGoodList.Add(new NeedGood(tempA[0].SafeToInt32(), tempA[1].SafeToInt32()));
			}

			OutPutIconDic = new Dictionary<int, List<string>>();
			// An OutPutIcon entry such as 1:a,b maps key 1 to the list [a, b]; entries without a
			// ':' are skipped.
			string[] outPutIcons = xml.GetAttributeStringArray("OutPutIcon", '|');
			for (int i = 0; i < outPutIcons.Length; i++)
			{
				string[] temp = outPutIcons[i].Split(':');
				if (temp.Length < 2)
				{
					continue;
				}

				string[] iconNames = temp[1].Split(',');
				List<string> mStrSList = new List<string>();
				for (int j = 0; j < iconNames.Length; j++)
				{
					mStrSList.Add(iconNames[j]);
				}

				OutPutIconDic.Add(temp[0].SafeToInt32(), mStrSList);
			}

			IsTargetActivity = xml.GetAttributeInt("IsTargetActivity") == 1;
			SignUp = xml.GetAttributeInt("SignUp") == 1;
			// Entries such as 19:00:00-19:30:00 become (68400, 70200); entries that are empty or
			// not shaped HH:MM:SS-HH:MM:SS are dropped.
			SignUpTime = xml.GetAttributeStringArray("SignUpTime", ',');
			if (SignUpTime != null && SignUpTime.Length > 0)
			{
				for (int i = 0; i < SignUpTime.Length; i++)
				{
					if (!string.IsNullOrEmpty(SignUpTime[i]))
					{
						string[] timeArry = SignUpTime[i].Split('-');
						if (timeArry.Length == 2)
						{
							string startTimeStr = timeArry[0];
							string edTimeStr = timeArry[1];
							string[] StartTimeStrAry = startTimeStr.Split(':');
							string[] edTimeStrAry = edTimeStr.Split(':');

							if (StartTimeStrAry != null && StartTimeStrAry.Length == 3 && edTimeStrAry != null &&
							    edTimeStrAry.Length == 3)
							{
								int startTimeSecond = Global.SafeConvertToInt32(StartTimeStrAry[0]) * 60 * 60 +
								                      Global.SafeConvertToInt32(StartTimeStrAry[1]) * 60 +
								                      StartTimeStrAry[2].SafeToInt32();
								int endTimeSecond = Global.SafeConvertToInt32(edTimeStrAry[0]) * 60 * 60 +
								                    Global.SafeConvertToInt32(edTimeStrAry[1]) * 60 +
								                    edTimeStrAry[2].SafeToInt32();
								listSignUpTime.Add(new KeyValuePair<int, int>(startTimeSecond, endTimeSecond));
							}
						}
					}
				}
			}

			// Each HH:MM:SS entry becomes seconds from midnight, so 20:00:00 gives 72000; other
			// shapes are dropped.
			SignUpTimeNumber = xml.GetAttributeStringArray("SignUpTimeNumber", ',');
			if (SignUpTimeNumber != null && SignUpTimeNumber.Length > 0)
			{
				for (int i = 0; i < SignUpTimeNumber.Length; i++)
				{
					if (!string.IsNullOrEmpty(SignUpTimeNumber[i]))
					{
						string[] timeArry = SignUpTimeNumber[i].Split(':');
						if (timeArry.Length == 3)
						{
							int openTime = timeArry[0].SafeToInt32() * 60 * 60 + timeArry[1].SafeToInt32() * 60 +
							               timeArry[2].SafeToInt32();
							listOpenSignUpBoxTime.Add(openTime);
						}
					}
				}
			}

			ShowSignAward = xml.GetAttributeIntArray("ShowSignAward", ',');
			SpecialOpenType = xml.GetAttributeInt("SpecialOpenType");
			SpecialTimeSlotStr = xml.GetAttributeStr("SpecialTimeSlot");
			SpecialOpenTimeStr = xml.GetAttributeStr("SpecialOpenTime");
			// Only the raw strings are kept here; TryParseOpenInfo turns them into the
			// CommonLoopList fields later, once the server-day count and cross-server data are
			// valid.
			TimeLoop = xml.GetAttributeStr("TimeLoop");
			TimeLoopSeasonFirstDay = xml.GetAttributeStr("SeasonFirstDayTimeLoop");
			TimeLoopSeasonDayEarlyTime = xml.GetAttributeStr("SeasonDayEarlyTimeLoop");
			TimeLoopSeasonDayLateTime = xml.GetAttributeStr("SeasonDayTimeLoop");
			TimeLoopTruceDay = xml.GetAttributeStr("TruceDayTimeLoop");
			// Five weekday lists, one per season phase, each left empty rather than null when its
			// attribute is missing; TryFillTodayOpenCheckList pairs each with its loop list.
			int[] weekOpenDayAry = xml.GetAttributeIntArray("WeekOpen", ',');
			listWeekOpen = new List<int>();
			if (weekOpenDayAry != null && weekOpenDayAry.Length > 0)
			{
				listWeekOpen.AddRange(weekOpenDayAry);
			}

			int[] weekOpenDayAry_SeasonFirstDay = xml.GetAttributeIntArray("SeasonFirstDayWeekOpen", ',');
			listWeekOpenSeasonFirstDay = new List<int>();
			if (weekOpenDayAry_SeasonFirstDay != null && weekOpenDayAry_SeasonFirstDay.Length > 0)
			{
				listWeekOpenSeasonFirstDay.AddRange(weekOpenDayAry_SeasonFirstDay);
			}

			int[] weekOpenDayAry_SeasonDayEarlyTime = xml.GetAttributeIntArray("SeasonDayEarlyWeekOpen", ',');
			listWeekOpenSeasonDayEarlyTime = new List<int>();
			if (weekOpenDayAry_SeasonDayEarlyTime != null && weekOpenDayAry_SeasonDayEarlyTime.Length > 0)
			{
				listWeekOpenSeasonDayEarlyTime.AddRange(weekOpenDayAry_SeasonDayEarlyTime);
			}

			int[] weekOpenDayAry_SeasonDayLateTime = xml.GetAttributeIntArray("SeasonDayWeekOpen", ',');
			listWeekOpenSeasonDayLateTime = new List<int>();
			if (weekOpenDayAry_SeasonDayLateTime != null && weekOpenDayAry_SeasonDayLateTime.Length > 0)
			{
				listWeekOpenSeasonDayLateTime.AddRange(weekOpenDayAry_SeasonDayLateTime);
			}

			int[] weekOpenDayAry_TruceDay = xml.GetAttributeIntArray("TruceDayWeekOpen", ',');
			listWeekOpenTruceDay = new List<int>();
			if (weekOpenDayAry_TruceDay != null && weekOpenDayAry_TruceDay.Length > 0)
			{
				listWeekOpenTruceDay.AddRange(weekOpenDayAry_TruceDay);
			}

			ActivityCategoryList = new List<int>();
			int[] ActivityCategoryArr = xml.GetAttributeIntArray("ActivityCategory", '|');
			ActivityCategoryList.AddRange(ActivityCategoryArr);
			IsShowRecommendRedPoint = xml.GetAttributeInt("ShowRecommendRedPoint", -1) > 0;
			JoinHelp = xml.GetAttributeInt("Join_Help", -1);
			mOutPutIcon2 = xml.GetAttributeStr("OutPutIcon2");
			MopupSystemOpen = xml.GetAttributeInt("MopupSystemOpen", -1);
			MopupCostItemAry = xml.GetAttributeIntArray("MopupCostItem", ',');
			MopupCostMoneyAry = xml.GetAttributeIntArray("MopupCostMoney", ',');
			MopupAwardID = xml.GetAttributeInt("MopupAwardID", -1);
			MopupType = xml.GetAttributeInt("MopupType", -1);
			m_MopupDesc = xml.GetAttributeStr("MopupDesc");
			FirstDisplay = xml.GetAttributeInt("FirstDisplay", -1);
			string strPreviewShowTime = xml.GetAttributeStr("PrevieShowTime");
			// TMTools splits PrevieShowTime into a flat list of seconds that GetDingShiSortTime
			// reads as (start, end) pairs.
			PreviewShowTimeAry = TMTools.GetTimeSecListByStr(strPreviewShowTime, ',', '|');
			ResetCheckInfo();
		}

		/// <summary>
		/// The name and text properties return localized text looked up by the stored key each time
		/// they are read.
		/// </summary>
		public string ActivityName
		{
			get { return MultiLangModule.GetLangConfig(_ActivityName_Key); }
		}

		public string Description
		{
			get { return MultiLangModule.GetLangConfig(_Description_Key); }
		}

		public string ActivityDescription
		{
			get { return MultiLangModule.GetLangConfig(_ActivityDescription_Key); }
		}

		public string HuoDongNum
		{
			get { return MultiLangModule.GetLangConfig(_HuoDongNum_Key); }
		}

		public string HuoDongTime
		{
			get { return MultiLangModule.GetLangConfig(_HuoDongTime); }
		}

		/// <summary>
		/// Clears cached states, timers and parse flags so the next query re-runs TryParseOpenInfo
		/// and rebuilds the check lists; the lists themselves stay as they are until that refill.
		/// </summary>
		public void ResetCheckInfo()
		{
			mStateRefreshTimer = 0;
			mStateRefreshTimerForActivityPoint = 0;
			mActivityState = DailyActivityState.None;
			mActivityStateForActivityPoint = DailyActivityState.None;
			mLastFillCheckListTime = 0;
			mIsOpenInfoParsed = false;
			mIsOverDay = false;
		}

		/// <summary>
		/// Parses a comma-separated loop string into (start, end) seconds from midnight and always
		/// replaces the target with a new list, empty when the string is empty. Each entry is
		/// HH:MM-HH:MM or HH:MM-duration in seconds; only hours and minutes of a clock time count.
		/// For example 20:00-21:30 gives (72000, 77400) and 23:00-7200 gives (82800, 90000), an end
		/// past midnight. Entries without '-' or with a start lacking ':' are skipped.
		/// </summary>
		public void parseCommonOpenInfo(ref List<KeyValuePair<int, int>> inTargetList, ref string inSourceStr)
		{
			inTargetList = new List<KeyValuePair<int, int>>();
			if (string.IsNullOrEmpty(inSourceStr))
			{
				return;
			}

			string[] mLoopTimeAry = inSourceStr.Split(',');
			if (mLoopTimeAry == null || mLoopTimeAry.Length == 0)
			{
				return;
			}

			for (int i = 0; i < mLoopTimeAry.Length; i++)
			{
				if (string.IsNullOrEmpty(mLoopTimeAry[i]))
				{
					continue;
				}

				string[] mSubAry = mLoopTimeAry[i].Split('-');
				if (mSubAry == null || mSubAry.Length < 2)
				{
					continue;
				}

				string startTimeAry = mSubAry[0];
				int suffix = mSubAry[1].SafeToInt32(0);
				string[] startTimeInfo = startTimeAry.Split(':');
				if (startTimeInfo == null || startTimeInfo.Length < 2)
				{
					continue;
				}

				int startT = (Global.SafeConvertToInt32(startTimeInfo[0])) * 3600
				             + Global.SafeConvertToInt32(startTimeInfo[1]) * 60;
				int endT = startT;
				// A second part without ':' is read as a duration added to the start rather than
				// as a clock time.
				string[] endTimeInfo = mSubAry[1].Split(':');
				if (endTimeInfo == null || endTimeInfo.Length < 2)
				{
					endT = startT + mSubAry[1].SafeToInt32(0);
				}
				else
				{
					endT = (Global.SafeConvertToInt32(endTimeInfo[0])) * 3600
					       + Global.SafeConvertToInt32(endTimeInfo[1]) * 60;
				}

				inTargetList.Add(new KeyValuePair<int, int>(startT, endT));
			}
		}

		/// <summary>
		/// Builds SpecialTimeSlot and SpecialOpenTime from SpecialOpenType: 1 uses server-day
		/// numbers, 2 uses calendar date-time strings. Both fields are set to null first, so any
		/// early return leaves no special range and IsInSpecialSlot reports false.
		/// </summary>
		public void parseSpecialOpenInfo()
		{
			if (ActivityLogic.parseSpecialOpenInfo != null)
			{
				if (ActivityLogic.parseSpecialOpenInfo.ContainsKey(ID))
				{
					ActivityLogic.parseSpecialOpenInfo[ID](this);
					return;
				}
				else if (ActivityLogic.parseSpecialOpenInfo.ContainsKey(0))
				{
					ActivityLogic.parseSpecialOpenInfo[0](this);
					return;
				}
			}
			SpecialTimeSlot = null;
			SpecialOpenTime = null;

			// A negative server-day count stops parsing, as do SpecialOpenType 0 and a
			// SpecialTimeSlot string with fewer than two '|' parts.
			int openDay = Global.GetOpenServerDays();
			if (openDay < 0)
			{
				return;
			}

			if (SpecialOpenType == 0)
			{
				return;
			}

			string[] specialTimeSlotAry = SpecialTimeSlotStr.Split('|');
			if (specialTimeSlotAry == null || specialTimeSlotAry.Length < 2)
			{
				return;
			}

			switch (SpecialOpenType)
			{
				case 1:
				{
					int openDayStart = specialTimeSlotAry[0].SafeToInt32();
					int openDayEnd = specialTimeSlotAry[1].SafeToInt32();
					// A range whose last server day is already behind the current server day is
					// ignored.
					if (openDayEnd < openDay)
					{
						return;
					}

					long timeStamp = 0;
					SpecialTimeSlot = new long[2];
					// The slot runs from the first timestamp Global.GetTimeStampByServerDay gives
					// for the start day to the third one it gives for the end day; the other
					// outputs go to a scratch variable.
					Global.GetTimeStampByServerDay(openDayStart, out SpecialTimeSlot[0], out timeStamp,
						out timeStamp); //开始开服天数时间戳
					Global.GetTimeStampByServerDay(openDayEnd, out timeStamp, out timeStamp,
						out SpecialTimeSlot[1]); //结束开服天数时间戳
					// Each type-1 SpecialOpenTime entry is day,HH:MM:SS;duration, separated by
					// '|'. Malformed entries are skipped rather than ending the parse.
					string[] specialOpenTimeAry = SpecialOpenTimeStr.Split('|');
					if (specialOpenTimeAry == null || specialOpenTimeAry.Length == 0)
					{
						return;
					}

					SpecialOpenTime = new List<ActivityOpenInfo>();
					for (int i = 0; i < specialOpenTimeAry.Length; i++)
					{
						string[] openTimeInfo = specialOpenTimeAry[i].Split(';');
						if (openTimeInfo == null || openTimeInfo.Length < 2)
						{
							continue;
						}

						string[] openDayAndTime = openTimeInfo[0].Split(',');
						if (openDayAndTime == null || openDayAndTime.Length < 2)
						{
							continue;
						}

						int relateOpenDay = openDayAndTime[0].SafeToInt32();
						string[] openTimeStr = openDayAndTime[1].Split(':');
						if (openTimeStr == null || openTimeStr.Length < 3)
						{
							continue;
						}

						// For example 3,20:00:00;1800 opens 72000 seconds after the first
						// timestamp of server day 3 and closes 1800 seconds after that.
						long openTime = openTimeStr[0].SafeToInt32() * 3600 + openTimeStr[1].SafeToInt32() * 60 +
						                openTimeStr[2].SafeToInt32();
						long openSecond = 0;
						Global.GetTimeStampByServerDay(relateOpenDay, out openSecond, out timeStamp, out timeStamp);
						openSecond = openSecond + openTime;
						long closeSecond = openSecond + openTimeInfo[1].SafeToInt32();
						ActivityOpenInfo newOne = ActivityOpenInfo.QuickBuildOne(openSecond, EnterTime, closeSecond
							, this);
						SpecialOpenTime.Add(newOne);
					}

					break;
				}
				// Type 2: the slot ends and each entry start are parsed with DateTime.Parse and
				// converted to seconds; entries are datetime;duration, and a string DateTime.Parse
				// cannot read throws.
				case 2:
				{
					DateTime curTime = Global.GetCorrectDateTime();
					long curSecond = curTime.Ticks / 10000000;
					DateTime beginTime = DateTime.Parse(specialTimeSlotAry[0]);
					bool IsOver = false;
					DateTime endTime = DateTime.Parse(specialTimeSlotAry[1]);
					bool IsToday = false;
					long beginSecond = beginTime.Ticks / 10000000;
					long endSecond = endTime.Ticks / 10000000;
					// A range that ended before now leaves SpecialTimeSlot null.
					if (endSecond < curSecond)
					{
						return;
					}

					SpecialTimeSlot = new long[2];
					SpecialTimeSlot[0] = beginSecond;
					SpecialTimeSlot[1] = endSecond;
					string[] specialOpenTimeAry = SpecialOpenTimeStr.Split('|');
					if (specialOpenTimeAry == null || specialOpenTimeAry.Length == 0)
					{
						return;
					}

					SpecialOpenTime = new List<ActivityOpenInfo>();
					for (int i = 0; i < specialOpenTimeAry.Length; i++)
					{
						string[] openTimeInfo = specialOpenTimeAry[i].Split(';');
						if (openTimeInfo == null || openTimeInfo.Length < 2)
						{
							continue;
						}

						DateTime falStart = DateTime.Parse(openTimeInfo[0]);
						long openSecond = falStart.Ticks / 10000000;
						long closeSecond = openSecond + openTimeInfo[1].SafeToInt32();
						ActivityOpenInfo newOne = ActivityOpenInfo.QuickBuildOne(openSecond, EnterTime, closeSecond
							, this);
						SpecialOpenTime.Add(newOne);
					}

					break;
				}
			}
		}

		/// <summary>
		/// Parses loop strings and the special range once per reset. Returns false without setting
		/// the parsed flag while the server-day count is negative or cross-server data is invalid,
		/// so the next call tries again; after success it returns true at once.
		/// </summary>
		public bool TryParseOpenInfo()
		{
			if (ActivityLogic.TryParseOpenInfo != null)
			{
				if (ActivityLogic.TryParseOpenInfo.ContainsKey(ID))
				{
					return ActivityLogic.TryParseOpenInfo[ID](this);
				}
				else if (ActivityLogic.TryParseOpenInfo.ContainsKey(0))
				{
					return ActivityLogic.TryParseOpenInfo[0](this);
				}
			}
			if (mIsOpenInfoParsed == true)
			{
				return true;
			}

			int openDay = Global.GetOpenServerDays();
			if (openDay < 0)
			{
				Debug.Log("[dev]开服天数数据有误，未进行活动表解析");
				return false;
			}

			if (KuaFuSimpleModule.Instance.IsKuaFuDataValid() == false)
			{
				Debug.Log("[dev]跨服数据无效，未进行活动表解析");
				return false;
			}

			// The flag is set before parsing, so later calls return true at once even when parsing
			// produced empty lists.
			mIsOpenInfoParsed = true;
			Debug.Log("[dev]活动表解析成功 ID = " + ID + ", 活动名 " + ActivityName);

			parseCommonOpenInfo(ref CommonLoopList, ref TimeLoop);
			parseCommonOpenInfo(ref CommonLoopListSeasonFirstDay, ref TimeLoopSeasonFirstDay);
			parseCommonOpenInfo(ref CommonLoopListSeasonDayEarlyTime, ref TimeLoopSeasonDayEarlyTime);
			parseCommonOpenInfo(ref CommonLoopListSeasonDayLateTime, ref TimeLoopSeasonDayLateTime);
			parseCommonOpenInfo(ref CommonLoopListTruceDay, ref TimeLoopTruceDay);
			parseSpecialOpenInfo();
			return true;
		}

		/// <summary>
		/// Rebuilds SpecialOpenCheckList, CommonOpenCheckList and FinalCheckList at most once per
		/// day. Parsing must come first because it sets SpecialTimeSlot and the loop lists that
		/// filling reads, and both lists must be filled and the common one sorted before the merge.
		/// </summary>
		public void TryFillTodayOpenCheckList()
		{
			if (ActivityLogic.TryFillTodayOpenCheckList != null)
			{
				if (ActivityLogic.TryFillTodayOpenCheckList.ContainsKey(ID))
				{
					ActivityLogic.TryFillTodayOpenCheckList[ID](this);
					return;
				}
				else if (ActivityLogic.TryFillTodayOpenCheckList.ContainsKey(0))
				{
					ActivityLogic.TryFillTodayOpenCheckList[0](this);
					return;
				}
			}
			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			// Skips work until the next midnight recorded by the last successful refill; a failed
			// parse below does not move that mark, so filling is retried on every call.
			if (nowDateTimeTicks < mLastFillCheckListTime)
			{
				return;
			}

			bool parsed = TryParseOpenInfo();
			if (parsed == false)
			{
				return;
			}

			SubFillCheckListBySpecial();
			if (CommonOpenCheckList == null)
			{
				CommonOpenCheckList = new List<ActivityOpenInfo>();
			}

			CommonOpenCheckList.Clear();

			// Each call below pairs a loop list and weekday list with one season state and an
			// inclusive season-day range. None and LegionSelect use bounds wide enough to accept
			// any day; PK days 2 to 4 use the early lists and PK day 5 onward the late lists;
			// Sleep uses the truce lists.
			List<SeasonState> tList = new List<SeasonState>();
			List<int> seasonList = new List<int>();
			tList.Add(SeasonState.None);
			seasonList.Add(-9999);
			seasonList.Add(9999);
			SubFillCheckListByCommon(CommonLoopList, listWeekOpen, tList, seasonList);
			tList.Clear();
			seasonList.Clear();
			tList.Add(SeasonState.LegionSelect);
			seasonList.Add(-99999);
			seasonList.Add(99999);
			SubFillCheckListByCommon(CommonLoopListSeasonFirstDay, listWeekOpenSeasonFirstDay, tList, seasonList);
			tList.Clear();
			seasonList.Clear();
			tList.Add(SeasonState.PK);
			seasonList.Add(2);
			seasonList.Add(4);
			SubFillCheckListByCommon(CommonLoopListSeasonDayEarlyTime, listWeekOpenSeasonDayEarlyTime, tList,
				seasonList);
			tList.Clear();
			seasonList.Clear();
			tList.Add(SeasonState.PK);
			seasonList.Add(5);
			seasonList.Add(99999);
			SubFillCheckListByCommon(CommonLoopListSeasonDayLateTime, listWeekOpenSeasonDayLateTime, tList, seasonList);
			tList.Clear();
			seasonList.Clear();
			tList.Add(SeasonState.Sleep);
			seasonList.Add(-9999);
			seasonList.Add(9999);
			SubFillCheckListByCommon(CommonLoopListTruceDay, listWeekOpenTruceDay, tList, seasonList);
			// Sorting by start second lets the lookups stop scanning at the first window that
			// starts after now.
			CommonOpenCheckList.Sort((ActivityOpenInfo a, ActivityOpenInfo b) =>
			{
				if (a.mStartTimeStamp > b.mStartTimeStamp)
				{
					return 1;
				}
				else if (a.mStartTimeStamp < b.mStartTimeStamp)
				{
					return -1;
				}

				return 0;
			});
			SubMergeFinalCheckList();
			int cTimeSec = now.Hour * 60 * 60 + now.Minute * 60 + now.Second;
			// Stores the next midnight: at 15:00 cTimeSec is 54000, so the mark is now plus 86400
			// minus 54000, which is 32400 seconds ahead.
			mLastFillCheckListTime = nowDateTimeTicks + 24 * 60 * 60 - cTimeSec;
		}

		/// <summary>
		/// Copies SpecialOpenTime into a cleared SpecialOpenCheckList only while the special range
		/// has not ended; otherwise the list stays empty.
		/// </summary>
		public void SubFillCheckListBySpecial()
		{
			if (ActivityLogic.SubFillCheckListBySpecial != null)
			{
				if (ActivityLogic.SubFillCheckListBySpecial.ContainsKey(ID))
				{
					ActivityLogic.SubFillCheckListBySpecial[ID](this);
					return;
				}
				else if (ActivityLogic.SubFillCheckListBySpecial.ContainsKey(0))
				{
					ActivityLogic.SubFillCheckListBySpecial[0](this);
					return;
				}
			}
			if (SpecialOpenCheckList == null)
			{
				SpecialOpenCheckList = new List<ActivityOpenInfo>();
			}

			SpecialOpenCheckList.Clear();
			if (SpecialOpenTime == null || SpecialOpenTime.Count <= 0)
			{
				return;
			}

			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			if (SpecialTimeSlot == null || SpecialTimeSlot.Length < 2 || nowDateTimeTicks > SpecialTimeSlot[1])
			{
				return;
			}

			foreach (var iter in SpecialOpenTime)
			{
				SpecialOpenCheckList.Add(iter);
			}
		}

		/// <summary>
		/// Adds concrete windows for one season phase to CommonOpenCheckList: first today's
		/// windows, including ones that opened on earlier days and run past midnight, then windows
		/// for each of the next seven days. Each window must fall outside the special range, match
		/// the weekday list and have the required season state and season day. Nothing is added
		/// when any argument is null or the day range has fewer than two entries.
		/// </summary>
		public void SubFillCheckListByCommon(List<KeyValuePair<int, int>> inSourceTimeList, List<int> inSourceDayOpenInfo,
			List<SeasonState> inTargetSeasonStateList, List<int> inSeasonDayLimit)
		{
			if (inSourceTimeList == null || inSourceDayOpenInfo == null || inTargetSeasonStateList == null ||
			    inSeasonDayLimit == null || inSeasonDayLimit.Count < 2)
			{
				return;
			}

			DateTime now = Global.GetCorrectDateTime();
			// DayOfWeek numbers Sunday as 0; it is moved to 7 so the weekday lists use 1 to 7.
			int dayOfWeek = (int) now.DayOfWeek;
			if (dayOfWeek == (int)DayOfWeek.Sunday)
			{
				dayOfWeek = 7;
			}

			long curSeconds = now.Ticks / 10000000;
			// Today's midnight in seconds: at 15:30:00 that is now minus 55800.
			long dayZeroSec = curSeconds - now.Hour * 3600 - now.Minute * 60 - now.Second; //获取0点
			// Today's season state and season day are looked up at this converted time, not at
			// now.
			long checkTime = ConvertTimeToSeationCheckTime(now) / 10000000; //赛季转换
			DateTime checkTimeDateTime = new DateTime(checkTime * 10000000);
			// An empty loop list means open all day: one window from midnight to the next midnight
			// is added when today passes every check.
			if (inSourceTimeList == null || inSourceTimeList.Count <= 0)
			{
				SeasonState checkTimeSeasonState =
					KuaFuSimpleModule.Instance.GetSeasonStateByDateTime(checkTimeDateTime, true);
				int checkSeasonDay = KuaFuSimpleModule.Instance.GetSeasonDayByDateTime(checkTimeDateTime);
				if (inTargetSeasonStateList.Contains(checkTimeSeasonState) && (false == IsInSpecialSlot(dayZeroSec)) &&
				    (inSourceDayOpenInfo != null && inSourceDayOpenInfo.Contains(dayOfWeek)) &&
				    false == (checkSeasonDay < inSeasonDayLimit[0]) &&
				    false == (checkSeasonDay > inSeasonDayLimit[1]))
				{
					long closeTime = dayZeroSec + 24 * 60 * 60;
					ActivityOpenInfo newOne = ActivityOpenInfo.QuickBuildOne(dayZeroSec, EnterTime, closeTime
						, this);
					CommonOpenCheckList.Add(newOne);
				}
			}
			else
			{
				foreach (KeyValuePair<int, int> iter in inSourceTimeList)
				{
					int relateOpenTime = iter.Key;
					int deltaTime = iter.Value - iter.Key; //先获取持续时间
					// An end beyond 86400 means the window crosses midnight. Openings from earlier
					// days may still be running, so the loop walks back day by day.
					int cFullSec = iter.Value - 24 * 60 * 60;
					if (cFullSec > 0) //如果是昨天的时间超过了当天的24点，说明是隔天的活动
					{
						mIsOverDay = true;
						// For (82800, 90000) the duration is 7200 and checkLoopDay is 7200 / 86400
						// + 1 = 1, so j takes 0 and 1, adding today's 23:00 opening and
						// yesterday's, which closes at 01:00 today, when their weekdays match.
						int checkLoopDay = deltaTime / (24 * 60 * 60) + 1;
						for (int j = 0; j <= checkLoopDay; j++)
						{
							int realDayOfWeek = dayOfWeek - j;
							long curBeginDaySec = curSeconds - (j * 24 * 60 * 60);
							// Opening second of the copy that started j days ago; the weekday
							// above is shifted back by j and wrapped into 1 to 7.
							long orignDaySec = dayZeroSec - (j * 24 * 60 * 60) + relateOpenTime;
							if (realDayOfWeek <= 0)
							{
								realDayOfWeek = realDayOfWeek + 7;
							}

							if (IsInSpecialSlot(orignDaySec))
							{
								continue;
							}

							//检查开放天数
							SeasonState checkTimeSeasonState =
								KuaFuSimpleModule.Instance.GetSeasonStateByTicks(checkTime * 10000000, true);
							int checkSeasonDay =
								KuaFuSimpleModule.Instance.GetSeasonDayByTicks(checkTime * 10000000);
							if ((inTargetSeasonStateList.Contains(checkTimeSeasonState) &&
							     checkSeasonDay >= inSeasonDayLimit[0] &&
							     checkSeasonDay <= inSeasonDayLimit[1]) == false)
							{
								continue;
							}

							//检查星期限制
							if ((inSourceDayOpenInfo != null &&
							     inSourceDayOpenInfo.Contains(realDayOfWeek) == false))
							{
								continue;
							}

							long openTime = orignDaySec;
							long closeTime = openTime + deltaTime; //施加活动持续时间
							ActivityOpenInfo newOne = ActivityOpenInfo.QuickBuildOne(openTime, EnterTime,
								closeTime, this);
							CommonOpenCheckList.Add(newOne);
						}
					}
					else
					{
						// A window within one day opens at today's midnight plus its start offset
						// and keeps its configured duration.
						long openTime = dayZeroSec + relateOpenTime;
						if (IsInSpecialSlot(openTime))
						{
							continue;
						}

						//检查开放天数
						SeasonState checkTimeSeasonState =
							KuaFuSimpleModule.Instance.GetSeasonStateByDateTime(checkTimeDateTime, true);
						int checkSeasonDay = KuaFuSimpleModule.Instance.GetSeasonDayByDateTime(checkTimeDateTime);
						if ((inTargetSeasonStateList.Contains(checkTimeSeasonState) &&
						     checkSeasonDay >= inSeasonDayLimit[0] &&
						     checkSeasonDay <= inSeasonDayLimit[1]) == false)
						{
							continue;
						}

						//检查星期限制
						if ((inSourceDayOpenInfo != null && inSourceDayOpenInfo.Contains(dayOfWeek) == false))
						{
							continue;
						}

						openTime = dayZeroSec + relateOpenTime;
						long closeTime = openTime + deltaTime; //施加活动持续时间
						ActivityOpenInfo newOne =
							ActivityOpenInfo.QuickBuildOne(openTime, EnterTime, closeTime, this);
						CommonOpenCheckList.Add(newOne);
					}
				}
			}

			// Extends the list over the next seven days, so GetNextOpenInfo can find an opening up
			// to a week ahead. Each day's weekday wraps past 7, and its season state and season
			// day are looked up at the converted check time plus i days.
			for (int i = 1; i <= 7; i++) //加今天周几 + 时间范围 = 本周期内各天基于时间范围内的类型
			{
				int realDayOfWeek = dayOfWeek + i;
				if (realDayOfWeek > 7)
				{
					realDayOfWeek = realDayOfWeek - 7;
				}

				if (inSourceDayOpenInfo != null && inSourceDayOpenInfo.Contains(realDayOfWeek) == false)
				{
					continue;
				}

				//检查开放天数
				long calculateDaySecond = checkTime + i * 24 * 60 * 60;
				SeasonState calculateDaySeasonState =
					KuaFuSimpleModule.Instance.GetSeasonStateByTicks(calculateDaySecond * 10000000, true);
				int calculateDayCurSeasonDay =
					KuaFuSimpleModule.Instance.GetSeasonDayByTicks(calculateDaySecond * 10000000);
				int calculateDayCurSeasonStateInt = (int) calculateDaySeasonState;
				if ((inTargetSeasonStateList.Contains(calculateDaySeasonState) &&
				     calculateDayCurSeasonDay >= inSeasonDayLimit[0] &&
				     calculateDayCurSeasonDay <= inSeasonDayLimit[1]) == false)
				{
					continue;
				}

				if (inSourceTimeList == null || inSourceTimeList.Count <= 0)
				{
					long dayStartSec = dayZeroSec + i * 24 * 60 * 60;
					if (IsInSpecialSlot(dayStartSec))
					{
						continue;
					}

					long closeTime = dayStartSec + 24 * 60 * 60;
					ActivityOpenInfo newOne =
						ActivityOpenInfo.QuickBuildOne(dayStartSec, EnterTime, closeTime, this);
					CommonOpenCheckList.Add(newOne);
				}
				else
				{
					foreach (KeyValuePair<int, int> iter in inSourceTimeList)
					{
						// Future days use the raw start and end offsets from that day's midnight;
						// an end above 86400 simply lands on the following day.
						long relateOpenTime = dayZeroSec + i * 24 * 60 * 60 + iter.Key;
						long relateCloseTime = dayZeroSec + i * 24 * 60 * 60 + iter.Value;
						if (IsInSpecialSlot(relateOpenTime))
						{
							continue;
						}

						ActivityOpenInfo newOne = ActivityOpenInfo.QuickBuildOne(relateOpenTime, EnterTime,
							relateCloseTime, this);
						CommonOpenCheckList.Add(newOne);
					}
				}
			}
		}

		/// <summary>
		/// Builds FinalCheckList from special windows that have not ended and common windows whose
		/// start falls outside the special range, then sorts it by start second.
		/// </summary>
		public void SubMergeFinalCheckList()
		{
			if (ActivityLogic.SubMergeFinalCheckList != null)
			{
				if (ActivityLogic.SubMergeFinalCheckList.ContainsKey(ID))
				{
					ActivityLogic.SubMergeFinalCheckList[ID](this);
					return;
				}
				else if (ActivityLogic.SubMergeFinalCheckList.ContainsKey(0))
				{
					ActivityLogic.SubMergeFinalCheckList[0](this);
					return;
				}
			}
			if (FinalCheckList == null)
			{
				FinalCheckList = new List<ActivityOpenInfo>();
			}
			else
			{
				FinalCheckList.Clear();
			}

			DateTime now = Global.GetCorrectDateTime();
			long curSeconds = now.Ticks / 10000000;
			for (int i = 0; i < SpecialOpenCheckList.Count; i++)
			{
				ActivityOpenInfo iter = SpecialOpenCheckList[i];
				if (iter == null || iter.mEndTimeStamp < curSeconds)
				{
					continue;
				}

				FinalCheckList.Add(iter);
			}

			for (int i = 0; i < CommonOpenCheckList.Count; i++)
			{
				ActivityOpenInfo iter = CommonOpenCheckList[i];
				if (iter == null)
				{
					continue;
				}

				if (IsInSpecialSlot(iter.mStartTimeStamp))
				{
					continue;
				}

				FinalCheckList.Add(iter);
			}

			FinalCheckList.Sort((ActivityOpenInfo a, ActivityOpenInfo b) =>
			{
				if (a.mStartTimeStamp > b.mStartTimeStamp)
				{
					return 1;
				}
				else if (a.mStartTimeStamp < b.mStartTimeStamp)
				{
					return -1;
				}

				return 0;
			});
		}

		/// <summary>
		/// Inclusive test against SpecialTimeSlot in seconds. Returns false when cross-server data
		/// is invalid or no range was parsed, so special windows are ignored in those cases.
		/// </summary>
		public bool IsInSpecialSlot(long inCheckTimeStamp)
		{
			if (KuaFuSimpleModule.Instance.IsKuaFuDataValid() == false)
			{
				return false;
			}

			if (SpecialTimeSlot == null || SpecialTimeSlot.Length < 2)
			{
				return false;
			}

			return ((SpecialTimeSlot[0] <= inCheckTimeStamp) & (inCheckTimeStamp <= SpecialTimeSlot[1]));
		}

		/// <summary>
		/// Returns the parsed loop list for the season state at the given ticks, or at now when the
		/// argument is 0, after refreshing the check lists. PK always maps to the late-day list
		/// here. Null when cross-server data is invalid or the state is none of the four handled.
		/// </summary>
		public List<KeyValuePair<int, int>> GetTimeLooopList(long inCheckTime = 0)
		{
			if (KuaFuSimpleModule.Instance.IsKuaFuDataValid() == false)
			{
				return null;
			}

			TryFillTodayOpenCheckList();
			if (inCheckTime == 0)
			{
				inCheckTime = Global.GetCorrectDateTime().Ticks;
			}

			SeasonState curSeasonState = KuaFuSimpleModule.Instance.GetSeasonStateByTicks(inCheckTime, true);
			switch (curSeasonState)
			{
				case SeasonState.None:
				{
					return CommonLoopList;
				}
				case SeasonState.LegionSelect:
				{
					return CommonLoopListSeasonFirstDay;
				}
				case SeasonState.PK:
				{
					return CommonLoopListSeasonDayLateTime;
				}
				case SeasonState.Sleep:
				{
					return CommonLoopListTruceDay;
				}
			}

			return null;
		}


		/// <summary>
		/// Same choice as GetTimeLooopList for the weekday lists, without refreshing the check
		/// lists; within PK a season day of 4 or less picks the early list and later days the late
		/// list.
		/// </summary>
		public List<int> GetDayOpenList(long inCheckTime = 0)
		{
			if (KuaFuSimpleModule.Instance.IsKuaFuDataValid() == false)
			{
				return null;
			}

			if (inCheckTime == 0)
			{
				inCheckTime = Global.GetCorrectDateTime().Ticks;
			}

			SeasonState curSeasonState = KuaFuSimpleModule.Instance.GetSeasonStateByTicks(inCheckTime, true);
			switch (curSeasonState)
			{
				case SeasonState.None:
				{
					return listWeekOpen;
				}
				case SeasonState.LegionSelect:
				{
					return listWeekOpenSeasonFirstDay;
				}
				case SeasonState.PK:
				{
					int seasonDay = KuaFuSimpleModule.Instance.GetSeasonDayByTicks(inCheckTime);
					if (seasonDay <= 4)
					{
						return listWeekOpenSeasonDayEarlyTime;
					}
					else
					{
						return listWeekOpenSeasonDayLateTime;
					}
				}
				case SeasonState.Sleep:
				{
					return listWeekOpenTruceDay;
				}
			}

			return null;
		}


		/// <summary>
		/// Chooses the special list while now is inside the special range and the common list
		/// otherwise; the returned list is the live field, not a copy.
		/// </summary>
		public List<ActivityOpenInfo> GetOpenCheckList()
		{
			TryFillTodayOpenCheckList();
			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			if (IsInSpecialSlot(nowDateTimeTicks))
			{
				return SpecialOpenCheckList;
			}
			else
			{
				return CommonOpenCheckList;
			}
		}

		/// <summary>
		/// Formats each loop entry as HH:MM-HH:MM from its seconds. Hours are not wrapped, so
		/// (82800, 90000) becomes 23:00-25:00. Null when GetTimeLooopList returns null.
		/// </summary>
		public string[] GetTimeLoopStrAry()
		{
			List<KeyValuePair<int, int>> sourceAry = GetTimeLooopList();
			if (sourceAry == null)
			{
				return null;
			}

			string[] resultAry = new string[sourceAry.Count];
			int iAry = 0;
			var iter = sourceAry.GetEnumerator();
			while (iter.MoveNext())
			{
				if (iAry >= sourceAry.Count)
				{
					break;
				}

				string openTimeStr = Global.FormatStr("00", iter.Current.Key / 3600) + ":" +
				                     Global.FormatStr("00", (iter.Current.Key % 3600) / 60);
				string closeTimeStr = Global.FormatStr("00", iter.Current.Value / 3600) + ":" +
				                      Global.FormatStr("00", (iter.Current.Value % 3600) / 60);
				resultAry[iAry] = openTimeStr + "-" + closeTimeStr;
				iAry++;
			}

			return resultAry;
		}

		/// <summary>
		/// 返回的提示文本 第一段是优先显示的倒计时文本 第二段是今日开放时间
		/// </summary>
		/// <param name="isInDouble">是否开启时间中</param>
		/// <param name="showTime">显示的时间 单位：秒</param>
		/// <param name="thisDoubleTimeTotalLen">本次活动时间长度 开启时间中则为开启的时间 未开启则为 四舍五入到分的剩余时间 单位：秒</param>
		public string GetShuiJingtDoubleTime(out bool isInDouble, out int showTime, out int thisDoubleTimeTotalLen)
		{
			// Outside a window showTime is the seconds until the next opening, -1 when none is
			// found; inside one it is the seconds left to enter. Values above 3600 use
			// FormatSecs3, others FormatSecs5.
			isInDouble = false;
			showTime = 0;
			thisDoubleTimeTotalLen = 0;
			var tInfo = GetCurOpenInfo();
			if (tInfo == null)
			{
				isInDouble = false;
				showTime = GetToNextOpenSecond();
				thisDoubleTimeTotalLen = 0;
			}
			else
			{
				isInDouble = true;
				showTime = GetEnterRemainTime();
				thisDoubleTimeTotalLen = (int) (tInfo.mEndTimeStamp - tInfo.mStartTimeStamp);
			}

			if (showTime > 3600)
			{
				return UIHelper.FormatSecs3(showTime);
			}

			return UIHelper.FormatSecs5(showTime);
		}

		/// <summary>
		/// Refills the shared static listBottomShowTimerActivity with opened activities in category
		/// 7 and returns it. GetAllActivityList and GetCanShowBottomTimerAllActivityList clear and
		/// refill the same list, so a list returned earlier changes under its holder on the next
		/// call of any of them. Null when nothing is opened.
		/// </summary>
		public static List<ActivityVO> GetCanShowActivityList()
		{
			Dictionary<int, ActivityVO> activitys =
				EraHotfixGameInterface.GetOpenedAllActivityListByOptimization();
			if (activitys == null || activitys.Count <= 0)
			{
				return null;
			}

			listBottomShowTimerActivity.Clear();
			var iter = activitys.GetEnumerator();
			while (iter.MoveNext())
			{
				ActivityVO temp = iter.Current.Value;
				if (temp == null)
				{
					continue;
				}

				if (!temp.ActivityCategoryList.Contains(7))
					continue;
				listBottomShowTimerActivity.Add(temp);
			}

			return listBottomShowTimerActivity;
		}

		/// <summary>
		/// Checks in order: conditions met, not an all-day daily activity, open according to
		/// EraHotfixGameInterface, a remaining count above zero for IDs 3 and 6, and finally inside
		/// an enter window.
		/// </summary>
		public bool GetIsCanShowBottomTimer()
		{
			if (IsConditionReached() == false)
			{
				return false;
			}

			if (IsDailyActivity() == true)
			{
				if (IsAllDayOpen() == true)
				{
					//水晶幻境 水晶通道 一直开启 不显示倒计时
					return false;
				}
			}


			if (EraHotfixGameInterface.ActivityIsOpen(ID) == false)
			{
				return false;
			}

			if (ID == 3)
			{
				int mTimeLimitLeaveCount = Global.GetFuBenResAwardNum(EMoActivityTipsHotfixGameInterface
					.GetFuBenTimesID());
				if (mTimeLimitLeaveCount <= 0)
				{
					return false;
				}
			}

			if (ID == 6)
			{
				int timesLeft = Global.GetFuBenResAwardNum(XSActivityTipsHotfixGameInterface.GetXueSeTimesID());
				if (timesLeft <= 0)
				{
					return false;
				}
			}

			return IsInEnterTime();
		}

		/// <summary>
		/// Same shared list as GetCanShowActivityList, holding every non-null opened activity.
		/// </summary>
		public static List<ActivityVO> GetAllActivityList()
		{
			Dictionary<int, ActivityVO> activitys =
				EraHotfixGameInterface.GetOpenedAllActivityListByOptimization();
			if (activitys == null || activitys.Count <= 0)
			{
				return null;
			}

			listBottomShowTimerActivity.Clear();
			var iter = activitys.GetEnumerator();
			while (iter.MoveNext())
			{
				ActivityVO temp = iter.Current.Value;
				if (temp == null)
				{
					continue;
				}

				listBottomShowTimerActivity.Add(temp);
			}

			return listBottomShowTimerActivity;
		}

		/// <summary>
		/// Same shared list, keeping only activities for which GetIsCanShowBottomTimer is true.
		/// </summary>
		public static List<ActivityVO> GetCanShowBottomTimerAllActivityList()
		{
			Dictionary<int, ActivityVO> activitys =
				EraHotfixGameInterface.GetOpenedAllActivityListByOptimization();
			if (activitys == null || activitys.Count <= 0)
			{
				return null;
			}

			listBottomShowTimerActivity.Clear();
			var iter = activitys.GetEnumerator();
			while (iter.MoveNext())
			{
				ActivityVO temp = iter.Current.Value;
				if (temp == null)
				{
					continue;
				}

				if (temp.GetIsCanShowBottomTimer() == false)
				{
					continue;
				}

				listBottomShowTimerActivity.Add(temp);
			}

			return listBottomShowTimerActivity;
		}

		public static void ClearListBottomShowTimerActivity()
		{
			listBottomShowTimerActivity.Clear();
		}

		/// <summary>
		/// Hour offset used by ConvertTimeToSeationCheckTime when no hook is set; being static, a
		/// change applies to every activity.
		/// </summary>
		public static int SeasonCheckTimeHour = 8; // 转时间戳的计算赛季时间，以参考该内置时间内作为本日零点计算赛季趋势

		public bool IsTimingActivity()
		{
			return activityTpye == (int) ActivityType.Timing;
		}

		public bool IsDailyActivity()
		{
			return activityTpye == (int) ActivityType.Daily;
		}

		public static List<ActivityVO> listBottomShowTimerActivity = new List<ActivityVO>();

		public bool IsShowActivityTips()
		{
			return string.IsNullOrEmpty(Logo) == false;
		}

		public bool IsShowTrainingUI()
		{
			return IsDirectOpenWindow == 1;
		}

		/// <summary>
		/// Checks conditions, optionally showing the hint, then whether now is inside a window
		/// before its end; ActivityIsReady instead uses the end of the enter period.
		/// </summary>
		public bool ActivityIsOpen(bool isHintNoOpenText = true)
		{
			if (IsConditionReached(isHintNoOpenText) == false)
			{
				return false;
			}

			return IsInActivityTime();
		}

		public bool ActivityIsReady()
		{
			if (IsConditionReached() == false)
			{
				return false;
			}

			return IsInEnterTime();
		}
		
		/// <summary>
		/// True when any quick-open task ID resolves to task data; RunEnterLogic then opens
		/// NpcOpenViewID directly.
		/// </summary>
		public bool CurrentIsHaveSkipFindNpcMainTask()
		{
			if (QuickOpenTasks != null && QuickOpenTasks.Length > 0)
			{
				for (int i = 0; i < QuickOpenTasks.Length; ++i)
				{
					TaskData tData = LeaderTaskDataHelper.GetTaskDataByID(QuickOpenTasks[i], false);
					if (tData != null)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Sends the player into the activity. Order: the ZQQiangDao guild hint, which runs even
		/// when a hook handles the rest; the ActivityLogic hook; the CheckInZMCD cooldown; the
		/// quick-open task shortcut; then per-ID handling, with EnterType deciding for IDs not
		/// listed.
		/// </summary>
		public void RunEnterLogic()
		{
			if (ID == (int) ActivityId.ZQQiangDao)
			{
				if (Global.IsHavingBangHui() == false)
				{
					Super.HintMainText("ChatTips1");
				}
			}

            //挂接运营外部处理 具体决定了逻辑是干嘛
            if (ActivityLogic.RunEnterLogic != null)
			{
				if (ActivityLogic.RunEnterLogic.ContainsKey(ID))
				{
					ActivityLogic.RunEnterLogic[ID](this);
					return;
				}
				else if (ActivityLogic.RunEnterLogic.ContainsKey(0))
				{
					ActivityLogic.RunEnterLogic[0](this);
					return;
				}
			}

            // A true result means a hint was shown, and entry stops here.
            if (CheckInZMCD((ActivityId) ID))
            {
                return;
            }

			// Guide arrows are cleared before any route or window is opened.
			GuideArrawManager.Instance.ClearAllGuide();
			if (CurrentIsHaveSkipFindNpcMainTask() ||
			    (ID == (int) ActivityId.KaLiMaShenMiao && KaLiMaModule.Instance.IsHaveKaLiMaYinDaoTask()))
			{
				//判断是寻路到NPC还是自动打开界面
				Global.ShowUI(NpcOpenViewID);
				return;
			}

			switch (ID)
			{
				// Entry is refused with a hint while matching or while already on the
				// ShuiJingHuanJing map.
				case (int) ActivityId.WaterCrystal: //水晶幻境需要判断是否在准备时间
				{
					if (TaiLaShiLianModule.Instance.IsMatching)
					{
						Super.HintMainText("InoperableTips1");
						return;
					}

					if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing)
					{
						Super.HintMainText(Global.GetLang("STR_102258"));
						return;
					}

					// When times are not enough, a confirm box still opens the EnterPara window on
					// confirm; when enough, the window opens directly and the RiLi window closes.
					if (SJHJHotfixGameInterface.GetIsTimesEnough() == false)
					{
						MessageBoxView.ShowMessageBox(Global.GetLang("Shuijing_TimeMes"),
							Global.GetLang("STR_101243"),
							(messageBoxView) => { messageBoxView.CloseWindow(); }, Global.GetLang("STR_101244"),
							(messageBoxView) =>
							{
								messageBoxView.CloseWindow();
								Global.ShowUI(EnterPara.SafeToInt32());
							},
							true);
					}
					else
					{
						Global.ShowUI(EnterPara.SafeToInt32());
                        UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
                    }

					break;
				}
				case (int) ActivityId.YunYingHuoDongJieRiYouHui: //折扣 签到 充值 商店
				case (int) ActivityId.YunYingHuoDongFenQiChongZhi:
				case (int) ActivityId.YunYingHuoDongTeHuiShangDian:
				{
					YunYingActivityHotfixGameInterface.OpenYunYingActivityView(Global.SafeConvertToInt32(EnterPara));
					break;
				}
				case (int) ActivityId.KuaFuBiWu:
				{
					Global.ChangeToKuaFuServerBirthMap();
					break;
				}
				case (int) ActivityId.JingJiChang:
				{
					if (ArenaMainModule.IsOpenArena())
					{
						UIViewManager.Instance.OpenWindow(UIViewID.ArenaMain);
                        UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
                    }

					break;
				}
				// While matching, the fight is entered from the TotalServiceVO row named by the
				// SGDJ_SpecialOpen parameter; otherwise the player walks to the NPC and the RiLi
				// window closes.
				case (int) ActivityId.SGDJ_AIDA:
				case (int) ActivityId.SGDJ_KINGS:
				{
					if (TaiLaShiLianModule.Instance.IsMatching)
					{
						TotalServiceVO totalInfo =
							TotalServiceVO.GetVoByActivityId(UnifiedConfig.SpecialPara.GetIntData("SGDJ_SpecialOpen"));
						if (totalInfo != null)
						{
							TeamHotfixGameInterface.InFightFromNpcServer(Global.SafeConvertToInt32(totalInfo.Para1),
								Global.SafeConvertToInt32(totalInfo.Para2), Global.SafeConvertToInt32(totalInfo.Para3));
						}
					}
					else
					{
						AutoFindRoadToNpc();
                        UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
                    }

					break;
				}
				case (int) ActivityId.XuanLing:
				{
					ChatModule.Instance.SaveOldENUM_ChatChannel = ENUM_ChatChannel.Faction;
					UIViewManager.Instance.OpenWindow(UIViewID.ChatPanal);
					UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
					break;
				}
				case (int) ActivityId.TianShenLvLi: //天神与星座
				case (int) ActivityId.TianHuoZhuXing:
				{
					ConstellationHotfixGameInterface.OpenConstellationListUI(ID);
					break;
				}
				case (int) ActivityId.LuoLanChengZhan:
				{
					LuoLanChengZhanGameInterface.OpenMainUI();
					break;
				}
				case (int) ActivityId.ZQCityWarNew:
				{
					if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
						Super.HintMainText(Global.GetLang("ActivityScheduleTips"));
					else
					{
						ZMKaoHuoInterface.ShowConfirmView();
					}
					break;
				}
				case (int) ActivityId.ZQShouCheng:
				{
					if (ZhanMengHotfixGameInterface.IsAuctionTime() || ZhanMengHotfixGameInterface.IsActivityTime())
					{
						ZhanMengHotfixGameInterface.OpenQSSMain();
					}
					else
						Super.HintMainText(Global.GetLang("QSS_Text3"));
					break;
				}
				case (int) ActivityId.ZQQiangDao:
				{
					if (Global.IsHavingBangHui() == false)
					{
						Super.HintMainText("QSS_OpenJoinedZM");
					}
					else
					{
						if (MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.ZhanMengLingDi)
						{
							ZhanMengHotfixGameInterface.EnterZhanMengLingDi();
						}
					}

					break;
				}
				case (int) ActivityId.WorldBoss2:
				{
					Global.ShowUI(EnterPara.SafeToInt32());
					break;
				}
				// Without a valid point the method logs and returns. On a cross-server map it
				// changes server map; otherwise it closes three UI layers and walks to the point
				// with the kill-monster action.
				case (int) ActivityId.GuaiWuJiHui:
				{
					int tujianLieMoMapID = LieMoGameInterface.GetTuJianLieMoMapID();
					Point targetPoint = LieMoGameInterface.GetRandomGuanJiPoint();
					if (targetPoint == Point.zero)
					{
						Debug.LogError("MUIII-26227 推荐地图没有精英点");
						return;
					}

					if (Global.IsKuaFuMap())
					{
						Global.ChangeToKuaFuServerMap(tujianLieMoMapID, true, targetPoint,
							ExtActionTypes.EXTACTION_KILLMONSTER);
					}
					else
					{
						UIViewManager.Instance.CloseLayer(LayerTypeEnum.UISystem);
						UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
						UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
						GameInstance.Game.GameScene.AutoFindRoad(
							tujianLieMoMapID, //mapid
							targetPoint, //目标点
							null,
							ExtActionTypes.EXTACTION_KILLMONSTER); //附加行为
                    }

					break;
				}
				// On a cross-server map RunKuafuLogic asks for confirmation first; otherwise the
				// player walks to the NPC.
				case (int) ActivityId.ZhanMengShiLian:
				case (int) ActivityId.DiGuoXunLuo:
				case (int) ActivityId.DiGuoJiaoGuan:
				case (int) ActivityId.YongZhe_ZhanChang:
				{
					//需要判断是否是跨服地图
					if (Global.IsKuaFuMap() == true)
					{
						RunKuafuLogic();
						break;
					}

					AutoFindRoadToNpc();
                    UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
                    break;
				}
				case (int) ActivityId.LieMoTaLu:
				{
					LieMoGameInterface.LIEMO_SWEITCH(true);
					Global.ShowUI(EnterPara.SafeToInt32());
					break;
				}
                case (int)ActivityId.MingXiangXiuLian:
                    {
                        if(SystemOpen.IsGongNengOpend(this.systemOpenID))
                        {
                            //选中场景里的冥想树。
                            MingXiangGameInterface.CMD_SPR_FINDMEDITATE_Request();
                        }
                        break;
                    }
                case (int)ActivityId.TianChongLin:
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.HeChengView, true, 0, (int)SystemOpenID.GetHelpComposeID);
                        break;
                    }
                // Looks up the NPC for the current map, with GetGoToNpcID's map 20 fallback, and
                // when that yields zero or less tries the entry for map 990. Walking starts only
                // when the NPC row exists, but the RiLi window closes either way.
                case (int)ActivityId.Rare_BOSS:
                    {
                        int tempNpcID = GetGoToNpcID(Global.Data.roleData.MapCode);
                        if (tempNpcID <= 0)
                        {
                            MapToNpcDict.TryGetValue(990, out tempNpcID);
                        }

                        NPCInfoVO tempNpcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(tempNpcID);
                        if (tempNpcInfo != null)
                        {
                            Super.AutoFindRoad(tempNpcInfo.MapCode, 3, tempNpcID);
                        }

                        UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
                        break;
                    }
                // The URL comes from the SDK_Privileges_URL_208 parameter, also shown as a tip in
                // the editor. Opening the page also reports the activation as finished for this
                // ID.
                case (int)ActivityId.SDKPrivileges:
                    {
                        string url = UnifiedConfig.SpecialPara.GetStringData(string.Format("SDK_Privileges_URL_{0}", 208));
                        if (Application.isEditor)
                        {
                            Super.ShowTextTipMessage(url);
                        }

                        SDKInterface.Instance.OpenWebView(url, 1, false, true, "", false);
                        ActivityPointAwardModule.Instance.RequestCMD_SPR_ACTIVATION_FINISH_ACT((int)ActivityId.SDKPrivileges);
                        break;
                    }

				// EnterType 1 opens the UI whose ID is EnterPara, 2 walks to the NPC for the
				// current map, and any other value opens the ActivityTip window with this
				// activity.
				default:
				{
					//入口类型:1  打开界面  2 寻路到npc  >=3 活动表入口界面
					switch (EnterType)
					{
						case 1: //打开界面 EnterPara为UIViewID
						{
							Global.ShowUI(EnterPara.SafeToInt32());
							break;
						}
						case 2: //寻路到指定Npc EnterPara为npcID
						{
							AutoFindRoadToNpc();
                            UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
							break;
						}
						default: //打开活动表的界面
						{
							UIViewManager.Instance.OpenWindow(UIViewID.ActivityTip, true, this);
							break;
						}
					}
				}
					break;
			}
		}

		/// <summary>
		/// After the hook and the cooldown check, asks for confirmation; on confirm it passes this
		/// ID to HotfixGlobal.SetKuafuData_AfterTravelDoActID, routes to map 20 with the
		/// do-activity action, closes the box and the RiLi window, and closes the EnterPara window
		/// when EnterType is 1.
		/// </summary>
		public void RunKuafuLogic()
		{
			if (ActivityLogic.RunKuafuLogic != null)
			{
				if (ActivityLogic.RunKuafuLogic.ContainsKey(ID))
				{
					ActivityLogic.RunKuafuLogic[ID](this);
					return;
				}
				else if (ActivityLogic.RunKuafuLogic.ContainsKey(0))
				{
					ActivityLogic.RunKuafuLogic[0](this);
					return;
				}
			}
			if (CheckInZMCD((ActivityId) ID))
			{
				return;
			}

			string hintText = string.Format(Global.GetLang("ActivityJoin_InZQ"), ActivityName);
			MessageBoxView.ShowMessageBox(hintText, Global.GetLang("STR_101243"),
				(messageBoxView) => { messageBoxView.CloseWindow(); }, Global.GetLang("STR_101244"),
				(messageBoxView) =>
				{
					Point tmpPoint = new Point();
					Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "SetKuafuData_AfterTravelDoActID", ID);
					GameInstance.Game.GameScene.AutoFindRoad(20, tmpPoint, null, ExtActionTypes.EXTACTION_DO_ACTIVITY, 0, true);
					messageBoxView.CloseWindow();
                    UIViewManager.Instance.CloseWindowBySystemId((int)SystemOpenID.RiLi);
                    if (EnterType == 1)
					{
						UIViewManager.Instance.CloseWindow(EnterPara.SafeToInt32());
					}
				},
				true);
		}

		/// <summary>
		/// Returns the NPC for the given map, otherwise the map 20 entry, otherwise 0.
		/// </summary>
		public int GetGoToNpcID(int mapCode)
		{
			int npcID = 0;
			if (MapToNpcDict.TryGetValue(mapCode, out npcID))
			{
				return npcID;
			}
			else
			{
				MapToNpcDict.TryGetValue(20, out npcID);
				return npcID;
			}
		}

		/// <summary>
		/// Acts only for EnterType 2 and then returns true even when the NPC row is missing.
		/// EscortActivity uses its own route. isRunClickNpcLogic is cleared first and set again
		/// only for DiGuoJiaoGuan before walking.
		/// </summary>
		public bool AutoFindRoadToNpc()
		{
			if (EnterType == 2)
			{
				//EnterType==2,是固定的寻路到哪个 NPC
				if (ID == (int) ActivityId.EscortActivity)
				{
					EscortInterface.GoToNpc();
					return true;
				}

				GameInstance.LocalData.isRunClickNpcLogic = false;
				//跳转到玩家当前地图的npc上
				int tempNpcID = GetGoToNpcID(Global.Data.roleData.MapCode);
				NPCInfoVO tempNpcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(tempNpcID);
				if (tempNpcInfo != null)
				{
					if (ID == (int) ActivityId.DiGuoJiaoGuan)
					{
						GameInstance.LocalData.isRunClickNpcLogic = true;
					}

					Super.AutoFindRoad(tempNpcInfo.MapCode, 3, tempNpcID);
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// False when EnterType is not 2, or when the NPC is on the player's current map and the
		/// leader already stands within its TalkDis; true in every other case, including a missing
		/// NPC row.
		/// </summary>
		public bool IsNeedFindRoadToNpc()
		{
			if (EnterType != 2)
			{
				return false;
			}

			int tempNpcID = GetGoToNpcID(Global.Data.roleData.MapCode);
			NPCInfoVO tempNpcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(tempNpcID);
			if (tempNpcInfo != null && tempNpcInfo.MapCode == Global.Data.roleData.MapCode)
			{
				Point point = ConfigMap.GetNPCPointByID(tempNpcInfo.MapCode, tempNpcID);
				int dis = (int) MovingUtils.GetTwoPointDistance(GameInstance.Game.GameScene.Leader.Coordinate, point);
				if (dis <= tempNpcInfo.TalkDis)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Walks NeedGoodList in order. Without isCheckCoin the first item below its count returns
		/// false with needGoodID set to it. With isCheckCoin a short item fails only if money of
		/// NeedCoinType is also below NeedCionCount. An empty list, or passing every item, returns
		/// true with needGoodID 0.
		/// </summary>
		public bool GetNeedGoodsEnough(out int needGoodID, bool isCheckCoin = false)
		{
			for (int i = 0; i < NeedGoodList.Count; i++)
			{
				needGoodID = NeedGoodList[i].ID;
				if (GoodsManager.GetTotalGoodsCountByID(NeedGoodList[i].ID) < NeedGoodList[i].Count)
				{
					if (isCheckCoin)
					{
						if (Global.GetMoneyByType(NeedCoinType) < NeedCionCount)
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
			}

			needGoodID = 0;
			return true;
		}

		/// <summary>
		/// Shows the needed item names joined by commas. On confirm it checks again: the first
		/// short item gets a hint and its source view, and only when all are present does
		/// SuccessAction run after the box closes.
		/// </summary>
		public void GetNeedGoodsEnoughTips(System.Action SuccessAction = null)
		{
			string goodsName = "";
			for (int i = 0; i < NeedGoodList.Count; i++)
			{
				goodsName += ((i == 0) ? "" : ",") +
				             (FlatBufferVO<GoodVO>.Instance.GetData(NeedGoodList[i].ID).Title_Language);
			}

			MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("STR_101245"), goodsName),
				Global.GetLang("STR_101243"),
				(messageBoxView) => { messageBoxView.CloseWindow(); }, Global.GetLang("STR_101244"),
				(messageBoxView) =>
				{
					for (int i = 0; i < NeedGoodList.Count; i++)
					{
						if (GoodsManager.GetTotalGoodsCountByID(NeedGoodList[i].ID) < NeedGoodList[i].Count)
						{
							Super.HintMainText("Demondgoaltips8");
							Global.ShowGoodsWayView(NeedGoodList[i].ID);
							messageBoxView.CloseWindow();
							return;
						}
					}

					messageBoxView.CloseWindow();
					if (SuccessAction != null)
					{
						SuccessAction();
					}
				},
				true);
		}

		public static ActivityVO GeActivityVOById(int id)
		{
			return ConfigVO<ActivityVO>.Instance.GetData(id);
		}

		// 拍卖活动信息
		public static List<ActivityVO> GetPaiMaiHangHuoDong()
		{
			// Collects every configured activity with auction above zero, sorted ascending by that
			// value.
			List<ActivityVO> list = new List<ActivityVO>();
			Dictionary<int, ActivityVO> data = ConfigVO<ActivityVO>.Instance.GetData();
			var iter = data.GetEnumerator();
			while (iter.MoveNext())
			{
				ActivityVO value = iter.Current.Value;
				if (value.auction > 0)
				{
					list.Add(value);
				}
			}

			if (list != null)
			{
				list.Sort(delegate(ActivityVO a, ActivityVO b) { return a.auction.CompareTo(b.auction); });
			}

			return list;
		}

		/// <summary>
		/// Takes seconds, multiplies them back to ticks and delegates.
		/// </summary>
		public bool IsThisDayCanPlay(long inCheckTimeStamp)
		{
			DateTime inCheckTime = new DateTime(inCheckTimeStamp * 10000000);
			return IsThisDayCanPlay(inCheckTime);
		}

		/// <summary>
		/// Says whether the activity plays on the day of the given time. Inside the special range,
		/// any special window whose day span covers that day counts. For windows that cross
		/// midnight, a window counts if it has not ended at that time and opens on that day or
		/// earlier. Otherwise the season weekday list decides, and a null list means any day.
		/// </summary>
		public bool IsThisDayCanPlay(DateTime inCheckTime)
		{
			if (ActivityLogic.IsThisDayCanPlay != null)
			{
				if (ActivityLogic.IsThisDayCanPlay.ContainsKey(ID))
				{
					return ActivityLogic.IsThisDayCanPlay[ID](this, inCheckTime);
				}
				else if (ActivityLogic.IsThisDayCanPlay.ContainsKey(0))
				{
					return ActivityLogic.IsThisDayCanPlay[0](this, inCheckTime);
				}
			}
			// Refreshes the check lists first so the special range, special list, mIsOverDay and
			// common list read below are current.
			TryFillTodayOpenCheckList();

			int dayOfWeek = (int) inCheckTime.DayOfWeek;
			if (dayOfWeek == (int)DayOfWeek.Sunday)
			{
				dayOfWeek = 7;
			}

			long checkTimeStamp = inCheckTime.Ticks / 10000000;
			if (IsInSpecialSlot(checkTimeStamp))
			{
				if (SpecialOpenCheckList == null || SpecialOpenCheckList.Count <= 0)
				{
					return false;
				}

				long cSecond = checkTimeStamp;
				var iter = SpecialOpenCheckList.GetEnumerator();
				while (iter.MoveNext())
				{
					// Days are counted as whole 86400-second blocks, so a window from day D to day
					// D+1 matches a check on either day.
					int curDay = (int) (checkTimeStamp / 86400);
					int orignDay = (int) (iter.Current.mStartTimeStamp / 86400);
					int mOverDay = (int) (iter.Current.mEndTimeStamp / 86400);
					int checkLoopDay = mOverDay - orignDay;
					for (int i = 0; i <= checkLoopDay; ++i)
					{
						int mCheckTime = orignDay + i;
						if (curDay == mCheckTime)
						{
							return true;
						}
					}
				}

				return false;
			}
			else
			{
				if (mIsOverDay == true)
				{
					if (CommonOpenCheckList == null)
					{
						return false;
					}

					for (int i = 0; i < CommonOpenCheckList.Count; ++i)
					{
						// Windows that end before the check time are skipped, so a later window
						// on the same day can still match, even one that opens later that day.
						if (checkTimeStamp > CommonOpenCheckList[i].mEndTimeStamp)
						{
							continue;
						}

						if ((CommonOpenCheckList[i].mStartTimeStamp / 86400 <= checkTimeStamp / 86400) &&
						    (checkTimeStamp < CommonOpenCheckList[i].mEndTimeStamp))
						{
							return true;
						}
					}

					return false;
				}
				else
				{
					// Without overnight entries, GetDayOpenList picks the weekday list for the
					// season at the check time.
					List<int> checkDayOpenList = GetDayOpenList(inCheckTime.Ticks);
					if (checkDayOpenList == null)
					{
						return true;
					}

					return checkDayOpenList.Contains(dayOfWeek);
				}
			}
		}

		/// <summary>
		/// Returns the window containing now from the special list inside the special range, or
		/// from the common list otherwise. Scanning stops at the first later start, which needs the
		/// list sorted; null when nothing matches.
		/// </summary>
		public ActivityOpenInfo GetCurOpenInfo()
		{
			TryFillTodayOpenCheckList();
			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			if (IsInSpecialSlot(nowDateTimeTicks))
			{
				if (SpecialOpenCheckList == null || SpecialOpenCheckList.Count <= 0)
				{
					return null;
				}

				var iter = SpecialOpenCheckList.GetEnumerator();
				while (iter.MoveNext())
				{
					if (iter.Current.mStartTimeStamp > nowDateTimeTicks)
					{
						break;
					}

					// Both bounds are strict, so a window that starts exactly at the current
					// second is not yet current here.
					if ((iter.Current.mStartTimeStamp < nowDateTimeTicks) &&
					    (nowDateTimeTicks < iter.Current.mEndTimeStamp))
					{
						return iter.Current;
					}
				}

				return null;
			}
			else
			{
				if (CommonOpenCheckList == null || CommonOpenCheckList.Count <= 0)
				{
					return null;
				}

				var iter = CommonOpenCheckList.GetEnumerator();
				while (iter.MoveNext())
				{
					if (iter.Current.mStartTimeStamp > nowDateTimeTicks)
					{
						break;
					}

					if ((iter.Current.mStartTimeStamp < nowDateTimeTicks) &&
					    (nowDateTimeTicks < iter.Current.mEndTimeStamp))
					{
						return iter.Current;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Takes from each list the first entry starting after now and returns the earlier of the
		/// two; on a tie the common one wins. The special list keeps SpecialOpenTime's config
		/// order, so its first later entry is the earliest only when the config is in start order.
		/// </summary>
		public ActivityOpenInfo GetNextOpenInfo()
		{
			TryFillTodayOpenCheckList();
			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			ActivityOpenInfo minOfSpecial = null;
			ActivityOpenInfo minOfCommon = null;
			if (SpecialOpenCheckList != null && SpecialOpenCheckList.Count > 0)
			{
				var iter = SpecialOpenCheckList.GetEnumerator();
				while (iter.MoveNext())
				{
					if (iter.Current.mStartTimeStamp > nowDateTimeTicks)
					{
						minOfSpecial = iter.Current;
						break;
					}
				}
			}

			if (CommonOpenCheckList != null && CommonOpenCheckList.Count > 0)
			{
				var iter = CommonOpenCheckList.GetEnumerator();
				while (iter.MoveNext())
				{
					if (iter.Current.mStartTimeStamp > nowDateTimeTicks)
					{
						minOfCommon = iter.Current;
						break;
					}
				}
			}

			if (minOfSpecial != null)
			{
				if (minOfCommon != null)
				{
					if (minOfSpecial.mStartTimeStamp < minOfCommon.mStartTimeStamp)
					{
						return minOfSpecial;
					}
					else
					{
						return minOfCommon;
					}
				}
				else
				{
					return minOfSpecial;
				}
			}

			if (minOfCommon != null)
			{
				return minOfCommon;
			}

			return null;
		}

		/// <summary>
		/// Seconds from now to the next opening, or -1 when none exists within the filled lists.
		/// </summary>
		public int GetToNextOpenSecond()
		{
			ActivityOpenInfo minInfo = GetNextOpenInfo();
			if (minInfo == null)
			{
				return -1;
			}

			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			return (int) (minInfo.mStartTimeStamp - nowDateTimeTicks);
		}

		/// <summary>
		/// With isIgnoreDay, returns as HH:MM the first loop start later than the current time of
		/// day, else the first loop start. Otherwise it uses the next concrete opening: before
		/// midnight it shows today's text, later the weekday name, and an opening at 00:00 shows
		/// only the weekday. A non-empty colour prefix adds the closing tag after the time.
		/// </summary>
		public string GetNextOpenTimeStr(bool isIgnoreDay = false, string inTimeColorPrefix = "")
		{
			if (ActivityLogic.GetNextOpenTimeStr != null)
			{
				if (ActivityLogic.GetNextOpenTimeStr.ContainsKey(ID))
				{
					return ActivityLogic.GetNextOpenTimeStr[ID](this, isIgnoreDay, inTimeColorPrefix);
				}
				else if (ActivityLogic.GetNextOpenTimeStr.ContainsKey(0))
				{
					return ActivityLogic.GetNextOpenTimeStr[0](this, isIgnoreDay, inTimeColorPrefix);
				}
			}
			string nullColorStr = "";
			if (string.IsNullOrEmpty(inTimeColorPrefix) == false)
			{
				nullColorStr = "</>";
			}

			DateTime now = Global.GetCorrectDateTime();
			int cTimeStamp = now.Hour * 60 * 60 + now.Minute * 60 + now.Second;
			if (isIgnoreDay)
			{
				List<KeyValuePair<int, int>> loopList = GetTimeLooopList();
				if (loopList == null || loopList.Count <= 0)
				{
					return "";
				}

				// Example: loops starting at 36000 and 72000, checked at 15:00 (54000), give
				// 72000, shown as 20:00; at 21:00 neither is later, so 36000, shown as 10:00.
				int usedOpenTime = loopList[0].Key;
				var iter = loopList.GetEnumerator();
				while (iter.MoveNext())
				{
					if (cTimeStamp < iter.Current.Key)
					{
						usedOpenTime = iter.Current.Key;
						break;
					}
				}

				int openHour = usedOpenTime / 3600;
				int openMinute = ((usedOpenTime % 3600) / 60);
				return inTimeColorPrefix + Global.FormatStr("00", openHour) + ":" +
				       Global.FormatStr("00", openMinute) + nullColorStr;
			}
			else
			{
				int toNextOpenSec = GetToNextOpenSecond();
				// leftSec is the seconds until midnight; at 20:00 it is 14400, so an opening 18000
				// seconds away takes the weekday branch.
				int leftSec = 24 * 60 * 60 - cTimeStamp;
				DateTime nextOpenTime = now.AddSeconds(toNextOpenSec);
				string openTimeStr = Global.FormatStr("00", nextOpenTime.Hour) + ":" +
				                     Global.FormatStr("00", nextOpenTime.Minute);
				int openTimeStamp = nextOpenTime.Hour * 60 * 60 + nextOpenTime.Minute * 60;
				if (toNextOpenSec < leftSec)
				{
					return Global.GetLang("STR_111013") + inTimeColorPrefix + openTimeStr + nullColorStr +
					       Global.GetLang("STR_102039");
				}
				else
				{
					int openDayOfWeek = (int) nextOpenTime.DayOfWeek;
					if (openDayOfWeek == (int)DayOfWeek.Sunday)
					{
						openDayOfWeek = 7;
					}

					if (openTimeStamp < 60)
					{
						return UnifiedConfig.SpecialPara.GetDayStringOfWeek(openDayOfWeek) +
						       Global.GetLang("STR_102039"); //整点开始的活动，应该显示*开始而不是*点开始
					}
					else
					{

						return UnifiedConfig.SpecialPara.GetDayStringOfWeek(openDayOfWeek) + inTimeColorPrefix +
						       openTimeStr + nullColorStr + Global.GetLang("STR_102039");
					}
				}
			}
		}

		/// <summary>
		/// Seconds left until the end of the enter period of the window containing now, or -1. Uses
		/// mEndEnterTimeStamp, while GetActivityRemainTime uses the window end.
		/// </summary>
		public int GetEnterRemainTime()
		{
			if (ActivityLogic.GetEnterRemainTime != null)
			{
				if (ActivityLogic.GetEnterRemainTime.ContainsKey(ID))
				{
					return ActivityLogic.GetEnterRemainTime[ID](this);
				}
				else if (ActivityLogic.GetEnterRemainTime.ContainsKey(0))
				{
					return ActivityLogic.GetEnterRemainTime[0](this);
				}
			}
			TryFillTodayOpenCheckList();
			List<ActivityOpenInfo> usedCheckList = GetOpenCheckList();

			if (usedCheckList == null)
			{
				return -1;
			}

			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			var iter = usedCheckList.GetEnumerator();
			while (iter.MoveNext())
			{
				if (nowDateTimeTicks < iter.Current.mStartTimeStamp)
				{
					break;
				}

				if ((iter.Current.mStartTimeStamp < nowDateTimeTicks) &&
				    (nowDateTimeTicks < iter.Current.mEndEnterTimeStamp))
				{
					return (int) (iter.Current.mEndEnterTimeStamp - nowDateTimeTicks);
				}
			}

			return -1;
		}

		/// <summary>
		/// Sort key in seconds. With an even, non-empty PreviewShowTimeAry it returns the seconds
		/// to the end of the pair containing the current time of day, or 0 when none does.
		/// Otherwise a CanGoTo activity returns its enter time left, and others the seconds to
		/// their next opening, plus 86400 when that is not below ShowOpenTime.
		/// </summary>
		public int GetDingShiSortTime()
		{
			if (ActivityLogic.GetDingShiSortTime != null)
			{
				if (ActivityLogic.GetDingShiSortTime.ContainsKey(ID))
				{
					return ActivityLogic.GetDingShiSortTime[ID](this);
				}
				else if (ActivityLogic.GetDingShiSortTime.ContainsKey(0))
				{
					return ActivityLogic.GetDingShiSortTime[0](this);
				}
			}

			if (PreviewShowTimeAry != null && PreviewShowTimeAry.Count > 0 && PreviewShowTimeAry.Count % 2 == 0)
			{
				DateTime now = Global.GetCorrectDateTime();
				int cTimeSecond = now.Hour * 60 * 60 + now.Minute * 60 + now.Second;
				for (int i = 0; i < PreviewShowTimeAry.Count; i = i + 2)
				{
					// Pairs are (start, end) seconds from midnight with strict bounds: for (72000,
					// 75600) at 20:30 the result is 75600 - 73800 = 1800.
					if (PreviewShowTimeAry[i] < cTimeSecond && cTimeSecond < PreviewShowTimeAry[i + 1])
					{
						return PreviewShowTimeAry[i + 1] - cTimeSecond;
					}
				}
			}
			else
			{
				int realShowTime = UnifiedConfig.SpecialPara.GetIntData("ShowActivty");
				if (GetState() == DailyActivityState.CanGoTo)
				{
					return GetEnterRemainTime();
				}
				else
				{
					int mToNextOpenSecond = GetToNextOpenSecond();
					if (mToNextOpenSecond < ShowOpenTime)
					{
						return mToNextOpenSecond;
					}

					return mToNextOpenSecond + 86400;
				}
			}

			return 0;
		}

		/// <summary>
		/// Inside the special range, true when any special window starts exactly at 00:00 and lasts
		/// 86400 seconds. Outside it, true when the current season's loop list is null or empty,
		/// matching the midnight-to-midnight windows SubFillCheckListByCommon builds for an empty
		/// list.
		/// </summary>
		public bool IsAllDayOpen()
		{
			TryFillTodayOpenCheckList();
			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			if (IsInSpecialSlot(nowDateTimeTicks))
			{
				if (SpecialOpenCheckList == null || SpecialOpenCheckList.Count <= 0)
				{
					return false;
				}

				var iter = SpecialOpenCheckList.GetEnumerator();
				while (iter.MoveNext())
				{
					DateTime startTime = new DateTime(iter.Current.mStartTimeStamp * 10000000);
					// The stored seconds are multiplied back to ticks to read the hour and minute.
					if ((startTime.Hour == 0) && (startTime.Minute == 0))
					{
						if (iter.Current.mEndTimeStamp == iter.Current.mStartTimeStamp + 24 * 60 * 60)
						{
							return true;
						}
					}
				}

				return false;
			}
			else
			{
				List<KeyValuePair<int, int>> loopList = GetTimeLooopList();
				return (loopList == null) || (loopList.Count <= 0);
			}
		}

		/// <summary>
		/// Empty when no enter window is running; WaterCrystal uses the DoubleEnd text and others
		/// STR_101246, followed by the formatted time.
		/// </summary>
		public string GetEnterRemainTimeStr(string inTimeColorPrefix = "")
		{
			if (ActivityLogic.GetEnterRemainTimeStr != null)
			{
				if (ActivityLogic.GetEnterRemainTimeStr.ContainsKey(ID))
				{
					return ActivityLogic.GetEnterRemainTimeStr[ID](this, inTimeColorPrefix);
				}
				else if (ActivityLogic.GetEnterRemainTimeStr.ContainsKey(0))
				{
					return ActivityLogic.GetEnterRemainTimeStr[0](this, inTimeColorPrefix);
				}
			}
			string nullColorStr = "";
			if (string.IsNullOrEmpty(inTimeColorPrefix) == false)
			{
				nullColorStr = "</>";
			}

			int leftSecond = GetEnterRemainTime();
			if (leftSecond < 0) return "";
			return Global.GetLang(ID == (int) ActivityId.WaterCrystal ? "DoubleEnd" : "STR_101246") + inTimeColorPrefix +
			       UIHelper.FormatDHMS2(leftSecond) + nullColorStr;
		}

		public bool IsInEnterTime()
		{
			int enterRemainTime = GetEnterRemainTime();
			return enterRemainTime > 0;
		}


		/// <summary>
		/// Returns windows from the active list that start or end between today's midnight and 24
		/// hours after now; scanning stops once a start lies beyond that bound.
		/// </summary>
		public List<ActivityOpenInfo> GetTodayOpenList()
		{
			TryFillTodayOpenCheckList();
			List<ActivityOpenInfo> resultList = new List<ActivityOpenInfo>();
			List<ActivityOpenInfo> usedCheckList = GetOpenCheckList();
			if (usedCheckList == null)
			{
				return resultList;
			}

			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			// Today's midnight in seconds; the upper bound below is now plus 24 hours rather than
			// the next midnight.
			long dayZeroSec = nowDateTimeTicks - now.Hour * 60 * 60 - now.Minute * 60 - now.Second;
			long dayFullSec = nowDateTimeTicks + 24 * 60 * 60;
			for (int i = 0; i < usedCheckList.Count; i++)
			{
				if (usedCheckList[i].mStartTimeStamp > dayFullSec)
				{
					break;
				}

				// && binds tighter than ||, so the test reads: end in range, or start in range.
				if ((usedCheckList[i].mEndTimeStamp >= dayZeroSec) &&
				    (usedCheckList[i].mEndTimeStamp <= dayFullSec)
				    || (usedCheckList[i].mStartTimeStamp >= dayZeroSec) &&
				    (usedCheckList[i].mStartTimeStamp <= dayFullSec))
				{
					resultList.Add(usedCheckList[i]);
				}
			}

			return resultList;
		}

		/// <summary>
		/// 计算活动持续时间，单位是秒，默认值-1表示当前没有任何时间事件在进行
		/// </summary>
		/// <returns></returns>
		public int GetActivityRemainTime()
		{
			TryFillTodayOpenCheckList();
			List<ActivityOpenInfo> usedCheckList = GetOpenCheckList();

			if (usedCheckList == null)
			{
				return -1;
			}

			DateTime now = Global.GetCorrectDateTime();
			long nowDateTimeTicks = now.Ticks / 10000000;
			var iter = usedCheckList.GetEnumerator();
			while (iter.MoveNext())
			{
				if (nowDateTimeTicks < iter.Current.mStartTimeStamp)
				{
					break;
				}

				// Uses the window end rather than the enter end that GetEnterRemainTime uses;
				// bounds are strict as in GetCurOpenInfo.
				if ((iter.Current.mStartTimeStamp < nowDateTimeTicks) &&
				    (nowDateTimeTicks < iter.Current.mEndTimeStamp))
				{
					return (int) (iter.Current.mEndTimeStamp - nowDateTimeTicks);
				}
			}

			return -1;
		}

		public bool IsInActivityTime()
		{
			return GetActivityRemainTime() > 0;
		}

		/// <summary>
		/// Checks in order: system open, guild membership for the guild activities, the
		/// cross-server function for its activities, legion membership, and another legion existing
		/// for EscortActivity and ZQSheGong. The first failure returns false and, when asked, shows
		/// GetConditionTipStr's text.
		/// </summary>
		public bool IsConditionReached(bool isShowHintMsg = false)
		{
			if (ActivityLogic.IsConditionReached != null)
			{
				if (ActivityLogic.IsConditionReached.ContainsKey(ID))
				{
					return ActivityLogic.IsConditionReached[ID](this, isShowHintMsg);
				}
				else if (ActivityLogic.IsConditionReached.ContainsKey(0))
				{
					return ActivityLogic.IsConditionReached[0](this, isShowHintMsg);
				}
			}
			if (SystemOpen.IsGongNengOpend(systemOpenID) == false)
			{
				if (isShowHintMsg)
				{
					Super.ShowTextTipMessage(GetConditionTipStr());
				}

				return false;
			}

			if ((ID == (int) ActivityId.LuoLanChengZhan
			     || ID == (int) ActivityId.WBZhiDing
			     || ID == (int) ActivityId.XuanLing
			     || ID == (int) ActivityId.LoveNations
			     || ID == (int) ActivityId.ZQCityWarNew
			     || ID == (int) ActivityId.ZQShouCheng
			     || ID == (int) ActivityId.ZQSheGong
			     || ID == (int) ActivityId.EscortActivity
			     || ID == (int) ActivityId.ZQQiangDao
			     || ID == (int) ActivityId.ZhanYaoChangHuangYuanZhan)
			    && Global.IsHavingBangHui() == false)
			{
				if (isShowHintMsg)
				{
					Super.ShowTextTipMessage(GetConditionTipStr());
				}

				return false;
			}

			if ((ID == (int) ActivityId.ZQSheGong
			     || ID == (int) ActivityId.EscortActivity
			     || ID == (int) ActivityId.KuaFuBiWu
			     || ID == (int) ActivityId.WBZhiDing
			     || ID == (int) ActivityId.RealTimeZhanMengQieCuo) &&
			    KuaFuSimpleModule.Instance.kuaFuFunctionIsOpen() == false)
			{
				if (isShowHintMsg)
				{
					Super.ShowTextTipMessage(GetConditionTipStr());
				}

				return false;
			}

			if (ID == (int) ActivityId.WBZhiDing
			    || ID == (int) ActivityId.RealTimeZhanMengQieCuo
			    || ID == (int) ActivityId.EscortActivity
			    || ID == (int) ActivityId.ZQSheGong)
			{
				if (Global.Data.roleData.LegionID <= 0)
				{
					if (isShowHintMsg)
					{
						Super.ShowTextTipMessage(GetConditionTipStr());
					}

					return false;
				}
			}

			if (ID == (int) ActivityId.EscortActivity || ID == (int) ActivityId.ZQSheGong)
			{
				// The hotfix module call returns an object that is cast to bool.
				bool retOfMustHaveAnotherServer = (bool) HotfixGameInterface.InvokeModuleMethod(
					"AldaRix.GameLogic.JunTuanModule", "IsAnotherJunTuanExist");
				if (retOfMustHaveAnotherServer == false)
				{
					if (isShowHintMsg)
					{
						Super.ShowTextTipMessage(GetConditionTipStr());
					}

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns the text for the first failing condition, checked in the same order as
		/// IsConditionReached, or an empty string when all pass.
		/// </summary>
		public string GetConditionTipStr()
		{
			if (ActivityLogic.GetConditionTipStr != null)
			{
				if (ActivityLogic.GetConditionTipStr.ContainsKey(ID))
				{
					return ActivityLogic.GetConditionTipStr[ID](this);
				}
				else if (ActivityLogic.GetConditionTipStr.ContainsKey(0))
				{
					return ActivityLogic.GetConditionTipStr[0](this);
				}
			}
			if (SystemOpen.IsGongNengOpend(systemOpenID) == false)
			{
				return SystemOpen.HintSystemOpenCondition((SystemOpenID) systemOpenID, false);
			}

			if ((ID == (int) ActivityId.LuoLanChengZhan
			     || ID == (int) ActivityId.WBZhiDing
			     || ID == (int) ActivityId.RealTimeZhanMengQieCuo
			     || ID == (int) ActivityId.XuanLing
			     || ID == (int) ActivityId.LoveNations
			     || ID == (int) ActivityId.ZQCityWarNew
			     || ID == (int) ActivityId.ZQShouCheng
			     || ID == (int) ActivityId.ZQSheGong
			     || ID == (int) ActivityId.EscortActivity
			     || ID == (int) ActivityId.ZQQiangDao
			     || ID == (int) ActivityId.ZhanYaoChangHuangYuanZhan)
			    && Global.IsHavingBangHui() == false)
			{
				return Global.GetLang("QSS_OpenJoinedZM");
			}

			if ((ID == (int) ActivityId.ZQSheGong
			     || ID == (int) ActivityId.KuaFuBiWu
			     || ID == (int) ActivityId.EscortActivity
			     || ID == (int) ActivityId.WBZhiDing
			     || ID == (int) ActivityId.RealTimeZhanMengQieCuo)
			    && KuaFuSimpleModule.Instance.kuaFuFunctionIsOpen() == false)
			{
				return Global.GetLang("WarZoneActivityLimitText");
			}

			if (ID == (int) ActivityId.WBZhiDing
			    || ID == (int) ActivityId.RealTimeZhanMengQieCuo
			    || ID == (int) ActivityId.EscortActivity
			    || ID == (int) ActivityId.ZQSheGong)
			{
				if (Global.Data.roleData.LegionID <= 0)
				{
					return Global.GetLang("ZQ_GongChengText110");
				}
			}

			if (ID == (int) ActivityId.EscortActivity || ID == (int) ActivityId.ZQSheGong)
			{
				bool retOfMustHaveAnotherServer = (bool) HotfixGameInterface.InvokeModuleMethod(
					"AldaRix.GameLogic.JunTuanModule", "IsAnotherJunTuanExist");
				if (retOfMustHaveAnotherServer == false)
				{
					return Global.GetLang("WarZoneNoOtherServers");
				}
			}

			return "";
		}

		/// <summary>
		/// Requires SignUp, a playable day by IsThisDayCanPlay, and then a sign-up window
		/// containing the current time of day, both ends inclusive; at 19:30:00 the window (68400,
		/// 70200) still matches.
		/// </summary>
		public bool IsInSignUpTime()
		{
			if (SignUp == false)
			{
				return false;
			}

			DateTime now = Global.GetCorrectDateTime();
			if (IsThisDayCanPlay(now) == false)
			{
				return false;
			}

			if (listSignUpTime == null || listSignUpTime.Count == 0)
			{
				return true; //报名时间未配置是默认是SignUp对应的活动在配置报名的当天可全天报名
			}

			int cTimeStamp = now.Hour * 60 * 60 + now.Minute * 60 + now.Second;
			var iter = listSignUpTime.GetEnumerator();
			while (iter.MoveNext())
			{
				if (iter.Current.Key <= cTimeStamp && cTimeStamp <= iter.Current.Value)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Maps a few activity IDs to a FuBenUseTypes value and returns the ID of the first FuBenVO
		/// with that use, or 0. IDs without a mapping look up FuBenUseTypes.None.
		/// </summary>
		public int GetFuBenId()
		{
			if (ActivityLogic.GetFuBenId != null)
			{
				if (ActivityLogic.GetFuBenId.ContainsKey(ID))
				{
					return ActivityLogic.GetFuBenId[ID](this);
				}
				else if (ActivityLogic.GetFuBenId.ContainsKey(0))
				{
					return ActivityLogic.GetFuBenId[0](this);
				}
			}
			FuBenUseTypes mUse = FuBenUseTypes.None;
			switch ((ActivityId) ID)
			{
				case ActivityId.BingGuQiXing:
				{
					mUse = FuBenUseTypes.MultipPlayerFuBenAngleCity; //冰峰
					break;
				}
				case ActivityId.XueSeChengBao:
				{
					mUse = FuBenUseTypes.Bloodcastle; //血色
					break;
				}
				case ActivityId.UnderCity:
				{
					mUse = FuBenUseTypes.UnderCity; //地宫
					break;
				}
				case ActivityId.FuBen:
				{
					mUse = FuBenUseTypes.JuQingFuBen; //剧情副本表
					break;
				}
				case ActivityId.WorldBoss:
				{
					//对应世界BOSS
					break;
				}
				case ActivityId.KaLiMaShenMiao:
				{
					//卡利玛神庙
					break;
				}
			}

			List<FuBenVO> list = FuBenVO.GetFuBenVOLstByFuBenUse((int) mUse);
			if (list != null && list.Count > 0)
			{
				FuBenVO fuBenVO = list[0];
				if (fuBenVO != null)
				{
					return fuBenVO.ID;
				}
			}

			return 0;
		}

		/// <summary>
		/// Linear scan returning the first activity whose map-to-NPC values include the NPC, or
		/// null.
		/// </summary>
		public static ActivityVO GetActivityVOByNpcID(int Npcid)
		{
			List<ActivityVO> temp = ConfigVO<ActivityVO>.Instance.GetDataList();
			for (int i = 0; i < temp.Count; i++)
			{
				if (temp[i].MapToNpcDict.ContainsValue(Npcid))
					return temp[i];
			}

			return null;
		}

		public static ActivityVO GetActivityVOByActivityID(ActivityId activityId)
		{
			return ConfigVO<ActivityVO>.Instance.GetData((int) activityId);
		}

		/// <summary>
		/// Static form of GetGoToNpcID; returns 0 when no activity with that ID exists.
		/// </summary>
		public static int GetGoToNpcID(ActivityId id, int mapCode = 20)
		{
			int npcID = 0;
			ActivityVO activityVO = GetActivityVOByActivityID(id);
			if (activityVO != null)
			{
				if (activityVO.MapToNpcDict.TryGetValue(mapCode, out npcID))
				{
					return npcID;
				}
				else
				{
					activityVO.MapToNpcDict.TryGetValue(20, out npcID);
					return npcID;
				}
			}

			return npcID;
		}

		#region recreate

		/// <summary>
		/// Returns a reference to one of the two state fields so callers can read or assign through
		/// it.
		/// </summary>
		public ref DailyActivityState GetOperateState(bool inIsForActivityPoint)
		{
			if (inIsForActivityPoint)
			{
				return ref mActivityStateForActivityPoint;
			}
			else
			{
				return ref mActivityState;
			}
		}

		/// <summary>
		/// 获取活动状态，不影响原有的机制，所有的提示请在活动状态调用之前处理取得调用前正确结果状态
		/// </summary>
		/// <returns></returns>
		public DailyActivityState GetState(bool inIsForActivityPoint = false, bool inIsForceCalculateNewState = false)
		{
			// Recomputes only when more than 4000 ms passed since the last compute for this flag,
			// or when forced, then stores the time through the returned reference.
			// CalcuRedDotState and IsCanMopUp call GetState several times and get the same cached
			// value inside that window.
			if (((Time.milliseconds - GetStateRefreshTimer(inIsForActivityPoint)) > 4000) | inIsForceCalculateNewState)
			{
				CalculateNewState(inIsForActivityPoint);
				GetStateRefreshTimer(inIsForActivityPoint) = Time.milliseconds;
			}

			return GetOperateState(inIsForActivityPoint);
		}

		public void SetActivityState(bool inIsForActivityPoint, DailyActivityState inState)
		{
			if (inIsForActivityPoint)
			{
				mActivityStateForActivityPoint = inState;
			}
			else
			{
				mActivityState = inState;
			}
		}

		/// <summary>
		/// Same reference pattern for the two refresh timers.
		/// </summary>
		public ref int GetStateRefreshTimer(bool inIsForActivityPoint)
		{
			if (inIsForActivityPoint)
			{
				return ref mStateRefreshTimerForActivityPoint;
			}
			else
			{
				return ref mStateRefreshTimer;
			}
		}

		/// <summary>
		/// 计算新的状态 - 部分状态没有计算 因为不影响功能 仅仅是状态是错误的 而且有红点处理 所以不必要修改影响该流程效率的代码
		/// </summary>
		public void CalculateNewState(bool inIsForActivityPoint)
		{
			// Writes the result through a reference to the chosen state field and returns early at
			// the first decisive check.
			if (ActivityLogic.CalculateNewState != null)
			{
				if (ActivityLogic.CalculateNewState.ContainsKey(ID))
				{
					ActivityLogic.CalculateNewState[ID](this, inIsForActivityPoint);
					return;
				}
				else if (ActivityLogic.CalculateNewState.ContainsKey(0))
				{
					ActivityLogic.CalculateNewState[0](this, inIsForActivityPoint);
					return;
				}
			}
			ref DailyActivityState calResultTarget = ref GetOperateState(inIsForActivityPoint);
			var activationItemData = ActivityPointAwardModule.Instance.GetActivationItemData(ID);
			// Starts at None, which stays the result for branches that set nothing, such as
			// WorldBoss with no scene or role data.
			calResultTarget = DailyActivityState.None;

			DateTime now = Global.GetCorrectDateTime();
			int curTimeStamp = (now.Hour * 60 * 60) + (now.Minute * 60) + now.Second;
			int leftSec = (24 * 60 * 60) - curTimeStamp;
			int toNextOpenSec = GetToNextOpenSecond();
			bool isInEnterTime = IsInEnterTime();
			int curTimes = GetCurDoNum(inIsForActivityPoint);
			int maxTimes = GetMaxDoNum(inIsForActivityPoint);
			bool isFinish = false;
			// isFinish is true only when a positive maximum exists and the current count has
			// reached it; a maximum of 0 never finishes.
			if (maxTimes > 0)
			{
				isFinish = curTimes >= maxTimes;
			}

			bool isFinishCanBuqian = false;
			// Only the activity-point view can report an unclaimed reward, when GetActivation is
			// zero or less.
			if (activationItemData != null && inIsForActivityPoint)
			{
				isFinishCanBuqian = activationItemData.GetActivation <= 0;
			}
			
			if ((inIsForActivityPoint && isFinish && isFinishCanBuqian))
			{
				calResultTarget = DailyActivityState.CanGetCanGetActivationPoint;
				return;
			}

			if (IsConditionReached() == false)
			{
				calResultTarget = DailyActivityState.ConditionNotReached;
				return;
			}

			bool isWaterCrystal = (ID == (int) ActivityId.WaterCrystal);
			// Outside enter time (WaterCrystal excepted): no future opening gives
			// NotOpenInSeasonState, an unplayable day NotInToday, and an opening after midnight
			// IsOverTime. At 20:00 leftSec is 14400, so an opening 18000 seconds away is
			// IsOverTime. Sign-up activities not yet finished then end here with HadSignUp,
			// CanSignUp or NotInTime.
			if (isInEnterTime == false && false == isWaterCrystal)
			{
				if (toNextOpenSec < 0)
				{
					calResultTarget = DailyActivityState.NotOpenInSeasonState;
					return;
				}

				if (IsThisDayCanPlay(now) == false)
				{
					calResultTarget = DailyActivityState.NotInToday;
					return;
				}

				if (toNextOpenSec > leftSec)
				{
					calResultTarget = DailyActivityState.IsOverTime;
					return;
				}

				if ((SignUp) && (isFinish == false))
				{
					if (ActivityPointAwardModule.Instance.ActivitySignUpID != null &&
					    ActivityPointAwardModule.Instance.ActivitySignUpID.Contains(ID))
					{
						calResultTarget = DailyActivityState.HadSignUp;
						return;
					}

					if (IsInSignUpTime())
					{
						calResultTarget = DailyActivityState.CanSignUp;
						return;
					}

					calResultTarget = DailyActivityState.NotInTime;
					return;
				}
			}

			switch (ID)
			{
				case (int) ActivityId.WaterCrystal:
				{
					if (IsThisDayCanPlay(now) == false)
					{
						calResultTarget = DailyActivityState.NotInToday;
						return;
					}

					// After the day check, WaterCrystal is CanGoTo while inside a window and
					// Participate otherwise.
					bool isDoubleCrystal = false; //是否双倍
					int curtime = 0;
					int levTime = 0;
					GetShuiJingtDoubleTime(out isDoubleCrystal, out curtime, out levTime);
					if (isDoubleCrystal == true)
					{
						//是否双倍时间
						calResultTarget = DailyActivityState.CanGoTo;
						return;
					}

					calResultTarget = DailyActivityState.Participate;
					return;
				}
				case (int) ActivityId.YunYingHuoDongJieRiYouHui:
				case (int) ActivityId.YunYingHuoDongFenQiChongZhi:
				case (int) ActivityId.YunYingHuoDongTeHuiShangDian:
				{
					// Done when ActFinishedTimes is positive and at least the ActivityPointVO
					// count; a missing ActivityPointVO row counts as CanGoTo.
					var activityPointVO = ConfigVO<ActivityPointVO>.Instance.GetData(ID);
					if (activityPointVO == null)
					{
						calResultTarget = DailyActivityState.CanGoTo;
						return;
					}

					if (((activationItemData != null) && (activationItemData.ActFinishedTimes > 0)) &&
					    activationItemData.ActFinishedTimes >= activityPointVO.ActivityTime)
					{
						if (isFinishCanBuqian)
						{
							calResultTarget = DailyActivityState.CanGetCanGetActivationPoint;
						}
						else
						{
							calResultTarget = DailyActivityState.IsFinish;
						}
					}
					else
					{
						calResultTarget = DailyActivityState.CanGoTo;
					}

					break;
				}
				case (int) ActivityId.DiGuoXunLuo:
				{
					// Counts below DGXF_FineAward give CanGoTo, counts below that plus
					// DGXF_CommonAward give Participate, and higher counts are finished.
					int mAutoComplete = UnifiedConfig.SpecialPara.GetIntData("DGXF_FineAward");
					int mNormalComplete = UnifiedConfig.SpecialPara.GetIntData("DGXF_CommonAward");
					int realCompleteNum = Global.Data.roleData.empirePatrolData.EmpirePatrolTimes;
					if (realCompleteNum < mAutoComplete)
					{
						calResultTarget = DailyActivityState.CanGoTo;
						return;
					}

					if ((realCompleteNum >= mAutoComplete) && (realCompleteNum < mAutoComplete + mNormalComplete))
					{
						calResultTarget = DailyActivityState.Participate;
						return;
					}

					if ((realCompleteNum >= (mAutoComplete + mNormalComplete)))
					{
						if (isFinishCanBuqian)
						{
							calResultTarget = DailyActivityState.CanGetCanGetActivationPoint;
						}
						else
						{
							calResultTarget = DailyActivityState.IsFinish;
						}
					}

					break;
				}
				case (int) ActivityId.ZhanMengShiLian:
				{
					// Zero resets together with zero progress count as finished; anything else is
					// CanGoTo.
					if (Global.Data.roleData.dailyPrestigeData.resettimes == 0 &&
					    Global.Data.roleData.dailyPrestigeData.taskprogress == 0)
					{
						if (isFinishCanBuqian)
						{
							calResultTarget = DailyActivityState.CanGetCanGetActivationPoint;
						}
						else
						{
							calResultTarget = DailyActivityState.IsFinish;
						}
					}
					else
					{
						calResultTarget = DailyActivityState.CanGoTo;
					}

					break;
				}
				case (int) ActivityId.WorldBoss:
				{
					if ((GameInstance.Game.GameScene != null) && (GameInstance.Game.GameScene.Leader != null) &&
					    (GameInstance.Game.GameScene.Leader.CurRoleData != null))
					{
						WorldBossData wboss = GameInstance.Game.GameScene.Leader.CurRoleData.worldBossData;
						if (wboss != null)
						{
							if ((WorldBossHotfixGameInterface.GetBossBelongTimesFromServer(1) > 0) ||
							    (WorldBossHotfixGameInterface.GetLastGotBelongTicksFromServer(1) > 0))
							{
								calResultTarget = DailyActivityState.CanGoTo;
							}
							else if (isFinishCanBuqian)
							{
								calResultTarget = DailyActivityState.CanGetCanGetActivationPoint;
							}
							else
							{
								calResultTarget = DailyActivityState.IsFinish;
							}
						}
					}

					break;
				}
				case (int) ActivityId.LoveNations:
				{
					// Follows the ZQCityWarNew activity's own state: CanGoTo when it is,
					// Participate otherwise.
					var cityWarData = ConfigVO<ActivityVO>.Instance.GetData((int) ActivityId.ZQCityWarNew);
					if (cityWarData.GetState() == DailyActivityState.CanGoTo)
					{
						calResultTarget = DailyActivityState.CanGoTo;
					}
					else
					{
						calResultTarget = DailyActivityState.Participate;
					}

					break;
				}
				case (int) ActivityId.ZQQiangDao:
				{
					// Inside enter time the boss must still be alive for CanGoTo; a dead boss
					// gives IsOverTime.
					if (isInEnterTime)
					{
						if (ZhanMengQiangDaoModule.Instance.IsBossAlive())
						{
							calResultTarget = DailyActivityState.CanGoTo;
						}
						else
						{
							calResultTarget = DailyActivityState.IsOverTime;
						}
					}
					else
					{
						calResultTarget = DailyActivityState.NotInTime;
					}

					break;
				}
				default:
				{
					// Finished activities with JoinHelp 0 stop at IsFinish; with JoinHelp 1 or 2
					// they show Participate or HelpOther while enter time runs, and other values
					// show CanGoTo. ZQShouCheng is NotInTime during auction time.
					if (isFinish)
					{
						if (JoinHelp == 0)
						{
							calResultTarget = DailyActivityState.IsFinish;
							return;
						}
					}

					if (ID == (int) ActivityId.ZQShouCheng && ZhanMengHotfixGameInterface.IsAuctionTime())
					{
						calResultTarget = DailyActivityState.NotInTime;
					}
					else if (isInEnterTime)
					{
						if (isFinish)
						{
							switch (JoinHelp)
							{
								case 1:
								{
									calResultTarget = DailyActivityState.Participate;
									break;
								}
								case 2:
								{
									calResultTarget = DailyActivityState.HelpOther;
									break;
								}
								default:
								{
									calResultTarget = DailyActivityState.CanGoTo;
									break;
								}
							}
						}
						else
						{
							calResultTarget = DailyActivityState.CanGoTo;
						}
					}
					else
					{
						calResultTarget = DailyActivityState.NotInTime;
					}

					break;
				}
			}
		}

		/// <summary>
		/// 活动最大次数
		/// </summary>
		/// <returns></returns>
		public int GetMaxDoNum(bool inIsUseActivityPoint = false)
		{
			// With the activity-point flag, the maximum is ActivityPointVO.ActivityTime, or 0 when
			// no row exists. Otherwise some IDs read their maximum from config parameters or
			// modules, and the rest use ActivityTime.
			if (ActivityLogic.GetMaxDoNum != null)
			{
				if (ActivityLogic.GetMaxDoNum.ContainsKey(ID))
				{
					return ActivityLogic.GetMaxDoNum[ID](this, inIsUseActivityPoint);
				}
				else if (ActivityLogic.GetMaxDoNum.ContainsKey(0))
				{
					return ActivityLogic.GetMaxDoNum[0](this, inIsUseActivityPoint);
				}
			}
			if (inIsUseActivityPoint)
			{
				ActivityPointVO activityPointVO = ConfigVO<ActivityPointVO>.Instance.GetData(ID);
				if (activityPointVO == null)
				{
					return 0;
				}

				return activityPointVO.ActivityTime;
			}
			else
			{
				switch (ID)
				{
					case (int) ActivityId.WaterCrystal:
					{
						return UnifiedConfig.SpecialPara.GetIntData("CrystalGetNumber");
					}
					case (int) ActivityId.PersonalFuBen:
					{
						//每日挑战 特殊处理 客户端和服务器分开实现
						return (int) Framework.Hotfix.HotfixManager.Instance.InvokeStatic("PersonalFuBenLogic",
							"AllEnterNum");
					}
					case (int) ActivityId.ZhanMengShiLian:
					{
						int maxCount = 0;
						int leftCount = 0;
						LeaderTaskDataHelper.CanDoPaoHuanTask((int) TaskCategoryType.eCategoryLegionChallengeTask,
							out leftCount, out maxCount);
						return maxCount;
					}
					case (int) ActivityId.DiGuoXunLuo:
					{
						return UnifiedConfig.SpecialPara.GetIntData("DGXF_FineAward");
					}
					case (int) ActivityId.WorldBoss:
					{
						return WorldBossHotfixGameInterface.GetBossMaxBelongTimesConfig(1) +
						       WorldBossHotfixGameInterface.GetBossBelongTimesConfig(1);
					}
					case (int) ActivityId.WorldBoss2:
					{
						return WorldBossHotfixGameInterface.GetBossMaxBelongTimesConfig(2) +
						       WorldBossHotfixGameInterface.GetBossBelongTimesConfig(2);
					}
					case (int) ActivityId.WorldBoss3:
					{
						return WorldBossHotfixGameInterface.GetBossMaxBelongTimesConfig(3) +
						       WorldBossHotfixGameInterface.GetBossBelongTimesConfig(3);
					}
					case (int) ActivityId.JingJiChang:
					{
						return ModuleManager.Instance.GetUILogic<ArenaMainModule>().MaxTimesLimit;
					}
					case (int) ActivityId.LoveNations:
					{
						return UnifiedConfig.SpecialPara.GetIntData("ZhanTeachDayTime");
					}
					case (int) ActivityId.DiGuoJiaoGuan:
					{
						return UnifiedConfig.SpecialPara.GetIntData("DiGuoJiaoGuan_Questions");
					}
					case (int) ActivityId.WolfSoulFort:
					{
						return WolfSoulForttHotfixGameInterface.GetMaxNum();
					}
					case (int) ActivityId.TianChongLin:
					{
						return UnifiedConfig.SpecialPara.GetIntData("Collect_MaxNum");
					}
				}

				return ActivityTime;
			}
		}

		/// <summary>
		/// 当前已经做的次数 - TimesIDInt + MaxDoTimesInADayStr
		/// </summary>
		/// <returns></returns>
		public int GetCurDoNum(bool inIsUseActivityPoint = false)
		{
			// With the activity-point flag, returns ActFinishedTimes, or 0 without data. Otherwise
			// some IDs compute their count from modules or role data, and the default branch
			// derives it from TimesID.
			if (ActivityLogic.GetCurDoNum != null)
			{
				if (ActivityLogic.GetCurDoNum.ContainsKey(ID))
				{
					return ActivityLogic.GetCurDoNum[ID](this, inIsUseActivityPoint);
				}
				else if (ActivityLogic.GetCurDoNum.ContainsKey(0))
				{
					return ActivityLogic.GetCurDoNum[0](this, inIsUseActivityPoint);
				}
			}
			if (inIsUseActivityPoint)
			{
				ActivationItemData itemData = ActivityPointAwardModule.Instance.GetActivationItemData(ID);
				if (itemData == null)
				{
					return 0;
				}

				return itemData.ActFinishedTimes;
			}
			else
			{
				switch (ID)
				{
					case (int) ActivityId.WaterCrystal:
					{
						// Config total minus CaiJi_Times.
						int mHCrystalIn = UnifiedConfig.SpecialPara.GetIntData("CrystalGetNumber");
						return mHCrystalIn - SJHJHotfixGameInterface.CaiJi_Times;
					}
					case (int) ActivityId.PersonalFuBen:
					{
						//每日挑战 特殊处理 客户端和服务器分开实现
						int curEnterNum = (int) Framework.Hotfix.HotfixManager.Instance.InvokeStatic("PersonalFuBenLogic",
							"AlreadyEnterNum");
						return curEnterNum;
					}
					case (int) ActivityId.ZhanMengShiLian:
					{
						int maxCount = 0;
						int leftCount = 0;
						LeaderTaskDataHelper.CanDoPaoHuanTask((int) TaskCategoryType.eCategoryLegionChallengeTask,
							out leftCount, out maxCount);
						return leftCount;
					}
					case (int) ActivityId.DiGuoXunLuo:
					{
						if ((Global.Data != null) && (Global.Data.roleData != null) &&
						    Global.Data.roleData.empirePatrolData != null)
						{
							return Global.Data.roleData.empirePatrolData.EmpirePatrolTimes;
						}

						return 0;
					}
					case (int) ActivityId.KaLiMaShenMiao:
					{
						FuBenData fuBenData = Global.GetFuBenData(TimesID);
						if (fuBenData == null || fuBenData.FinishNum < 0)
						{
							return 0;
						}

						return fuBenData.FinishNum;
					}
					case (int) ActivityId.WorldBoss:
					{
						if ((GameInstance.Game != null) && (GameInstance.Game.GameScene != null) &&
						    (GameInstance.Game.GameScene.Leader != null) &&
						    (GameInstance.Game.GameScene.Leader.CurRoleData != null))
						{
							WorldBossData wboss = GameInstance.Game.GameScene.Leader.CurRoleData.worldBossData;

							if (wboss != null)
							{
								int mTimesByTimeWBoss = WorldBossHotfixGameInterface.GetTodayCDGotBelongTimesFromServer(1);
								int mDropTimesWBoss = WorldBossHotfixGameInterface.GetBossBelongTimesFromServer(1);
								// Config value plus GetTodayCDGotBelongTimesFromServer minus
								// GetBossBelongTimesFromServer for boss type 1; types 2 and 3
								// below use the same formula.
								return WorldBossHotfixGameInterface.GetBossBelongTimesConfig(1) + mTimesByTimeWBoss -
								       mDropTimesWBoss;
							}
						}

						return 0;
					}
					case (int) ActivityId.WorldBoss2:
					{
						if ((GameInstance.Game != null) && (GameInstance.Game.GameScene != null) &&
						    (GameInstance.Game.GameScene.Leader != null) &&
						    (GameInstance.Game.GameScene.Leader.CurRoleData != null))
						{
							WorldBossData wboss = GameInstance.Game.GameScene.Leader.CurRoleData.worldBossData;
							if (wboss != null)
							{
								int mTimesByTimeWBoss = WorldBossHotfixGameInterface.GetTodayCDGotBelongTimesFromServer(2);
								int mDropTimesWBoss = WorldBossHotfixGameInterface.GetBossBelongTimesFromServer(2);
								return WorldBossHotfixGameInterface.
									       GetBossBelongTimesConfig(2) +
								       mTimesByTimeWBoss - mDropTimesWBoss;
							}
						}

						return 0;
					}
					case (int) ActivityId.WorldBoss3:
					{
						if ((GameInstance.Game != null) && (GameInstance.Game.GameScene != null) &&
						    (GameInstance.Game.GameScene.Leader != null) &&
						    (GameInstance.Game.GameScene.Leader.CurRoleData != null))
						{
							WorldBossData wboss = GameInstance.Game.GameScene.Leader.CurRoleData.worldBossData;
							if (wboss != null)
							{
								int mTimesByTimeWBoss = WorldBossHotfixGameInterface.GetTodayCDGotBelongTimesFromServer(3);
								int mDropTimesWBoss = WorldBossHotfixGameInterface.GetBossBelongTimesFromServer(3);
								return WorldBossHotfixGameInterface.
									       GetBossBelongTimesConfig(3) +
								       mTimesByTimeWBoss - mDropTimesWBoss;
							}
						}

						return 0;
					}
					case (int) ActivityId.JingJiChang:
					{
						if ((Global.Data != null) && (Global.Data.roleData != null) && Global.Data.roleData.ArenaServerData != null)
						{
							return ModuleManager.Instance.GetUILogic<ArenaMainModule>().MaxTimesLimit -
							       Global.Data.roleData.ArenaServerData.ChallengeTimes;
						}

						return 0;
					}
					case (int) ActivityId.GuaiWuJiHui:
					{
						return (int) Framework.Hotfix.HotfixManager.Instance.InvokeModuleMethod(
							"AldaRix.GameLogic.TrainingLogic", "GetJingYingGuaiNum");
					}
					case (int) ActivityId.LoveNations:
					{
						return (int) Framework.Hotfix.HotfixManager.Instance.InvokeModuleMethod(
							"AldaRix.GameLogic.ZMChuanDaoModule", "GetChuanDaoCurNum");
					}
					case (int) ActivityId.EscortActivity:
					{
						return EscortInterface.GetEscortTimes();
					}
					case (int) ActivityId.DiGuoJiaoGuan:
					{
						return (int) Framework.Hotfix.HotfixManager.Instance.InvokeModuleMethod(
							"AldaRix.GameLogic.DiGuoJiaoGuanModule", "GetCurQuestionIndex");
					}
					case (int) ActivityId.LieMoTaLu:
					{
						LieMoData lieMoData = (LieMoData) Framework.Hotfix.HotfixManager.Instance.InvokeModuleMethod(
							"AldaRix.GameLogic.TrainingLogic", "get_TrainingData");
						if (lieMoData == null)
						{
							return 0;
						}

						return lieMoData.KillMonsterNum;
					}
					case (int) ActivityId.XuanLing:
					{
						if (ChatModule.Instance.CurDaTiInfodata == null)
						{
							return 0;
						}

						return ChatModule.Instance.CurDaTiInfodata.CurQuestion;
					}
					case (int) ActivityId.PetMiJing:
					{
						return PetInterface.GetPetMJEnterNum();
					}
					case (int) ActivityId.WolfSoulFort:
					{
						return WolfSoulForttHotfixGameInterface.GetCurDoNum();
					}
					case (int) ActivityId.TianChongLin:
					{
						return Global.Data.CollectNum;
					}

					default:
					{
						// Without a TimesID the count comes from activation data, 0 when absent.
						if (TimesID <= 0)
						{
							ActivationItemData itemData =
								ActivityPointAwardModule.Instance.GetActivationItemData(ID);
							if (itemData == null)
							{
								return 0;
							}

							return itemData.ActFinishedTimes;
						}

						// The value from GetFuBenResAwardNum is subtracted from ActivityTime: with
						// ActivityTime 3 and a value of 1 the result is 2.
						int curNum = Global.GetFuBenResAwardNum(TimesID);
						if (curNum > ActivityTime)
						{
							return ActivityTime;
						}

						if (curNum < 0)
						{
							return 0;
						}

						return ActivityTime - curNum;
					}
				}
			}
		}

		/// <summary>
		/// Sweepable count is the sweep maximum minus the current count, so a maximum of 5 with 2
		/// done gives 3. ZhanMengShiLian derives its current count from dailyPrestigeData and task
		/// data instead of GetCurDoNum.
		/// </summary>
		public int GetCanMopUpNum()
		{
			if (ActivityLogic.GetCanMopUpNum != null)
			{
				if (ActivityLogic.GetCanMopUpNum.ContainsKey(ID))
				{
					return ActivityLogic.GetCanMopUpNum[ID](this);
				}
				else if (ActivityLogic.GetCanMopUpNum.ContainsKey(0))
				{
					return ActivityLogic.GetCanMopUpNum[0](this);
				}
			}
			int curNum = 0;
			int maxNum = GetMaxMopUpNum();
			switch (ID)
			{
				case (int) ActivityId.ZhanMengShiLian:
				{
					if (Global.Data.roleData == null || Global.Data.roleData.dailyPrestigeData == null)
					{
						curNum = 0;
						break;
					}

					// With no progress the count is 0 when the legion task is the ShiLiTaskDefault
					// task, else the maximum; at or above Complete it is 0 after a reset and the
					// maximum before; in between it is the progress, minus one when the current
					// task is not the default one.
					if (Global.Data.roleData.dailyPrestigeData.taskprogress <= 0)
					{
						TaskData tempTaskData =
							LeaderTaskDataHelper.GetTaskDataByTaskType(
								(int) TaskCategoryType.eCategoryLegionChallengeTask);
						if (tempTaskData != null && tempTaskData.TaskID ==
						    UnifiedConfig.SpecialPara.GetIntData("ShiLiTaskDefault"))
						{
							curNum = 0;
						}
						else
						{
							curNum = maxNum;
						}
					}
					else if (Global.Data.roleData.dailyPrestigeData.taskprogress >=
					         UnifiedConfig.SpecialPara.GetIntData("Complete"))
					{
						if (Global.Data.roleData.dailyPrestigeData.resettimes > 0)
						{
							curNum = 0;
						}
						else
						{
							curNum = maxNum;
						}
					}
					else
					{
						TaskData tempTaskData =
							LeaderTaskDataHelper.GetTaskDataByTaskType(
								(int) TaskCategoryType.eCategoryLegionChallengeTask);
						if (tempTaskData != null && tempTaskData.TaskID !=
						    UnifiedConfig.SpecialPara.GetIntData("ShiLiTaskDefault"))
						{
							curNum = Global.Data.roleData.dailyPrestigeData.taskprogress - 1;
						}
						else
						{
							curNum = Global.Data.roleData.dailyPrestigeData.taskprogress;
						}
					}

					break;
				}
				default:
				{
					curNum = GetCurDoNum();
					break;
				}
			}

			int mCanMopUpNum = maxNum - curNum;
			return mCanMopUpNum;
		}

		/// <summary>
		/// ZhanMengShiLian scales ActivityTime by completed rounds and returns the larger of that
		/// and the Resetting parameter times ActivityTime; every other ID uses GetMaxDoNum.
		/// </summary>
		public int GetMaxMopUpNum()
		{
			if (ActivityLogic.GetMaxMopUpNum != null)
			{
				if (ActivityLogic.GetMaxMopUpNum.ContainsKey(ID))
				{
					return ActivityLogic.GetMaxMopUpNum[ID](this);
				}
				else if (ActivityLogic.GetMaxMopUpNum.ContainsKey(0))
				{
					return ActivityLogic.GetMaxMopUpNum[0](this);
				}
			}
			switch (ID)
			{
				case (int) ActivityId.ZhanMengShiLian:
				{
					if (Global.Data.roleData == null || Global.Data.roleData.dailyPrestigeData == null)
					{
						return 0;
					}

					int mHadDoTimes = 0;
					if (Global.Data.roleData.dailyPrestigeData.taskprogress > 0)
					{
						if (Global.Data.roleData.dailyPrestigeData.taskprogress >=
						    UnifiedConfig.SpecialPara.GetIntData("Complete"))
						{
							mHadDoTimes = ActivityTime;
						}
						else
						{
							mHadDoTimes = (Global.Data.roleData.dailyPrestigeData.resettimes + 1) * ActivityTime;
						}
					}
					else
					{
						mHadDoTimes = Global.Data.roleData.dailyPrestigeData.resettimes * ActivityTime;
					}

					// Example: ActivityTime 10, resettimes 1 and progress between 1 and Complete
					// give 20; with Resetting 3 the bound is 30, which is returned.
					int maxResetNum = UnifiedConfig.SpecialPara.GetIntData("Resetting") * ActivityTime;
					if (mHadDoTimes < maxResetNum)
					{
						return maxResetNum;
					}

					return mHadDoTimes;
				}
			}

			return GetMaxDoNum();
		}

		/// <summary>
		/// False for a null list or an index outside it.
		/// </summary>
		public bool GetRedDotState(ActivityRedDotType inType)
		{
			int iType = (int) inType;
			if (mRedDotList == null || iType < 0 || iType >= mRedDotList.Count)
			{
				return false;
			}
			else
			{
				return mRedDotList[iType];
			}
		}

		/// <summary>
		/// Resets four dot slots to false and leaves them so when the state is ConditionNotReached,
		/// NotOpenInSeasonState or NotInToday. The activity-point slot follows the activity-point
		/// state, CanPlay needs the role level at least DisPlayLevel, and the other slots depend on
		/// the ID. Nothing changes when role data is missing.
		/// </summary>
		public void CalcuRedDotState()
		{
			if (ActivityLogic.CalcuRedDotState != null)
			{
				if (ActivityLogic.CalcuRedDotState.ContainsKey(ID))
				{
					ActivityLogic.CalcuRedDotState[ID](this);
					return;
				}
				else if (ActivityLogic.CalcuRedDotState.ContainsKey(0))
				{
					ActivityLogic.CalcuRedDotState[0](this);
					return;
				}
			}
			if (Global.Data == null ||
			    Global.Data.roleData == null)
			{
				return;
			}

			if (mRedDotList == null)
			{
				mRedDotList = new List<bool>();
			}

			// A list shorter than four is rebuilt with four false entries; a longer one keeps its
			// extra entries and only the first four are reset.
			if (mRedDotList.Count < 4)
			{
				mRedDotList.Clear();
				for (int i = 0; i < 4; i++)
				{
					mRedDotList.Add(false);
				}
			}
			else
			{
				for (int i = 0; i < 4; i++)
				{
					mRedDotList[i] = false;
				}
			}

			if ((GetState() == DailyActivityState.ConditionNotReached) ||
			    (GetState() == DailyActivityState.NotOpenInSeasonState) ||
			    (GetState() == DailyActivityState.NotInToday))
			{
				return;
			}

			// IsRFH is true when the normal state is CanSignUp; every case below except FuBen
			// lights CanPlay for it.
			bool IsRFH = (GetState() == DailyActivityState.CanSignUp);

			bool isActivitypointCanSignUp = (GetState(true) == DailyActivityState.CanSignUp);
			bool isActivitypointCanGet = (GetState(true) == DailyActivityState.CanGetCanGetActivationPoint);

			mRedDotList[(int) ActivityRedDotType.ActivityPoint] = isActivitypointCanSignUp || isActivitypointCanGet;

			switch (ID)
			{
				case (int) ActivityId.DiGuoXunLuo:
				{
					bool result = DiGuoXunLuoGameInterface.IsCanLingQu();
					mRedDotList[(int) ActivityRedDotType.CanPlay] = (result || IsRFH) &&
					                                                (Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = result;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				case (int) ActivityId.WaterCrystal:
				{
					bool isDoubleCrystal = false; //是否双倍
					int curtime = 0;
					int lefttime = 0;
					GetShuiJingtDoubleTime(out isDoubleCrystal, out curtime, out lefttime);
					int residuetimes = GetMaxDoNum() - GetCurDoNum();
					mRedDotList[(int) ActivityRedDotType.CanPlay] =
						((isDoubleCrystal && residuetimes > 0) || IsRFH) &&
						(Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = isDoubleCrystal;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				case (int) ActivityId.ShiLiRenWu:
				{
					bool result = EmpireTaskInterface.IsCanPlay();
					mRedDotList[(int) ActivityRedDotType.CanPlay] =
						(result || IsRFH) && (Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = result;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				case (int) ActivityId.GuanGuanJiuSheXian: //剧情活动
				{
					mRedDotList[(int) ActivityRedDotType.CanPlay] = (IsRFH &&
					                                                 (Global.Data.roleData.Level < DisPlayLevel) == false);
					mRedDotList[(int) ActivityRedDotType.CanGoto] = GetState() == DailyActivityState.CanGoTo;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				case (int) ActivityId.WorldBoss: //- BOSS降世
				case (int) ActivityId.LieMoTaLu:
				case (int) ActivityId.JingJiChang: //- 竞技场
				case (int) ActivityId.XuanLing:
				case (int) ActivityId.WEAK_BOSS:
				case (int) ActivityId.DiGuoJiaoGuan: //- 帝国教官
				case (int) ActivityId.WorldBoss2: //- 多人boss
				case (int) ActivityId.WorldBoss3: //- 跨服boss
				case (int) ActivityId.MingXiangXiuLian: // - 冥想修炼
				case (int) ActivityId.Rare_BOSS:
				{
					// These IDs read the red dot numbered 100050 plus the activity ID; LoveNations
					// and FuBen below use the same numbering.
					bool isRdReady = RedDotMain.GetRedDotIsActive((RedDotId) (100050 + ID));
					mRedDotList[(int) ActivityRedDotType.CanPlay] =
						(isRdReady || IsRFH) && (Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = isRdReady;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				case (int) ActivityId.ZQCityWarNew:
				{
					bool isRdReady = RedDotMain.GetRedDotIsActive(RedDotId.ZMKaoHuo);
					mRedDotList[(int) ActivityRedDotType.CanPlay] =
						IsRFH && (Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = isRdReady;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				case (int) ActivityId.LoveNations:
				{
					bool isRdReady = RedDotMain.GetRedDotIsActive((RedDotId) (100050 + ID));
					mRedDotList[(int) ActivityRedDotType.CanPlay] = IsRFH &&
					                                                (Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = isRdReady;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				case (int) ActivityId.FuBen:
				{
					bool isRdReady = RedDotMain.GetRedDotIsActive((RedDotId) (100050 + ID));
					mRedDotList[(int) ActivityRedDotType.CanPlay] =
						isRdReady && (Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = isRdReady;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
				default:
				{
					mRedDotList[(int) ActivityRedDotType.CanPlay] = IsRFH &&
					                                                (Global.Data.roleData.Level < DisPlayLevel) == false;
					mRedDotList[(int) ActivityRedDotType.CanGoto] = false;
					mRedDotList[(int) ActivityRedDotType.CanMopUp] = IsCanMopUp();
					break;
				}
			}
		}

		/// <summary>
		/// For the listed activities, blocks entry while the tick from GetJoinBangHuiCanDoActTick
		/// has not passed: the difference is divided by 1000 and by 60 into minutes and shown with
		/// LeaveZhanMengTime's second value divided by 60. Returns true when the hint was shown.
		/// </summary>
		public static bool CheckInZMCD(ActivityId activityId)
		{
			if (activityId == ActivityId.LuoLanChengZhan || activityId == ActivityId.UnderCity
			                                             || activityId == ActivityId.QiShengShi
			                                             || activityId == ActivityId.ZQCityWar
			                                             || activityId == ActivityId.ZQCityWarNew)
			{
				long tempIntTime = ZhanMengHotfixGameInterface.GetJoinBangHuiCanDoActTick() -
				                   TimeManager.GetCorrectLocalTime();
				if (tempIntTime > 0)
				{
					// A difference of 90,000 gives 1 minute; 30,000 gives 0, which is shown as 1.
					long tempMinutes = tempIntTime / 1000 / 60;
					Super.HintMainText(string.Format(Global.GetLang("ZhanMengCD_Tips2"),
						UnifiedConfig.SpecialPara.GetIntArrData("LeaveZhanMengTime")[1] / 60f,
						(tempMinutes == 0 ? 1 : tempMinutes)));
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 目前该功能没有功能开启显示需求(【可扫荡活动】扫荡界面隐藏未开放的活动)
		/// 1.活动可以参与
		/// 2.是日常活动
		/// 3.可扫荡活动(MopupAwardID、MopupDesc、MopupSystemOpen、MopupCostItem 填写的活动)
		/// 4.系统开放(SystemOpenID.ActivityMopUpTotal)
		/// - 不符合SystemOpenID.ActivityMopUpTotal的功能开启，直接发挥自身状态(满还是错误状态 具体看客户端)
		/// - 可扫荡活动显示就满足条件1，是否可以用某个活动扫荡就在自己查看控制
		/// - 扫荡计数器显示，单独计数器组件控制密度调整，同时区分
		/// </summary>
		/// <returns></returns>
		public bool IsCanMopUp(bool inIsForDisplayInWidget = false)
		{
			// TianChongLin also needs the month card feature open and card type 2 or 4 charged;
			// this check runs before any hook.
			if (ID == (int) ActivityId.TianChongLin)
			{
				if (!MSDKHub.IsMonthCardOpen())
				{
					return false;
				}

				if (!(bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic(
					    "AldaRix.GameLogic.YunYingActivityModule", "GetMonthCardIsCharge", 2) &&
				    !(bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic(
					    "AldaRix.GameLogic.YunYingActivityModule", "GetMonthCardIsCharge", 4))
				{
					return false;
				}
			}

			if (ActivityLogic.IsCanMopUp != null)
			{
				if (ActivityLogic.IsCanMopUp.ContainsKey(ID))
				{
					return ActivityLogic.IsCanMopUp[ID](this, inIsForDisplayInWidget);
				}
				else if (ActivityLogic.IsCanMopUp.ContainsKey(0))
				{
					return ActivityLogic.IsCanMopUp[0](this, inIsForDisplayInWidget);
				}
			}
			// Sweepable means category 6, a state other than ConditionNotReached or NotInToday,
			// and ActivityMopUpTotal open. For widget display that is enough; otherwise
			// MopupSystemOpen must be open and GetCanMopUpNum above zero.
			if ((ActivityCategoryList != null) && ActivityCategoryList.Contains(6) &&
			    GetState() != DailyActivityState.ConditionNotReached && GetState() != DailyActivityState.NotInToday &&
			    SystemOpen.IsGongNengOpend(SystemOpenID.ActivityMopUpTotal) == true)
			{
				if (inIsForDisplayInWidget == false)
				{
					if (!SystemOpen.IsGongNengOpend(MopupSystemOpen))
					{
						return false;
					}

					if (!(GetCanMopUpNum() > 0))
					{
						return false;
					}
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the first MopupCostMoneyAry value and the second times the sweepable count, so
		/// [3, 20] with 4 sweeps gives (3, 80); otherwise the default pair (0, 0).
		/// </summary>
		public KeyValuePair<int, long> GetMopUpCostInfo()
		{
			KeyValuePair<int, long> resultMopInfo = new KeyValuePair<int, long>();
			if ((IsCanMopUp()) && (MopupCostMoneyAry != null) && (MopupCostMoneyAry.Length >= 2))
			{
				return new KeyValuePair<int, long>(MopupCostMoneyAry[0],
					MopupCostMoneyAry[1] * GetCanMopUpNum());
			}

			return resultMopInfo;
		}
		#endregion

		/// <summary>
		/// Negative indexes are ignored; an index past the end first pads the list with false
		/// entries.
		/// </summary>
		public void SetRedDotState(int inIndex, bool inState)
		{
			if (inIndex < 0)
			{
				return;
			}
			else if (inIndex < mRedDotList.Count)
			{
				mRedDotList[inIndex] = inState;
			}
			else
			{
				while (inIndex >= mRedDotList.Count)
				{
					mRedDotList.Add(false);
				}

				mRedDotList[inIndex] = inState;
			}
		}
		#endregion
	}
}
