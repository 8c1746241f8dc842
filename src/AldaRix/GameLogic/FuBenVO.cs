/*
 * Wraps one row of a FlatBuffers table of dungeon entries and adds static lookups over every row
 * of that table. Each property reads its field lazily from the table view __p, which __init sets,
 * and caches the value in a matching m-prefixed field, so __init must run before any property is
 * read. The static helpers enumerate FlatBufferVO<FuBenVO>.Instance.GetData and filter rows by map
 * code, ID range, use, tab or times ID, or fetch one row by key. A few derived members reinterpret
 * stored fields: flags compared with 1 or 0, the two-element cost array split into item and count,
 * a reward string split into integers, and a delay divided by 1000.
 */
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    ///<summary>
    /// 次元副本
    ///</summary>
    public class FuBenVO : FlatBuffers.IFlatbufferObject
    {
        /// <summary>
        /// FlatBuffers table view over this row: bb is the byte buffer and bb_pos the row's start,
        /// and every accessor below resolves its field through it.
        /// </summary>
        public FlatBuffers.Table __p;
        /// <summary>
        /// Points the view at a row. The m* caches are not cleared here, so if an instance is moved
        /// to another position, any field already read keeps the earlier row's value.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

		//双人副本类型
		public bool IsDuoRenFuBen
		{
			// True only when TargetType is exactly 1; an absent field reads as 0 and gives false.
			get { return  this.TargetType == 1; }
		}

		// 该副本是否只显示该副本任务
		public bool IsOnlyShowFuBenTask()
		{
			// A null array (no vector) and an empty one both count as not restricted, so only a
			// row listing at least one task returns true.
			if( ContainTask != null && ContainTask.Length != 0 )
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// 获取每日可进入次数
		/// </summary>
		public int GetFuBenMaxNumOfDay(out int maxFinishNum)
		{
			// Both limits come straight from the row: the return value is EnterNumber and the out
			// value is FinishNumber, each 0 when its field is absent.
			maxFinishNum = FinishNumber;
			return EnterNumber;
		}

		public static int GetFuBenIdByMapCode(int mapCode)
		{
			// 0 doubles as the not-found result, so callers cannot tell a missing map from a row
			// whose ID field is absent or 0.
			int ret = 0;
			FuBenVO target = GetFuBenVOByMapCode(mapCode);
			if(target != null)
			{
				ret = target.ID; 
			}
			return ret;
		}

		public static FuBenVO GetFuBenVOByMapCode ( int mapCode )
		{
			FuBenVO ret = null;
			
			// Linear scan over every row on each call; the first row in enumeration order whose
			// MapCode matches wins, so when several rows share a map code the later ones are never
			// returned.
			foreach (KeyValuePair<int, FuBenVO> kv in FlatBufferVO<FuBenVO>.Instance.GetData(""))
			{
				if (kv.Value.MapCode == mapCode)
				{
					ret = kv.Value;
					break;
				}
			}

			return ret;
		}

		///<summary>
		///FuBenVO表中的containTask用来判断，进入某些地图时是显示全部任务，还是进入副本显示副本内的任务
		///</summary>
		public static bool IsOnlyShowFuBenTask(int mapCode)
		{
			// An unknown map code gives false, the same as a row with no contained tasks, so the
			// full task list is shown.
			FuBenVO xVO = GetFuBenVOByMapCode(mapCode);
			if(xVO != null)
			{
				return xVO.IsOnlyShowFuBenTask();
			}

			return false;
		}

		public static List<FuBenVO> GetFuBenVOLstByID(int startID ,int endID)
		{
			List<FuBenVO> voLst = new List<FuBenVO>();
			foreach (KeyValuePair<int, FuBenVO> kv in FlatBufferVO<FuBenVO>.Instance.GetData(""))
			{
				int voId = kv.Value.ID;
				// Both bounds are inclusive: startID 100 and endID 102 keep IDs 100, 101 and 102;
				// a startID greater than endID yields an empty list, never null.
				if (voId >= startID && voId <= endID)
				{
					// Inserting at Count appends, so rows stay in the table's enumeration order.
					voLst.Insert(voLst.Count, kv.Value);
				}
			}
			return voLst;
		}
		
		///<summary>
		///通过fubenuse字段获取地图列表
		///</summary>
		public static List<FuBenVO> GetFuBenVOLstByFuBenUse(int fuBenUse)
		{
			List<FuBenVO> voLst = new List<FuBenVO>();
			foreach (KeyValuePair<int, FuBenVO> kv in FlatBufferVO<FuBenVO>.Instance.GetData(""))
			{
				// Returns a possibly empty list of every matching row in enumeration order; rows
				// with no FuBenUse field match only when fuBenUse is 0.
				if (kv.Value.FuBenUse == fuBenUse)
					voLst.Add(kv.Value);
			}
			return voLst;
		}

		public static List<FuBenVO> GetFuBenVOLstByTabID(int TabID)
		{
			List<FuBenVO> voLst = new List<FuBenVO>();
			foreach (KeyValuePair<int, FuBenVO> kv in FlatBufferVO<FuBenVO>.Instance.GetData(""))
			{
				// Same filter shape as the FuBenUse lookup, keyed on TabID; an empty list, not
				// null, means no row matched.
				if (kv.Value.TabID == TabID)
					voLst.Add(kv.Value);
			}
			return voLst;
		}


        public static List<FuBenVO> GetFuBenVOByTimesID(int timesId)
        {
            List<FuBenVO> lst = new List<FuBenVO>();
            foreach (KeyValuePair<int, FuBenVO> kv in FlatBufferVO<FuBenVO>.Instance.GetData(""))
            {
                // Both conditions must hold, so rows sharing the times ID but with a FuBenUse
                // other than 1 are left out, unlike GetFubenVOByTimeID, which ignores FuBenUse.
                if (kv.Value.TimesID == timesId && kv.Value.FuBenUse == 1) lst.Add(kv.Value);
            }
            return lst;
        }


        public static FuBenVO GetFuBenVOById(int id)
        {
            // Direct keyed lookup with no null handling of its own; whatever GetData(int) returns
            // for an unknown id is passed through unchanged.
            FuBenVO data = FlatBufferVO<FuBenVO>.Instance.GetData(id);
            
            return data;
        }

		///<summary>
		///关卡名称通过id索引
		///</summary>
		public static string GetFuBenNameById(int id)
		{
			FuBenVO data = FlatBufferVO<FuBenVO>.Instance.GetData(id);
			
			// A missing row yields string.Empty rather than null, so the result can be shown
			// without a check.
			if (data != null)
			{
				return data.GetCopyName_Language();
			}
			
			return string.Empty;
		}

        public static FuBenVO GetFubenVOByTimeID(int timeID)
        {
            foreach (KeyValuePair<int, FuBenVO> kv in FlatBufferVO<FuBenVO>.Instance.GetData(""))
            {
                // Returns the first row in enumeration order with this TimesID, whatever its
                // FuBenUse, or null when none matches.
                if (kv.Value.TimesID == timeID)
                {
                    return kv.Value;
                }
            }

            return null;
        }

        


		///<summary>
		///通关奖励
		///</summary>
		public static List<int> GetRewards(int mapCode)
		{
			List<int> ret = null;
			
			// The row is fetched with the same keyed GetData(int) lookup as GetFuBenVOById, so the
			// argument is used as that key.
			FuBenVO tempVO = FlatBufferVO<FuBenVO>.Instance.GetData(mapCode);
			if (tempVO != null && !string.IsNullOrEmpty(tempVO.RewardGoods))
			{
				// Splitting a non-empty string on '|' always gives at least one piece, so the list
				// is created whenever RewardGoods has text; for example "101|202" gives [101,
				// 202].
				string[] itemAry = tempVO.RewardGoods.Split('|');
				if (itemAry.Length > 0)
				{
					ret = new List<int>();
					for (int i = 0; i < itemAry.Length; i++)
					{
						// Each piece must be a plain integer. int.Parse throws on an empty piece,
						// such as one left by a trailing or doubled '|', or on any non-numeric
						// text, and the exception propagates to the caller.
						ret.Add(int.Parse(itemAry[i]));
					}
				}
			}
			
			// The result is null, not an empty list, when the row is missing or has no RewardGoods
			// text.
			return ret;
		}

		///<summary>
		///副本难度类型
		///</summary>
		public int DifficultyType
		{
			get
			{
				// Alias for FuBenLevel, so both read and cache through mFuBenLevel.
				return FuBenLevel;
			}
		}

		/// <summary>
		/// Cache fields for the accessors below. int.MinValue marks an int not yet read, and null
		/// marks a string or array not yet read; a field whose stored value equals the sentinel, or
		/// an absent string or vector, is read from the buffer again on every access.
		/// </summary>
		public int mID = int.MinValue;
		public int mTabID = int.MinValue;
		public string mCopyName = null;
		public int mFuBenUse = int.MinValue;
		public int mFuBenLimit = int.MinValue;
		public int mAssistance = int.MinValue;
		public int mUpCopyID = int.MinValue;
		public int mDownCopyID = int.MinValue;
		public int mMapCode = int.MinValue;
		public int mKillAll = int.MinValue;
		public int mFuBenLevel = int.MinValue;
		public int mTargetType = int.MinValue;
		public int mMinZhuanSheng = int.MinValue;
		public int mShowLevel = int.MinValue;
		public int mMinLevel = int.MinValue;
		public int mMinTeamLevel = int.MinValue;
		public int mMaxZhuanSheng = int.MinValue;
		public int mMaxLevel = int.MinValue;
		public int mVIPLevel = int.MinValue;
		public int mUnlockTaskID = int.MinValue;
		public int mDisplay = int.MinValue;
		public int mCopyType = int.MinValue;
		public int mEnterNumber = int.MinValue;
		public int mSystemTimes = int.MinValue;
		public int mFinishNumber = int.MinValue;
		public int mWeekEnterNumber = int.MinValue;
		public int mReward = int.MinValue;
		public int[] mCostItems = null;
		public int mEnterGoods = int.MinValue;
		public int mGoodsNumber = int.MinValue;
		public int mNeedYuanBao = int.MinValue;
		public string mRewardGoods = null;
		public int mZhanLiCheck = int.MinValue;
		public int mZhanLi = int.MinValue;
		public string mPreview2 = null;
		public string mEffect = null;
		public int mBossID = int.MinValue;
		public int mShowBossID = int.MinValue;
		public string mBossIcon = null;
		public string mBossGoodsList = null;
		public int mPerfectAwardID = int.MinValue;
		public int mPartAwardID = int.MinValue;
		public int mMonsterTotalNum = int.MinValue;
		public int mMonsterStageNum = int.MinValue;
		public int mRemind = int.MinValue;
		public int mOpenmovie = int.MinValue;
		public int mLimitIdle = int.MinValue;
		public int mFinishCG = int.MinValue;
		public int mRecommend = int.MinValue;
		public int mTaskID = int.MinValue;
		public int[] mContainTask = null;
		public int mTimesID = int.MinValue;
		public string mXiaoGuaiDrop = null;
		public string mSaoDangJiangLi = null;
		public string mDescribe = null;
		public string mContext = null;
		public int mNumenBag = int.MinValue;
		public int mIsBoxFuben = int.MinValue;
		public int mHelpCount = int.MinValue;
		public int mFriendValue = int.MinValue;
		public int mAllianceHelpValue = int.MinValue;
		public int mAwardCount = int.MinValue;
		public int mEndTime = int.MinValue;
		public int mIsFriendBonus = int.MinValue;
		public int mSerialKill = int.MinValue;
		public int mWaitTimeID = int.MinValue;
		public int mEndDelayTIme = int.MinValue;
		public int mPromptLv = int.MinValue;
		public string mFaceTo = null;
		public string mFirstRewardGoods = null;
		public int ID
		{
		  get
		  {
			int o;
			if (mID != int.MinValue) return mID;
			// __offset(4) looks up vtable slot 0, and each later field uses the next slot 2 bytes
			// on (6, 8, 10 and so on). A result of 0 means the field is absent in this row, and
			// the FlatBuffers default 0 is cached instead.
			o = this.__p.__offset(4); mID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mID;
		  }
		}
		public int TabID
		{
		  get
		  {
			int o;
			if (mTabID != int.MinValue) return mTabID;
			o = this.__p.__offset(6); mTabID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mTabID;
		  }
		}
		public string CopyName
		{
		  get
		  {
			int o;
			if (mCopyName != null) return mCopyName;
			// Strings follow the same pattern but yield null when absent; __string decodes the
			// stored UTF-8 bytes into a string, which is then cached.
			o = this.__p.__offset(8); mCopyName = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mCopyName;
		  }
		}
		public int FuBenUse
		{
		  get
		  {
			int o;
			if (mFuBenUse != int.MinValue) return mFuBenUse;
			o = this.__p.__offset(10); mFuBenUse = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mFuBenUse;
		  }
		}
		public int FuBenLimit
		{
		  get
		  {
			int o;
			if (mFuBenLimit != int.MinValue) return mFuBenLimit;
			o = this.__p.__offset(12); mFuBenLimit = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mFuBenLimit;
		  }
		}
		public int Assistance
		{
		  get
		  {
			int o;
			if (mAssistance != int.MinValue) return mAssistance;
			o = this.__p.__offset(14); mAssistance = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mAssistance;
		  }
		}
		public int UpCopyID
		{
		  get
		  {
			int o;
			if (mUpCopyID != int.MinValue) return mUpCopyID;
			o = this.__p.__offset(16); mUpCopyID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mUpCopyID;
		  }
		}
		public int DownCopyID
		{
		  get
		  {
			int o;
			if (mDownCopyID != int.MinValue) return mDownCopyID;
			o = this.__p.__offset(18); mDownCopyID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mDownCopyID;
		  }
		}
		public int MapCode
		{
		  get
		  {
			int o;
			if (mMapCode != int.MinValue) return mMapCode;
			o = this.__p.__offset(20); mMapCode = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMapCode;
		  }
		}
		public int KillAll
		{
		  get
		  {
			int o;
			if (mKillAll != int.MinValue) return mKillAll;
			o = this.__p.__offset(22); mKillAll = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mKillAll;
		  }
		}
		public int FuBenLevel
		{
		  get
		  {
			int o;
			if (mFuBenLevel != int.MinValue) return mFuBenLevel;
			o = this.__p.__offset(24); mFuBenLevel = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mFuBenLevel;
		  }
		}
		public int TargetType
		{
		  get
		  {
			int o;
			if (mTargetType != int.MinValue) return mTargetType;
			o = this.__p.__offset(26); mTargetType = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mTargetType;
		  }
		}
		public int MinZhuanSheng
		{
		  get
		  {
			int o;
			if (mMinZhuanSheng != int.MinValue) return mMinZhuanSheng;
			o = this.__p.__offset(28); mMinZhuanSheng = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMinZhuanSheng;
		  }
		}
		public int ShowLevel
		{
		  get
		  {
			int o;
			if (mShowLevel != int.MinValue) return mShowLevel;
			o = this.__p.__offset(30); mShowLevel = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mShowLevel;
		  }
		}
		public int MinLevel
		{
		  get
		  {
			int o;
			if (mMinLevel != int.MinValue) return mMinLevel;
			o = this.__p.__offset(32); mMinLevel = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMinLevel;
		  }
		}
		public int MinTeamLevel
		{
		  get
		  {
			int o;
			if (mMinTeamLevel != int.MinValue) return mMinTeamLevel;
			o = this.__p.__offset(34); mMinTeamLevel = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMinTeamLevel;
		  }
		}
		public int MaxZhuanSheng
		{
		  get
		  {
			int o;
			if (mMaxZhuanSheng != int.MinValue) return mMaxZhuanSheng;
			o = this.__p.__offset(36); mMaxZhuanSheng = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMaxZhuanSheng;
		  }
		}
		public int MaxLevel
		{
		  get
		  {
			int o;
			if (mMaxLevel != int.MinValue) return mMaxLevel;
			o = this.__p.__offset(38); mMaxLevel = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMaxLevel;
		  }
		}
		public int VIPLevel
		{
		  get
		  {
			int o;
			if (mVIPLevel != int.MinValue) return mVIPLevel;
			o = this.__p.__offset(40); mVIPLevel = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mVIPLevel;
		  }
		}
		public int UnlockTaskID
		{
		  get
		  {
			int o;
			if (mUnlockTaskID != int.MinValue) return mUnlockTaskID;
			o = this.__p.__offset(42); mUnlockTaskID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mUnlockTaskID;
		  }
		}
		public int Display
		{
		  get
		  {
			int o;
			if (mDisplay != int.MinValue) return mDisplay;
			o = this.__p.__offset(44); mDisplay = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mDisplay;
		  }
		}
		public int CopyType
		{
		  get
		  {
			int o;
			if (mCopyType != int.MinValue) return mCopyType;
			o = this.__p.__offset(46); mCopyType = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mCopyType;
		  }
		}
		public int EnterNumber
		{
		  get
		  {
			int o;
			if (mEnterNumber != int.MinValue) return mEnterNumber;
			o = this.__p.__offset(48); mEnterNumber = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mEnterNumber;
		  }
		}
		public int SystemTimes
		{
		  get
		  {
			int o;
			if (mSystemTimes != int.MinValue) return mSystemTimes;
			o = this.__p.__offset(50); mSystemTimes = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mSystemTimes;
		  }
		}
		public int FinishNumber
		{
		  get
		  {
			int o;
			if (mFinishNumber != int.MinValue) return mFinishNumber;
			o = this.__p.__offset(52); mFinishNumber = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mFinishNumber;
		  }
		}
		public int WeekEnterNumber
		{
		  get
		  {
			int o;
			if (mWeekEnterNumber != int.MinValue) return mWeekEnterNumber;
			o = this.__p.__offset(54); mWeekEnterNumber = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mWeekEnterNumber;
		  }
		}
		public int Reward
		{
		  get
		  {
			int o;
			if (mReward != int.MinValue) return mReward;
			o = this.__p.__offset(56); mReward = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mReward;
		  }
		}
		public int[] GetCostItemsArray()
		{
            if (mCostItems == null)
            {
                // Vector slot 58 is read into an int array once and cached; EnterCostID and
                // EnterCostNum index this cache directly after calling here.
                mCostItems = this.__p.__vector_as_array<int>(58);
            }
			return mCostItems;
		}
		public int EnterGoods
		{
		  get
		  {
			int o;
			if (mEnterGoods != int.MinValue) return mEnterGoods;
			o = this.__p.__offset(60); mEnterGoods = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mEnterGoods;
		  }
		}
		public int GoodsNumber
		{
		  get
		  {
			int o;
			if (mGoodsNumber != int.MinValue) return mGoodsNumber;
			o = this.__p.__offset(62); mGoodsNumber = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mGoodsNumber;
		  }
		}
		public int NeedYuanBao
		{
		  get
		  {
			int o;
			if (mNeedYuanBao != int.MinValue) return mNeedYuanBao;
			o = this.__p.__offset(64); mNeedYuanBao = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mNeedYuanBao;
		  }
		}
		public string RewardGoods
		{
		  get
		  {
			int o;
			if (mRewardGoods != null) return mRewardGoods;
			o = this.__p.__offset(66); mRewardGoods = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mRewardGoods;
		  }
		}
		public int ZhanLiCheck
		{
		  get
		  {
			int o;
			if (mZhanLiCheck != int.MinValue) return mZhanLiCheck;
			o = this.__p.__offset(68); mZhanLiCheck = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mZhanLiCheck;
		  }
		}
		public int ZhanLi
		{
		  get
		  {
			int o;
			if (mZhanLi != int.MinValue) return mZhanLi;
			o = this.__p.__offset(70); mZhanLi = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mZhanLi;
		  }
		}
		public string Preview2
		{
		  get
		  {
			int o;
			if (mPreview2 != null) return mPreview2;
			o = this.__p.__offset(72); mPreview2 = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mPreview2;
		  }
		}
		public string Effect
		{
		  get
		  {
			int o;
			if (mEffect != null) return mEffect;
			o = this.__p.__offset(74); mEffect = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mEffect;
		  }
		}
		public int BossID
		{
		  get
		  {
			int o;
			if (mBossID != int.MinValue) return mBossID;
			o = this.__p.__offset(76); mBossID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mBossID;
		  }
		}
		public int ShowBossID
		{
		  get
		  {
			int o;
			if (mShowBossID != int.MinValue) return mShowBossID;
			o = this.__p.__offset(78); mShowBossID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mShowBossID;
		  }
		}
		public string BossIcon
		{
		  get
		  {
			int o;
			if (mBossIcon != null) return mBossIcon;
			o = this.__p.__offset(80); mBossIcon = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mBossIcon;
		  }
		}
		public string BossGoodsList
		{
		  get
		  {
			int o;
			if (mBossGoodsList != null) return mBossGoodsList;
			o = this.__p.__offset(82); mBossGoodsList = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mBossGoodsList;
		  }
		}
		public int PerfectAwardID
		{
		  get
		  {
			int o;
			if (mPerfectAwardID != int.MinValue) return mPerfectAwardID;
			o = this.__p.__offset(84); mPerfectAwardID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mPerfectAwardID;
		  }
		}
		public int PartAwardID
		{
		  get
		  {
			int o;
			if (mPartAwardID != int.MinValue) return mPartAwardID;
			o = this.__p.__offset(86); mPartAwardID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mPartAwardID;
		  }
		}
		public int MonsterTotalNum
		{
		  get
		  {
			int o;
			if (mMonsterTotalNum != int.MinValue) return mMonsterTotalNum;
			o = this.__p.__offset(88); mMonsterTotalNum = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMonsterTotalNum;
		  }
		}
		public int MonsterStageNum
		{
		  get
		  {
			int o;
			if (mMonsterStageNum != int.MinValue) return mMonsterStageNum;
			o = this.__p.__offset(90); mMonsterStageNum = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mMonsterStageNum;
		  }
		}
		public int Remind
		{
		  get
		  {
			int o;
			if (mRemind != int.MinValue) return mRemind;
			o = this.__p.__offset(92); mRemind = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mRemind;
		  }
		}
		public int Openmovie
		{
		  get
		  {
			int o;
			if (mOpenmovie != int.MinValue) return mOpenmovie;
			o = this.__p.__offset(94); mOpenmovie = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mOpenmovie;
		  }
		}
		public int LimitIdle
		{
		  get
		  {
			int o;
			if (mLimitIdle != int.MinValue) return mLimitIdle;
			o = this.__p.__offset(96); mLimitIdle = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mLimitIdle;
		  }
		}
		public int FinishCG
		{
		  get
		  {
			int o;
			if (mFinishCG != int.MinValue) return mFinishCG;
			o = this.__p.__offset(98); mFinishCG = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mFinishCG;
		  }
		}
		public int Recommend
		{
		  get
		  {
			int o;
			if (mRecommend != int.MinValue) return mRecommend;
			o = this.__p.__offset(100); mRecommend = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mRecommend;
		  }
		}
		public int TaskID
		{
		  get
		  {
			int o;
			if (mTaskID != int.MinValue) return mTaskID;
			o = this.__p.__offset(102); mTaskID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mTaskID;
		  }
		}
		public int[] GetContainTaskArray()
		{
            if (mContainTask == null)
            {
                // Same lazy read as the cost array, for slot 104; ContainTask is only a property
                // wrapper over this method.
                mContainTask = this.__p.__vector_as_array<int>(104);
            }
			return mContainTask;
		}
		public int[] ContainTask
		{
		  get
		  {
			return GetContainTaskArray();
		  }
		}
		public int TimesID
		{
		  get
		  {
			int o;
			if (mTimesID != int.MinValue) return mTimesID;
			o = this.__p.__offset(106); mTimesID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mTimesID;
		  }
		}
		public string XiaoGuaiDrop
		{
		  get
		  {
			int o;
			if (mXiaoGuaiDrop != null) return mXiaoGuaiDrop;
			o = this.__p.__offset(108); mXiaoGuaiDrop = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mXiaoGuaiDrop;
		  }
		}
		public string SaoDangJiangLi
		{
		  get
		  {
			int o;
			if (mSaoDangJiangLi != null) return mSaoDangJiangLi;
			o = this.__p.__offset(110); mSaoDangJiangLi = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mSaoDangJiangLi;
		  }
		}
		public string Describe
		{
		  get
		  {
			int o;
			if (mDescribe != null) return mDescribe;
			o = this.__p.__offset(112); mDescribe = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mDescribe;
		  }
		}
		public string Context
		{
		  get
		  {
			int o;
			if (mContext != null) return mContext;
			o = this.__p.__offset(114); mContext = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mContext;
		  }
		}
        /// <summary>
        /// 是否是宝箱副本
        /// </summary>
        public bool isBoxFuben
        { 
            get
            {
                // Only the exact value 1 counts as a box dungeon; 0 from an absent field, or any
                // other value, gives false.
                return this.IsBoxFuben == 1;
            }
        }
        ///<summary>
        ///是否是符文副本
        ///</summary>
		public int NumenBag
		{
		  get
		  {
			int o;
			if (mNumenBag != int.MinValue) return mNumenBag;
			o = this.__p.__offset(116); mNumenBag = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mNumenBag;
		  }
		}
		public bool numenBag
		{
		  get
		  {
			// Unlike isBoxFuben, any positive value counts, so 2 is true while 0 and negatives are
			// false.
			return NumenBag > 0;
		  }
		}
		public int IsBoxFuben
		{
		  get
		  {
			int o;
			if (mIsBoxFuben != int.MinValue) return mIsBoxFuben;
			o = this.__p.__offset(118); mIsBoxFuben = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mIsBoxFuben;
		  }
		}
		public int EnterCostID
		{
	        get
	        {
	            // The cost pair is read as [item id, count] only when the vector holds exactly two
	            // entries. For example, [5001, 3] gives 5001 here and 3 from EnterCostNum, while a
	            // missing vector or one of length 1 or 3 gives 0 for both. GetCostItemsArray runs
	            // first so that mCostItems is filled before it is indexed.
	            return GetCostItemsArray() != null && mCostItems.Length == 2 ? mCostItems[0] : 0;
	        }
		}
		public int EnterCostNum
		{
	        get
	        {
	            // Second element of the same two-entry pair, under the same length rule.
	            return GetCostItemsArray() != null && mCostItems.Length == 2 ? mCostItems[1] : 0;
	        }
		}
		public int HelpCount
		{
		  get
		  {
			int o;
			if (mHelpCount != int.MinValue) return mHelpCount;
			o = this.__p.__offset(120); mHelpCount = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mHelpCount;
		  }
		}
		public int FriendValue
		{
		  get
		  {
			int o;
			if (mFriendValue != int.MinValue) return mFriendValue;
			o = this.__p.__offset(122); mFriendValue = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mFriendValue;
		  }
		}
		public int AllianceHelpValue
		{
		  get
		  {
			int o;
			if (mAllianceHelpValue != int.MinValue) return mAllianceHelpValue;
			o = this.__p.__offset(124); mAllianceHelpValue = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mAllianceHelpValue;
		  }
		}
		public int AwardCount
		{
		  get
		  {
			int o;
			if (mAwardCount != int.MinValue) return mAwardCount;
			o = this.__p.__offset(126); mAwardCount = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mAwardCount;
		  }
		}
		public int EndTime
		{
		  get
		  {
			int o;
			if (mEndTime != int.MinValue) return mEndTime;
			o = this.__p.__offset(128); mEndTime = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mEndTime;
		  }
		}
		public int IsFriendBonus
		{
		  get
		  {
			int o;
			if (mIsFriendBonus != int.MinValue) return mIsFriendBonus;
			o = this.__p.__offset(130); mIsFriendBonus = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mIsFriendBonus;
		  }
		}
		public int SerialKill
		{
		  get
		  {
			int o;
			if (mSerialKill != int.MinValue) return mSerialKill;
			o = this.__p.__offset(132); mSerialKill = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mSerialKill;
		  }
		}
		public int WaitTimeID
		{
		  get
		  {
			int o;
			if (mWaitTimeID != int.MinValue) return mWaitTimeID;
			o = this.__p.__offset(134); mWaitTimeID = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mWaitTimeID;
		  }
		}
		public int EndDelayTIme
		{
		  get
		  {
			int o;
			if (mEndDelayTIme != int.MinValue) return mEndDelayTIme;
			o = this.__p.__offset(136); mEndDelayTIme = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mEndDelayTIme;
		  }
		}

		public float EndDealyTime
		{
			// Divides the stored integer by 1000 as a float, so 1500 becomes 1.5f and an absent
			// field gives 0f; the cached integer stays in mEndDelayTIme.
			get { return EndDelayTIme / 1000f; }
		}

		public int PromptLv
		{
		  get
		  {
			int o;
			if (mPromptLv != int.MinValue) return mPromptLv;
			o = this.__p.__offset(138); mPromptLv = o != 0 ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
			return mPromptLv;
		  }
		}
		public string FaceTo
		{
		  get
		  {
			int o;
			if (mFaceTo != null) return mFaceTo;
			// The last two string slots, 140 and 142, use the same lazy null-when-absent rule as
			// CopyName.
			o = this.__p.__offset(140); mFaceTo = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mFaceTo;
		  }
		}
		public string FirstRewardGoods
		{
		  get
		  {
			int o;
			if (mFirstRewardGoods != null) return mFirstRewardGoods;
			o = this.__p.__offset(142); mFirstRewardGoods = o != 0 ? this.__p.__string(o + this.__p.bb_pos) : null;
			return mFirstRewardGoods;
		  }
		}
		
		/// ImplementInterface
		public int GetID()
		{
			// Identifier exposed through the implemented interface; it is the same cached value as
			// ID.
			return ID;
		}
		public string GetCopyName_Language()
		{
			// CopyName is passed unchanged to MultiLangModule.GetLangConfig, including null when
			// the row has no name; GetFuBenNameById relies on this method for display names.
			return MultiLangModule.GetLangConfig(CopyName);
		}
		public string GetDescribe_Language()
		{
			return MultiLangModule.GetLangConfig(Describe);
		}
		public string Context_Language
		{	
			get 
			{
				// Not cached here: each read calls GetLangConfig again on the cached raw Context
				// string.
				return MultiLangModule.GetLangConfig(Context);
			}
		}
		public void OnSwitchLangue()
		{
			
		}
    }
}
