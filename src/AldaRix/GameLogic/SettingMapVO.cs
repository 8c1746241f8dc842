/*
 * Reads one row of a map settings table straight out of a FlatBuffers buffer and adds map rules on
 * top of it. Each raw property looks up its slot through __p on first access, reads the int or
 * string, and caches it in a public m-field so later reads skip the buffer. __init must set the
 * buffer and position before any property is read. Derived properties parse the delimited string
 * columns into lists, arrays or text pairs and cache those too. The static helpers fetch the row
 * for the player's current map, or a given map code, through
 * FlatBufferVO<SettingMapVO>.Instance.GetData and answer questions from its columns, with two
 * static dictionaries holding per-map shield lists.
 */
using System;
using System.Collections.Generic;
using FlatBuffers;
using Framework;
using AldaRix.GameFramework;
using static AldaRix.GameFramework.Global;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 场景配置表（SettingMap）
    /// </summary>
	public class SettingMapVO : IFlatbufferObject
	{
		/// <summary>
		/// Wraps the FlatBuffers table: bb is the buffer and bb_pos is where this row starts inside
		/// it. Every getter reads through it, so it holds nothing usable until __init runs.
		/// </summary>
		public Table __p;
		
	    /// <summary>
	    /// Int columns share one pattern. int.MinValue in the backing field means "not read yet".
	    /// __offset gives the field's position relative to the row, or 0 when the row omits the
	    /// field. An omitted field reads as 0. Code is also returned by ID and GetID.
	    /// </summary>
	    public int Code {
	        get
	        {
	            // A stored value that is itself int.MinValue cannot be told apart from the
	            // sentinel, so such a value is read from the buffer again on every access instead
	            // of staying cached.
	            if (mCode == int.MinValue)
	            {
	                // FlatBuffers vtable slots run 4, 6, 8 and so on in steps of two, so slot 4 is
	                // the table's first field and each following property asks for the next slot.
	                int o = __p.__offset(4); 
	                // The slot offset is relative to the row, so bb_pos is added to get the
	                // absolute buffer position handed to GetInt.
	                mCode = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mCode;
	        }
	    }
        /// <summary>
        /// Public backing field; setting it back to Int32.MinValue makes the next Code read go to
        /// the buffer again.
        /// </summary>
        public int mCode = Int32.MinValue;

	    /// <summary>
	    /// String columns use null as the "not read yet" marker. A field absent from the row yields
	    /// null, so it is looked up again on every access. Name is the key that GetName_Language
	    /// passes to MultiLangModule.GetLangConfig.
	    /// </summary>
	    public String Name {
	        get
	        {
	            if (mName == null)
	            {
	                int o = __p.__offset(6);
	                // __string follows the reference stored at the slot to the string data, and it
	                // is only called when the slot exists.
	                mName = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mName;
	        }
	    }
        public string mName = null;

	    public String PakPartID {
	        get
	        {
	            if (mPakPartID == null)
	            {
	                int o = __p.__offset(8);
	                mPakPartID = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mPakPartID;
	        }
	    }
        public string mPakPartID = null;

	    /// <summary>
	    /// MapType is what GetMapTypeByID returns, what GetVOByMapType matches against the enum
	    /// value, and what IsNonFuBenMap compares with 0.
	    /// </summary>
	    public int MapType {
	        get
	        {
	            if (mMapType == int.MinValue)
	            {
	                int o = __p.__offset(10);
	                mMapType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mMapType;
	        }
	    }
        public int mMapType = Int32.MinValue;

	    public int SceneType {
	        get
	        {
	            if (mSceneType == int.MinValue)
	            {
	                int o = __p.__offset(12);
	                mSceneType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mSceneType;
	        }
	    }
        public int mSceneType = Int32.MinValue;

	    public int OccupationLevel {
	        get
	        {
	            if (mOccupationLevel == int.MinValue)
	            {
	                int o = __p.__offset(14);
	                mOccupationLevel = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mOccupationLevel;
	        }
	    }
        public int mOccupationLevel = Int32.MinValue;

	    public int Level {
	        get
	        {
	            if (mLevel == int.MinValue)
	            {
	                int o = __p.__offset(16);
	                mLevel = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mLevel;
	        }
	    }
        public int mLevel = Int32.MinValue;

	    /// <summary>
	    /// Copy feeds IsFuben, which treats any value above 0 as an instance map.
	    /// </summary>
	    public int Copy {
	        get
	        {
	            if (mCopy == int.MinValue)
	            {
	                int o = __p.__offset(18);
	                mCopy = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mCopy;
	        }
	    }
        public int mCopy = Int32.MinValue;

	    public int Button {
	        get
	        {
	            if (mButton == int.MinValue)
	            {
	                int o = __p.__offset(20);
	                mButton = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mButton;
	        }
	    }
        public int mButton = Int32.MinValue;

	    public int ButtonMove {
	        get
	        {
	            if (mButtonMove == int.MinValue)
	            {
	                int o = __p.__offset(22);
	                mButtonMove = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mButtonMove;
	        }
	    }
        public int mButtonMove = Int32.MinValue;

	    /// <summary>
	    /// TeamSet above 0 makes IsNeedTeam true.
	    /// </summary>
	    public int TeamSet {
	        get
	        {
	            if (mTeamSet == int.MinValue)
	            {
	                int o = __p.__offset(24);
	                mTeamSet = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mTeamSet;
	        }
	    }
        public int mTeamSet = Int32.MinValue;

	    /// <summary>
	    /// TeamType is the comma-separated source that TeamTargetTypes turns into an int array.
	    /// </summary>
	    public String TeamType {
	        get
	        {
	            if (mTeamType == null)
	            {
	                int o = __p.__offset(26);
	                mTeamType = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mTeamType;
	        }
	    }
        public string mTeamType = null;

	    public int Employ {
	        get
	        {
	            if (mEmploy == int.MinValue)
	            {
	                int o = __p.__offset(28);
	                mEmploy = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mEmploy;
	        }
	    }
        public int mEmploy = Int32.MinValue;

	    public int TeamBuff {
	        get
	        {
	            if (mTeamBuff == int.MinValue)
	            {
	                int o = __p.__offset(30);
	                mTeamBuff = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mTeamBuff;
	        }
	    }
        public int mTeamBuff = Int32.MinValue;

	    /// <summary>
	    /// IsDuoRenFuBenFollow tests this for exactly 1, so any other non-zero value counts as
	    /// false there.
	    /// </summary>
	    public int TeamFollowType {
	        get
	        {
	            if (mTeamFollowType == int.MinValue)
	            {
	                int o = __p.__offset(32);
	                mTeamFollowType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mTeamFollowType;
	        }
	    }
        public int mTeamFollowType = Int32.MinValue;

	    public String FitLevel {
	        get
	        {
	            if (mFitLevel == null)
	            {
	                int o = __p.__offset(34);
	                mFitLevel = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mFitLevel;
	        }
	    }
        public string mFitLevel = null;

	    public int PicCode {
	        get
	        {
	            if (mPicCode == int.MinValue)
	            {
	                int o = __p.__offset(36);
	                mPicCode = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mPicCode;
	        }
	    }
        public int mPicCode = Int32.MinValue;

	    /// <summary>
	    /// Image is also exposed unchanged as PicName.
	    /// </summary>
	    public String Image {
	        get
	        {
	            if (mImage == null)
	            {
	                int o = __p.__offset(38);
	                mImage = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mImage;
	        }
	    }
        public string mImage = null;

	    public String Music {
	        get
	        {
	            if (mMusic == null)
	            {
	                int o = __p.__offset(40);
	                mMusic = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mMusic;
	        }
	    }
        public string mMusic = null;

	    public String Icon {
	        get
	        {
	            if (mIcon == null)
	            {
	                int o = __p.__offset(42);
	                mIcon = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mIcon;
	        }
	    }
        public string mIcon = null;

	    public String SmartMapMapping {
	        get
	        {
	            if (mSmartMapMapping == null)
	            {
	                int o = __p.__offset(44);
	                mSmartMapMapping = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mSmartMapMapping;
	        }
	    }
        public string mSmartMapMapping = null;

	    public String MapUIMapping {
	        get
	        {
	            if (mMapUIMapping == null)
	            {
	                int o = __p.__offset(46);
	                mMapUIMapping = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mMapUIMapping;
	        }
	    }
        public string mMapUIMapping = null;

	    public String ResName {
	        get
	        {
	            if (mResName == null)
	            {
	                int o = __p.__offset(48);
	                mResName = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mResName;
	        }
	    }
        public string mResName = null;

	    public int AutoStart {
	        get
	        {
	            if (mAutoStart == int.MinValue)
	            {
	                int o = __p.__offset(50);
	                mAutoStart = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mAutoStart;
	        }
	    }
        public int mAutoStart = Int32.MinValue;

	    public int ShowEntry {
	        get
	        {
	            if (mShowEntry == int.MinValue)
	            {
	                int o = __p.__offset(52);
	                mShowEntry = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mShowEntry;
	        }
	    }
        public int mShowEntry = Int32.MinValue;

	    public String EntryPic {
	        get
	        {
	            if (mEntryPic == null)
	            {
	                int o = __p.__offset(54);
	                mEntryPic = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mEntryPic;
	        }
	    }
        public string mEntryPic = null;

	    public String ButtonPos {
	        get
	        {
	            if (mButtonPos == null)
	            {
	                int o = __p.__offset(56);
	                mButtonPos = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mButtonPos;
	        }
	    }
        public string mButtonPos = null;

	    /// <summary>
	    /// ShowType casts IsFighting to MapShowType, and CanFlyAndRide blocks flying and riding
	    /// when that cast gives FubenSafe.
	    /// </summary>
	    public int IsFighting {
	        get
	        {
	            if (mIsFighting == int.MinValue)
	            {
	                int o = __p.__offset(58);
	                mIsFighting = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsFighting;
	        }
	    }
        public int mIsFighting = Int32.MinValue;

	    /// <summary>
	    /// LoadingImage holds an "image,text" pair, which LoadingFirstImage and LoadingFirstText
	    /// split.
	    /// </summary>
	    public String LoadingImage {
	        get
	        {
	            if (mLoadingImage == null)
	            {
	                int o = __p.__offset(60);
	                mLoadingImage = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mLoadingImage;
	        }
	    }
        public string mLoadingImage = null;

	    /// <summary>
	    /// EnterPic is split the same way into EnterPicG and EnterText.
	    /// </summary>
	    public String EnterPic {
	        get
	        {
	            if (mEnterPic == null)
	            {
	                int o = __p.__offset(62);
	                mEnterPic = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mEnterPic;
	        }
	    }
        public string mEnterPic = null;

	    /// <summary>
	    /// GatePos is the '|'-separated list of "x,y" pairs that GatePosG turns into Vector2
	    /// values.
	    /// </summary>
	    public String GatePos {
	        get
	        {
	            if (mGatePos == null)
	            {
	                int o = __p.__offset(64);
	                mGatePos = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mGatePos;
	        }
	    }
        public string mGatePos = null;

	    public int SliceTerrain {
	        get
	        {
	            if (mSliceTerrain == int.MinValue)
	            {
	                int o = __p.__offset(66);
	                mSliceTerrain = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mSliceTerrain;
	        }
	    }
        public int mSliceTerrain = Int32.MinValue;

	    public int RealiveType {
	        get
	        {
	            if (mRealiveType == int.MinValue)
	            {
	                int o = __p.__offset(68);
	                mRealiveType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveType;
	        }
	    }
        public int mRealiveType = Int32.MinValue;

	    public int RealiveTime {
	        get
	        {
	            if (mRealiveTime == int.MinValue)
	            {
	                int o = __p.__offset(70);
	                mRealiveTime = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveTime;
	        }
	    }
        public int mRealiveTime = Int32.MinValue;

	    public int CanSystemRelive {
	        get
	        {
	            if (mCanSystemRelive == int.MinValue)
	            {
	                int o = __p.__offset(72);
	                mCanSystemRelive = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mCanSystemRelive;
	        }
	    }
        public int mCanSystemRelive = Int32.MinValue;

	    public int RealiveFree {
	        get
	        {
	            if (mRealiveFree == int.MinValue)
	            {
	                int o = __p.__offset(74);
	                mRealiveFree = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveFree;
	        }
	    }
        public int mRealiveFree = Int32.MinValue;

	    public int RealiveCount {
	        get
	        {
	            if (mRealiveCount == int.MinValue)
	            {
	                int o = __p.__offset(76);
	                mRealiveCount = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveCount;
	        }
	    }
        public int mRealiveCount = Int32.MinValue;

	    /// <summary>
	    /// RealiveConsumeG casts RealiveConsume to RealiveCastType.
	    /// </summary>
	    public int RealiveConsume {
	        get
	        {
	            if (mRealiveConsume == int.MinValue)
	            {
	                int o = __p.__offset(78);
	                mRealiveConsume = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveConsume;
	        }
	    }
        public int mRealiveConsume = Int32.MinValue;

	    /// <summary>
	    /// RealiveCost above 0 makes RealiveCostG true.
	    /// </summary>
	    public int RealiveCost {
	        get
	        {
	            if (mRealiveCost == int.MinValue)
	            {
	                int o = __p.__offset(80);
	                mRealiveCost = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveCost;
	        }
	    }
        public int mRealiveCost = Int32.MinValue;

	    public String RealiveHP {
	        get
	        {
	            if (mRealiveHP == null)
	            {
	                int o = __p.__offset(82);
	                mRealiveHP = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mRealiveHP;
	        }
	    }
        public string mRealiveHP = null;

	    public int RealiveGoodsType {
	        get
	        {
	            if (mRealiveGoodsType == int.MinValue)
	            {
	                int o = __p.__offset(84);
	                mRealiveGoodsType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveGoodsType;
	        }
	    }
        public int mRealiveGoodsType = Int32.MinValue;

	    /// <summary>
	    /// GetRelifeGoodCast parses RealiveGoods as "key,value|key,value".
	    /// </summary>
	    public String RealiveGoods {
	        get
	        {
	            if (mRealiveGoods == null)
	            {
	                int o = __p.__offset(86);
	                mRealiveGoods = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mRealiveGoods;
	        }
	    }
        public string mRealiveGoods = null;

	    public int RealiveCurrencyID {
	        get
	        {
	            if (mRealiveCurrencyID == int.MinValue)
	            {
	                int o = __p.__offset(88);
	                mRealiveCurrencyID = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRealiveCurrencyID;
	        }
	    }
        public int mRealiveCurrencyID = Int32.MinValue;

	    /// <summary>
	    /// RealiveZuanShi has the same layout as RealiveGoods and is parsed by GetRelifeMoneyCast.
	    /// </summary>
	    public String RealiveZuanShi {
	        get
	        {
	            if (mRealiveZuanShi == null)
	            {
	                int o = __p.__offset(90);
	                mRealiveZuanShi = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mRealiveZuanShi;
	        }
	    }
        public string mRealiveZuanShi = null;

	    public String Goods {
	        get
	        {
	            if (mGoods == null)
	            {
	                int o = __p.__offset(92);
	                mGoods = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mGoods;
	        }
	    }
        public string mGoods = null;

	    public int BeiShu {
	        get
	        {
	            if (mBeiShu == int.MinValue)
	            {
	                int o = __p.__offset(94);
	                mBeiShu = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mBeiShu;
	        }
	    }
        public int mBeiShu = Int32.MinValue;

	    public int MoveType {
	        get
	        {
	            if (mMoveType == int.MinValue)
	            {
	                int o = __p.__offset(96);
	                mMoveType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mMoveType;
	        }
	    }
        public int mMoveType = Int32.MinValue;

	    public int ShiJieChuanSong {
	        get
	        {
	            if (mShiJieChuanSong == int.MinValue)
	            {
	                int o = __p.__offset(98);
	                mShiJieChuanSong = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mShiJieChuanSong;
	        }
	    }
        public int mShiJieChuanSong = Int32.MinValue;

	    public int CollectNow {
	        get
	        {
	            if (mCollectNow == int.MinValue)
	            {
	                int o = __p.__offset(100);
	                mCollectNow = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mCollectNow;
	        }
	    }
        public int mCollectNow = Int32.MinValue;

	    /// <summary>
	    /// IsAutoPickMap treats only a value of exactly 1 as true.
	    /// </summary>
	    public int ForgetCollect {
	        get
	        {
	            if (mForgetCollect == int.MinValue)
	            {
	                int o = __p.__offset(102);
	                mForgetCollect = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mForgetCollect;
	        }
	    }
        public int mForgetCollect = Int32.MinValue;

	    public int IsActiveMap {
	        get
	        {
	            if (mIsActiveMap == int.MinValue)
	            {
	                int o = __p.__offset(104);
	                mIsActiveMap = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsActiveMap;
	        }
	    }
        public int mIsActiveMap = Int32.MinValue;

	    public int GuaJiType {
	        get
	        {
	            if (mGuaJiType == int.MinValue)
	            {
	                int o = __p.__offset(106);
	                mGuaJiType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mGuaJiType;
	        }
	    }
        public int mGuaJiType = Int32.MinValue;

	    /// <summary>
	    /// MapFlags is a bit set. CanMountBattle reads the bits with values 32 and 64.
	    /// </summary>
	    public int MapFlags {
	        get
	        {
	            if (mMapFlags == int.MinValue)
	            {
	                int o = __p.__offset(108);
	                mMapFlags = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mMapFlags;
	        }
	    }
        public int mMapFlags = Int32.MinValue;

	    public int AIFlags {
	        get
	        {
	            if (mAIFlags == int.MinValue)
	            {
	                int o = __p.__offset(110);
	                mAIFlags = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mAIFlags;
	        }
	    }
        public int mAIFlags = Int32.MinValue;

	    public int Refresh {
	        get
	        {
	            if (mRefresh == int.MinValue)
	            {
	                int o = __p.__offset(112);
	                mRefresh = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRefresh;
	        }
	    }
        public int mRefresh = Int32.MinValue;

	    public String EnvironmentMusic {
	        get
	        {
	            if (mEnvironmentMusic == null)
	            {
	                int o = __p.__offset(114);
	                mEnvironmentMusic = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mEnvironmentMusic;
	        }
	    }
        public string mEnvironmentMusic = null;

	    public int VIP {
	        get
	        {
	            if (mVIP == int.MinValue)
	            {
	                int o = __p.__offset(116);
	                mVIP = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mVIP;
	        }
	    }
        public int mVIP = Int32.MinValue;

	    public int UiType {
	        get
	        {
	            if (mUiType == int.MinValue)
	            {
	                int o = __p.__offset(118);
	                mUiType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mUiType;
	        }
	    }
        public int mUiType = Int32.MinValue;

	    public int Live {
	        get
	        {
	            if (mLive == int.MinValue)
	            {
	                int o = __p.__offset(120);
	                mLive = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mLive;
	        }
	    }
        public int mLive = Int32.MinValue;

	    public int TeamPickType {
	        get
	        {
	            if (mTeamPickType == int.MinValue)
	            {
	                int o = __p.__offset(122);
	                mTeamPickType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mTeamPickType;
	        }
	    }
        public int mTeamPickType = Int32.MinValue;

	    public String LoadingPic {
	        get
	        {
	            if (mLoadingPic == null)
	            {
	                int o = __p.__offset(124);
	                mLoadingPic = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mLoadingPic;
	        }
	    }
        public string mLoadingPic = null;

	    public int MaxFlyHeight {
	        get
	        {
	            if (mMaxFlyHeight == int.MinValue)
	            {
	                int o = __p.__offset(126);
	                mMaxFlyHeight = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mMaxFlyHeight;
	        }
	    }
        public int mMaxFlyHeight = Int32.MinValue;

	    /// <summary>
	    /// PK drives IsCanChangePkMode, which tests != 0. Negative values therefore also allow a
	    /// change, unlike the &gt; 0 tests used by most other flags here.
	    /// </summary>
	    public int PK {
	        get
	        {
	            if (mPK == int.MinValue)
	            {
	                int o = __p.__offset(128);
	                mPK = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mPK;
	        }
	    }
        public int mPK = Int32.MinValue;

	    public int PayLoad {
	        get
	        {
	            if (mPayLoad == int.MinValue)
	            {
	                int o = __p.__offset(130);
	                mPayLoad = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mPayLoad;
	        }
	    }
        public int mPayLoad = Int32.MinValue;

	    public int AutoBlood {
	        get
	        {
	            if (mAutoBlood == int.MinValue)
	            {
	                int o = __p.__offset(132);
	                mAutoBlood = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mAutoBlood;
	        }
	    }
        public int mAutoBlood = Int32.MinValue;

	    public int AutoMagic {
	        get
	        {
	            if (mAutoMagic == int.MinValue)
	            {
	                int o = __p.__offset(134);
	                mAutoMagic = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mAutoMagic;
	        }
	    }
        public int mAutoMagic = Int32.MinValue;

	    public int AddictSwitch {
	        get
	        {
	            if (mAddictSwitch == int.MinValue)
	            {
	                int o = __p.__offset(136);
	                mAddictSwitch = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mAddictSwitch;
	        }
	    }
        public int mAddictSwitch = Int32.MinValue;

	    public String BorningCoord {
	        get
	        {
	            if (mBorningCoord == null)
	            {
	                int o = __p.__offset(138);
	                mBorningCoord = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mBorningCoord;
	        }
	    }
        public string mBorningCoord = null;

	    public int ServerType {
	        get
	        {
	            if (mServerType == int.MinValue)
	            {
	                int o = __p.__offset(140);
	                mServerType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mServerType;
	        }
	    }
        public int mServerType = Int32.MinValue;

	    public int UIRotate {
	        get
	        {
	            if (mUIRotate == int.MinValue)
	            {
	                int o = __p.__offset(142);
	                mUIRotate = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mUIRotate;
	        }
	    }
        public int mUIRotate = Int32.MinValue;

	    public int DefaultFreePitchAngle {
	        get
	        {
	            if (mDefaultFreePitchAngle == int.MinValue)
	            {
	                int o = __p.__offset(144);
	                mDefaultFreePitchAngle = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mDefaultFreePitchAngle;
	        }
	    }
        public int mDefaultFreePitchAngle = Int32.MinValue;

	    /// <summary>
	    /// IsCameraFollowOnFight reads this with &gt; 0.
	    /// </summary>
	    public int CameraFollowOnFight {
	        get
	        {
	            if (mCameraFollowOnFight == int.MinValue)
	            {
	                int o = __p.__offset(146);
	                mCameraFollowOnFight = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mCameraFollowOnFight;
	        }
	    }
        public int mCameraFollowOnFight = Int32.MinValue;

	    /// <summary>
	    /// IfFly is read by two methods: CanFly accepts any value above 0, while CanWingFly also
	    /// rejects 2.
	    /// </summary>
	    public int IfFly {
	        get
	        {
	            if (mIfFly == int.MinValue)
	            {
	                int o = __p.__offset(148);
	                mIfFly = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIfFly;
	        }
	    }
        public int mIfFly = Int32.MinValue;

	    public int IfRide {
	        get
	        {
	            if (mIfRide == int.MinValue)
	            {
	                int o = __p.__offset(150);
	                mIfRide = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIfRide;
	        }
	    }
        public int mIfRide = Int32.MinValue;

	    public int IfJump {
	        get
	        {
	            if (mIfJump == int.MinValue)
	            {
	                int o = __p.__offset(152);
	                mIfJump = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIfJump;
	        }
	    }
        public int mIfJump = Int32.MinValue;

	    public int IsPlayMoive {
	        get
	        {
	            if (mIsPlayMoive == int.MinValue)
	            {
	                int o = __p.__offset(154);
	                mIsPlayMoive = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsPlayMoive;
	        }
	    }
        public int mIsPlayMoive = Int32.MinValue;

	    public int SkillRockerType {
	        get
	        {
	            if (mSkillRockerType == int.MinValue)
	            {
	                int o = __p.__offset(156);
	                mSkillRockerType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mSkillRockerType;
	        }
	    }
        public int mSkillRockerType = Int32.MinValue;

	    public int IsShowTag {
	        get
	        {
	            if (mIsShowTag == int.MinValue)
	            {
	                int o = __p.__offset(158);
	                mIsShowTag = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsShowTag;
	        }
	    }
        public int mIsShowTag = Int32.MinValue;

	    public int IsShowAreaMap {
	        get
	        {
	            if (mIsShowAreaMap == int.MinValue)
	            {
	                int o = __p.__offset(160);
	                mIsShowAreaMap = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsShowAreaMap;
	        }
	    }
        public int mIsShowAreaMap = Int32.MinValue;

	    public int Fairyflags {
	        get
	        {
	            if (mFairyflags == int.MinValue)
	            {
	                int o = __p.__offset(162);
	                mFairyflags = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mFairyflags;
	        }
	    }
        public int mFairyflags = Int32.MinValue;

	    public int FairyCombatflags {
	        get
	        {
	            if (mFairyCombatflags == int.MinValue)
	            {
	                int o = __p.__offset(164);
	                mFairyCombatflags = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mFairyCombatflags;
	        }
	    }
        public int mFairyCombatflags = Int32.MinValue;

	    /// <summary>
	    /// Vector columns cache the whole array returned by __vector_as_array. The same array
	    /// instance goes to every caller, including SmartRadarShow, so changes one caller makes are
	    /// seen by all. If the call gives null, the cache stays null and the vector is read again
	    /// next time.
	    /// </summary>
	    public int[] GetRadarSmallArray() {
	        if (mRadarSmall == null)
	        {
	            mRadarSmall = __p.__vector_as_array<int>(166);
	        }
	        return mRadarSmall;
	    }
	    public int[] mRadarSmall = null;

	    /// <summary>
	    /// Uses the same caching as GetRadarSmallArray, for the vector in slot 168.
	    /// </summary>
	    public int[] GetRadarLargeArray() {
	        if (mRadarLarge == null)
	        {
	            mRadarLarge = __p.__vector_as_array<int>(168);
	        }
	        return mRadarLarge;
	    }
	    public int[] mRadarLarge = null;

	    public int ForbidSkillChange {
	        get
	        {
	            if (mForbidSkillChange == int.MinValue)
	            {
	                int o = __p.__offset(170);
	                mForbidSkillChange = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mForbidSkillChange;
	        }
	    }
        public int mForbidSkillChange = Int32.MinValue;

	    public int IsSwitch {
	        get
	        {
	            if (mIsSwitch == int.MinValue)
	            {
	                int o = __p.__offset(172);
	                mIsSwitch = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsSwitch;
	        }
	    }
        public int mIsSwitch = Int32.MinValue;

	    public int TargetShowType {
	        get
	        {
	            if (mTargetShowType == int.MinValue)
	            {
	                int o = __p.__offset(174);
	                mTargetShowType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mTargetShowType;
	        }
	    }
        public int mTargetShowType = Int32.MinValue;

	    public int GhostModel {
	        get
	        {
	            if (mGhostModel == int.MinValue)
	            {
	                int o = __p.__offset(176);
	                mGhostModel = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mGhostModel;
	        }
	    }
        public int mGhostModel = Int32.MinValue;

	    public int IsFashioPreview {
	        get
	        {
	            if (mIsFashioPreview == int.MinValue)
	            {
	                int o = __p.__offset(178);
	                mIsFashioPreview = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsFashioPreview;
	        }
	    }
        public int mIsFashioPreview = Int32.MinValue;

	    public int IsCounterAttack {
	        get
	        {
	            if (mIsCounterAttack == int.MinValue)
	            {
	                int o = __p.__offset(180);
	                mIsCounterAttack = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsCounterAttack;
	        }
	    }
        public int mIsCounterAttack = Int32.MinValue;

	    public int PowerSaveModeTime {
	        get
	        {
	            if (mPowerSaveModeTime == int.MinValue)
	            {
	                int o = __p.__offset(182);
	                mPowerSaveModeTime = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mPowerSaveModeTime;
	        }
	    }
        public int mPowerSaveModeTime = Int32.MinValue;

	    public int RadarDirection {
	        get
	        {
	            if (mRadarDirection == int.MinValue)
	            {
	                int o = __p.__offset(184);
	                mRadarDirection = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mRadarDirection;
	        }
	    }
        public int mRadarDirection = Int32.MinValue;

	    /// <summary>
	    /// IsSafeRegionAttack reports true when SafeAreaType is above 0.
	    /// </summary>
	    public int SafeAreaType {
	        get
	        {
	            if (mSafeAreaType == int.MinValue)
	            {
	                int o = __p.__offset(186);
	                mSafeAreaType = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mSafeAreaType;
	        }
	    }
        public int mSafeAreaType = Int32.MinValue;

	    public int MagicSoulflags {
	        get
	        {
	            if (mMagicSoulflags == int.MinValue)
	            {
	                int o = __p.__offset(188);
	                mMagicSoulflags = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mMagicSoulflags;
	        }
	    }
        public int mMagicSoulflags = Int32.MinValue;

	    public int MagicSoulCombatflags {
	        get
	        {
	            if (mMagicSoulCombatflags == int.MinValue)
	            {
	                int o = __p.__offset(190);
	                mMagicSoulCombatflags = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mMagicSoulCombatflags;
	        }
	    }
        public int mMagicSoulCombatflags = Int32.MinValue;

	    public int IsCanWatch {
	        get
	        {
	            if (mIsCanWatch == int.MinValue)
	            {
	                int o = __p.__offset(192);
	                mIsCanWatch = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mIsCanWatch;
	        }
	    }
        public int mIsCanWatch = Int32.MinValue;

	    /// <summary>
	    /// GetGhostShowType returns this value as stored, and falls back to 1 only when the current
	    /// map has no row.
	    /// </summary>
	    public int GhostIsView {
	        get
	        {
	            if (mGhostIsView == int.MinValue)
	            {
	                int o = __p.__offset(194);
	                mGhostIsView = (o != 0) ? this.__p.bb.GetInt(o + this.__p.bb_pos) : 0;
	            }
	            return mGhostIsView;
	        }
	    }
        public int mGhostIsView = Int32.MinValue;

	    /// <summary>
	    /// UIShield is a comma-separated list of view ids that IsUIShield parses and caches per
	    /// map.
	    /// </summary>
	    public String UIShield {
	        get
	        {
	            if (mUIShield == null)
	            {
	                int o = __p.__offset(196);
	                mUIShield = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mUIShield;
	        }
	    }
        public string mUIShield = null;

	    /// <summary>
	    /// EntryShield is a comma-separated id list that IsEntryShield parses and caches per map.
	    /// </summary>
	    public String EntryShield {
	        get
	        {
	            if (mEntryShield == null)
	            {
	                int o = __p.__offset(198);
	                mEntryShield = (o != 0) ? __p.__string(o + this.__p.bb_pos) : null;
	            }
	            return mEntryShield;
	        }
	    }
        public string mEntryShield = null;

		/// <summary>
		/// Points the wrapper at a row: _i is the row's position in _bb. The cached m-fields are
		/// not cleared here, so reusing an instance for another row keeps returning any values
		/// already read from the earlier one.
		/// </summary>
		public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

        /// <summary>
        /// 是否复活消耗p
        /// </summary>
        /// <returns></returns>
        public bool RealiveCostG
        {
            get
            {
                // Any cost above 0 counts. A value of 0 or below, including the 0 an absent field
                // reads as, gives false.
                return RealiveCost > 0;
            }
        }
        /// <summary>
        /// 是否战斗时镜头摆正
        /// </summary>
        public bool IsCameraFollowOnFight
        {
            get
            {
                // True only when CameraFollowOnFight is above 0; an absent column reads as 0 and
                // gives false.
                return CameraFollowOnFight > 0;
            }
        }
        /// <summary>
        /// 是否需要组队
        /// </summary>
        /// <returns></returns>
        public bool IsNeedTeam
        {
            get
            {
                // An absent TeamSet reads as 0, so such maps do not require a team.
                return TeamSet > 0;
            }
        }
        /// <summary>
        /// 复活消耗的类型
        /// </summary>
        /// <returns></returns>
        public RealiveCastType RealiveConsumeG
        {
            // The raw int is cast without a range check, so a value with no named RealiveCastType
            // member is passed on as that number.
            get { return (RealiveCastType)RealiveConsume; }
        }

        /// <summary>
        /// 这个获取的是图片名字！
        /// </summary>
        public string PicName
        {
            get { return Image; }
        }

	    public string GetName_Language()
	    {
	        // Uses the raw Name column as the lookup key; when the row lacks Name, null is what
	        // gets passed.
	        return MultiLangModule.GetLangConfig(Name);
	    }

        /// <summary>
        /// ID and GetID both expose Code, giving two ways to read the same key.
        /// </summary>
        public int ID { get { return this.Code; } }
	    public int GetID()
	    {
	        return Code;
	    }

        public bool IsCanChangePkMode
        {
            // For example, PK = 0 gives false, while PK = 2 or PK = -1 gives true.
            get { return this.PK != 0; }
        }

        public void OnSwitchLangue()
        {

        }

        /// <summary>
        /// Parses GatePos once into a list of gate points. For example, "10.5,20|30,40" gives
        /// (10.5,20) and (30,40). Segments that are empty or that do not split into exactly two
        /// comma parts are dropped. Numbers go through SafeConvertToFloat with 0f passed as the
        /// fallback.
        /// </summary>
        public List<Vector2> GatePosG
        {
            get
            {
                // The field starts as null, so GatePos is parsed on the first access and the
                // resulting list is cached for later calls.
                if (this.mGatePosg == null)
                {
                    // The list is created before parsing, so even an empty or unparsable GatePos
                    // leaves a non-null empty list cached, and the parse is not repeated.
                    this.mGatePosg = new List<Vector2>();
                    string[] ss = XElement.String2StringArray(this.GatePos, '|');
                    if (ss != null && ss.Length > 0)
                    {
                        for (int i = 0; i < ss.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(ss[i]))
                            {
                                // For example, "1,2,3" gives three parts and "5" gives one part,
                                // and both are skipped by the length check below.
                                string[] sub_pos = ss[i].Split(new char[] { ',' });
                                if (sub_pos != null && sub_pos.Length == 2)
                                {
                                    mGatePosg.Add(new Vector2(ConvertExt.SafeConvertToFloat(sub_pos[0], 0f), ConvertExt.SafeConvertToFloat(sub_pos[1], 0f)));
                                }
                            }
                        }
                    }

                }
                // The cached list itself is returned, so points a caller adds or removes change it
                // for every later caller.
                return mGatePosg;
            }
        }

        /// <summary>
        /// This cache starts as null, so GatePosG parses GatePos on its first call; the parse
        /// runs again only after mGatePosg is set to null.
        /// </summary>
        public List<Vector2> mGatePosg = null;
        /// <summary>
        /// 组队专属
        /// </summary>
        public int[] TeamTargetTypes
        {
            get
            {
                // Only a null cache triggers the parse, so if String2IntArray yields null the
                // parse runs again on each access.
                if (this.mTeamTargetTypes == null)
                {
                    // For example, a TeamType of "3,7" becomes [3, 7].
                    this.mTeamTargetTypes = XElement.String2IntArray(TeamType, ',');
                }
                return this.mTeamTargetTypes;
            }
        }
        public int[] mTeamTargetTypes;
        /// <summary>
        /// 载入时显示的图片,模型
        /// </summary>
        public string LoadingFirstImage
        {
            get
            {
                // Both halves are cached together, so the first call to either LoadingFirstImage
                // or LoadingFirstText also fills the other.
                if (this.mLoadingFirstImage == null)
                {
                    string[] ss = XElement.String2StringArray(LoadingImage, ',');
                    // Needs at least two parts. "bg01,Loading" gives image "bg01" and text
                    // "Loading", and parts past the second are ignored. A single part leaves both
                    // caches null, so parsing runs again on the next call.
                    if (ss != null && ss.Length > 1)
                    {
                        mLoadingFirstImage = ss[0];
                        mLoadingFirstText = ss[1];
                    }
                }
                return this.mLoadingFirstImage;
            }
        }
        public string mLoadingFirstImage;
        /// <summary>
        /// 载入时显示的提示文字
        /// </summary>
        public string LoadingFirstText
        {
            get
            {
                if (this.mLoadingFirstText == null)
                {
                    // Repeats the LoadingFirstImage parse so that either getter may run first and
                    // still fill both caches.
                    string[] ss = XElement.String2StringArray(LoadingImage, ',');
                    if (ss != null && ss.Length > 1)
                    {
                        mLoadingFirstImage = ss[0];
                        mLoadingFirstText = ss[1];
                    }
                }
                return this.mLoadingFirstText;
            }
        }
        public string mLoadingFirstText;
        /// <summary>
        /// 入口是否模型，取值原相同
        /// </summary>
        public string EnterPicG
        {
            get
            {
                // Applies the same two-part rule as LoadingFirstImage to EnterPic. For example,
                // "icon_a,Enter" gives EnterPicG "icon_a" and EnterText "Enter".
                if (this.mEnterPicG == null)
                {
                    string[] ss = XElement.String2StringArray(EnterPic, ',');
                    if (ss != null && ss.Length > 1)
                    {
                        mEnterPicG = ss[0];
                        mEnterText = ss[1];
                    }
                }
                return mEnterPicG;
            }
        }
        public string mEnterPicG;
        /// <summary>
        /// 入口文字
        /// </summary>
        public string EnterText
        {
            get
            {
                if (mEnterText == null)
                {
                    // Mirrors EnterPicG so that whichever getter runs first fills both caches.
                    string[] ss = XElement.String2StringArray(EnterPic, ',');
                    if (ss != null && ss.Length > 1)
                    {
                        mEnterPicG = ss[0];
                        mEnterText = ss[1];
                    }
                }
                return mEnterText;
            }
        }
        public string mEnterText;

        /// <summary>
        /// 是否副本
        /// </summary>
        public bool IsFuben
        {
            get
            {
                // A Copy of 0, a negative value or an absent column means the map is not an
                // instance.
                return this.Copy > 0;
            }
        }
        /// <summary>
        /// 显示的类型
        /// </summary>
        public MapShowType ShowType
        {
            get
            {
                // The raw IsFighting value is cast without a range check.
                return (MapShowType)this.IsFighting;
            }
        }

        /// <summary>
        /// Returns the cached radar vector itself, not a copy.
        /// </summary>
        public int[] SmartRadarShow
        {
            get { return this.GetRadarSmallArray(); }
        }

        

        /// <summary>
        /// These G-suffixed booleans turn int columns into flags with &gt; 0, so 0, negative and
        /// absent values all read as false.
        /// </summary>
        public bool IfJumpG { get { return this.IfJump>0; } }
        public bool IfRideG
        {
            get { return this.IfRide > 0; }
        }

        public bool IsShowTagG
        {
            get { return this.IsShowTag > 0; }
        }

        public bool IsShowAreaMapG
        {
            get { return this.IsShowAreaMap > 0; }
        }

        public bool IsSwitchG
        {
            get { return this.IsSwitch > 0; }
        }
        public bool IsFashioPreviewG
        {
            get { return this.IsFashioPreview > 0; }
        }

        /// <summary>
        /// IsGhostMap uses this for the current map.
        /// </summary>
        public bool GhostModelG { get {return this.GhostModel > 0;} }

        /// <summary>
        /// Only a CanSystemRelive above 0 gives true; absent reads as 0.
        /// </summary>
        public bool CanSystemReliveG { get { return this.CanSystemRelive > 0; } }

        public bool IsDuoRenFuBenFollow()
        {
            // Only exactly 1 counts; 2 or any other value gives false.
            return (TeamFollowType == 1);
        }

        /// <summary>
        /// 获取复活消耗绑定元宝
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int,int> GetRelifeGoodCast()
        {
            // Returns an empty dictionary, not null, when the current map has no row or no
            // RealiveGoods. Data.roleData must be set before this is called.
            Dictionary<int, int> ret = new Dictionary<int, int>();
            var _map = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            if(_map != null)
            {
                string _map_relife = _map.RealiveGoods;
                if(!string.IsNullOrEmpty(_map_relife))
                {
                    // For example, "1,50|2,100" gives {1:50, 2:100}. A repeated key keeps its last
                    // value because the indexer overwrites. A segment without a comma makes b[1]
                    // throw, and non-numeric or empty text, such as a trailing '|', makes
                    // int.Parse throw. The whole call then fails rather than skipping that
                    // segment.
                    string[] a = _map_relife.Split(new char[]{'|'});
                    for (int i = 0; i < a.Length; i++)
                    {
                        string[] b = a[i].Split(new char[]{','});
                        ret[int.Parse(b[0])] = int.Parse(b[1]);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取复活消耗真实元宝
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, int> GetRelifeMoneyCast()
        {
            Dictionary<int, int> ret = new Dictionary<int, int>();
            // Works like GetRelifeGoodCast but reads RealiveZuanShi. Data.roleData must be set
            // before this is called.
            var _map = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            if(_map != null)
            {
                string _map_relife = _map.RealiveZuanShi;
                if(!string.IsNullOrEmpty(_map_relife))
                {
                    // Uses the same "key,value|key,value" layout and the same throwing rules as
                    // GetRelifeGoodCast.
                    string[] a = _map_relife.Split(new char[]{'|'});
                    for (int i = 0; i < a.Length; i++)
                    {
                        string[] b = a[i].Split(new char[]{','});
                        ret[int.Parse(b[0])] = int.Parse(b[1]);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 骑乘和法童能否在战斗中出战
        /// </summary>
        public bool CanMountBattle()
        {
            // Each of the two bits (values 32 and 64) blocks one kind of battle participation when
            // set. For example, MapFlags 16 leaves both clear and gives true, while 32, 64 or 96
            // gives false.
            bool WingBattleFlag = (this.MapFlags & 32) == 0;
            bool boyBattleFlag = (this.MapFlags & 64) == 0;
            return WingBattleFlag && boyBattleFlag;
        }

        public static bool CanFlyAndRide()
        {
            // Only FubenSafe blocks here. A missing row for the current map allows flying and
            // riding.
            SettingMapVO _curMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            if (_curMap != null)
            {
                if (_curMap.ShowType == MapShowType.FubenSafe)
                    return false;
            }
            return true;
        }

        public static int GetMapTypeByID(int mapCode)
        {
            // Returns -1 for an unknown map code, which differs from the 0 that an existing row
            // without MapType reads as.
            SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
            if (_vo != null)
            {
                return _vo.MapType;
            }
            return -1;
        }

        /// <summary>
        /// 是否副本
        /// </summary>
        /// <param name="mapId">为 -1 时默认为当前地图Id</param>
        public static bool IsFuBenMap(int mapId = -1)
        {
            // A negative mapId means "current map". Unlike most helpers here, this one returns
            // false when Data.roleData is null instead of dereferencing it.
            if (mapId < 0)
            {
                if (Data.roleData == null)
                {
                    return false;
                }
                mapId = Data.roleData.MapCode;
            }
            // An unknown map id gives false.
            SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapId);
            if (_vo != null)
            {
                return _vo.IsFuben;
            }
            return false;
        }

        public static bool IsAutoPickMap()
        {
            // With no row for the current map this returns true. Otherwise only ForgetCollect == 1
            // gives true.
            SettingMapVO _curMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            if (_curMap == null)
            {
                return true;
            }
            return _curMap.ForgetCollect == 1;
        }

        /// <summary>
        /// 能否飞行
        /// </summary>
        /// <returns></returns>
        public static bool CanFly()
        {
            // This check comes before the map row is read, so an escort state blocks flying on
            // every map.
            if (Data.roleData.LegionCarryState > 0)                                         
            {                                                                               
                //军团护送中无法飞行                                                        
                return false;                                                               
            }                                                                               
            SettingMapVO _curMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            if (_curMap != null)
            {
                // A current map with no row allows flying.
                return _curMap.IfFly > 0;
            }
            return true;
        }

        public static bool CanWingFly()
        {
            if (Data.roleData.LegionCarryState > 0)                                         
            {                                                                               
                //军团护送中无法飞行                                                        
                return false;                                                               
            }                                                                               
            SettingMapVO _curMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            if (_curMap != null)
            {
                // For example, IfFly 1 gives true here and in CanFly. IfFly 2 gives false here but
                // true in CanFly. IfFly 0 gives false in both.
                return _curMap.IfFly > 0 && _curMap.IfFly != 2;
            }
            return true;
        }

        /// <summary>
        /// 能否骑乘
        /// </summary>
        /// <returns></returns>
        public static bool CanRide()
        {
            // With no row for the current map, riding is allowed; otherwise IfRide must be above
            // 0.
            SettingMapVO _curMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            if (_curMap != null)
            {
                return _curMap.IfRideG;
            }
            return true;

        }

        public static bool SimpleAutoFight()
        {
            return false;
        }

        public static bool IsSafeRegionAttack()
        {
            //安全区能不能打人。
            SettingMapVO _curMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            // A current map with no row gives true.
            if (_curMap != null)
            {
                return _curMap.SafeAreaType > 0;
            }
            return true;
        }

        /// <summary>
        /// 获取当前地图的配置
        /// </summary>
        /// <param name="mapType"></param>
        /// <returns></returns>
        public static SettingMapVO GetVOByMapType(GameCore.MapGameMode mapType)
        {
            // Each call makes a linear scan over every row in the collection, whose items are
            // enumerated as pairs whose Value is a row. It returns the first row whose MapType
            // equals the enum's int value, so when several rows share a MapType, the enumeration
            // order decides. It returns null if none matches.
            int type = (int)mapType;
            foreach (var item in FlatBufferVO<SettingMapVO>.Instance.GetData(""))
            {
                SettingMapVO vo = item.Value;
                if (item.Value.MapType == type)
                {
                    return vo;
                }
            }
            return null;
        }

        public static string GetMapName(GameCore.MapGameMode mapType)
        {
            // Returns an empty string, not null, when no row has that MapType.
            SettingMapVO _vo = GetVOByMapType(mapType);
            if (_vo != null)
            {
                return _vo.GetName_Language();
            }
            return string.Empty;
        }

        public static string GetMapNameByMapCode(int mapCode)
        {
            // Returns an empty string for an unknown map code.
            SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
            if (_vo != null)
            {
                return _vo.GetName_Language();
            }
            return string.Empty;
        }

        /// <summary>
        /// 是否在皇城运镖
        /// </summary>
        /// <returns></returns>
        public static bool IsInWangCheng()
        {
            // Returns false when the leader, its root transform or the role data is missing, so
            // the position read below is reached only with all three present.
            if (GameInstance.Game.GameScene.Leader == null
                || Data.roleData == null || GameInstance.Game.GameScene.Leader.RootTrans == null)
                return false;

            // Only map code 20 is checked; every other map gives false.
            if (Data.roleData.MapCode != 20)
                return false;


            //限制区域定死     左右上下
            int[] limits = UnifiedConfig.SpecialPara.GetIntArrData("MapLimits");

            Vector3 pos = GameInstance.Game.GameScene.Leader.RootTrans.position;

            // The limits array from "MapLimits" needs at least four entries. [0] and [1] bound the
            // negated x, and [2] and [3] bound y. For example, limits {10,50,-20,30} and a
            // position of (-30,5) give -x = 30 within 10..50 and y = 5 within -20..30, so the
            // point is inside.
            if (-pos.x <= limits[1] && -pos.x >= limits[0]
                && pos.y <= limits[3] && pos.y >= limits[2])
            {
                // Being inside the rectangle is not enough; the leader must also report
                // IsInSafeRegion.
                if (GameInstance.Game.GameScene.Leader.IsInSafeRegion)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsCenterXZL()
        {
            // Uses the same null guards as IsInWangCheng.
            if (GameInstance.Game.GameScene.Leader == null
                || Data.roleData == null || GameInstance.Game.GameScene.Leader.RootTrans == null)
                return false;

            // Differs from IsInWangCheng only in map code 10 and the config key "MapLimits1".
            if (Data.roleData.MapCode != 10)
                return false;

            //限制区域定死     左右上下
            int[] limits = UnifiedConfig.SpecialPara.GetIntArrData("MapLimits1");

            Vector3 pos = GameInstance.Game.GameScene.Leader.RootTrans.position;

            // Applies the same rectangle test with negated x and the same four-entry layout as
            // IsInWangCheng.
            if (-pos.x <= limits[1] && -pos.x >= limits[0]
                && pos.y <= limits[3] && pos.y >= limits[2])
            {
                if (GameInstance.Game.GameScene.Leader.IsInSafeRegion)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsNonFuBenMap(int mapId)
        {
            SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapId);
            if (_vo != null)
            {
                // True only for a MapType of exactly 0; an unknown id gives false.
                return _vo.MapType == 0;
            }
            return false;
        }

        public static bool IsGhostMap()
        {
            SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            // False both when there is no row and when GhostModel is 0 or below.
            return _vo != null && _vo.GhostModelG;
        }

        public static int GetGhostShowType()
        {
            SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
            // Falls back to 1 when the current map has no row.
            return _vo != null ? _vo.GhostIsView : 1;
        }

        /// <summary>
        /// 关闭界面时不做遮罩
        /// </summary>
        public static Dictionary<int, List<int>> uiShieldDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// Per map code, parses UIShield once into a list of view ids and caches it in uiShieldDic.
        /// Returns true, optionally showing a tip, when viewId is on the current map's list.
        /// </summary>
        public static bool IsUIShield(int viewId, bool isShowLog = true)
        {
            List<int> uiShieldList = null;
            int mapCode = Data.roleData.MapCode;
            // The cache key is the current map code, so the same viewId can be blocked on one map
            // and allowed on another.
            if (uiShieldDic.ContainsKey(mapCode))
            {
                uiShieldList = uiShieldDic[mapCode];
            }
            else
            {
                // When the row is missing or UIShield is empty, this empty list is used once and
                // never stored, so the lookup repeats on the next call.
                uiShieldList = new List<int>();
                SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
                if (_vo != null && !string.IsNullOrEmpty(_vo.UIShield))
                {
                    // For example, "101,205" gives [101, 205]. Each entry goes through SafeToInt32
                    // with 0 passed as the fallback value.
                    string[] split = _vo.UIShield.Split(',');
                    for (int i = 0, iMax = split.Length; i < iMax; ++i)
                    {
                        uiShieldList.Add(LibExt.SafeToInt32(split[i], 0));
                    }
                    // Runs only when ContainsKey was false for this map code. Once a map's list is
                    // stored, this method does not read that row's UIShield again.
                    uiShieldDic.Add(mapCode, uiShieldList);
                }
            }

            if (uiShieldList.Contains(viewId))
            {
                // isShowLog defaults to true; passing false checks the list without showing the
                // tip.
                if (isShowLog)
                    Super.ShowTextTipMessage(Global.GetLang("UiShieldTips"), false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 不显示的入口
        /// </summary>
        public static Dictionary<int, List<int>> entryShieldDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// Uses the same per-map caching scheme as IsUIShield, over EntryShield and entryShieldDic,
        /// but shows no tip. Returns true when id is on the current map's list.
        /// </summary>
        public static bool IsEntryShield(int id)
        {
            List<int> shieldList = null;
            int mapCode = Data.roleData.MapCode;
            if (entryShieldDic.ContainsKey(mapCode))
            {
                shieldList = entryShieldDic[mapCode];
            }
            else
            {
                // When the row is missing or EntryShield is empty, this empty list is not stored,
                // so the next call looks up the row again.
                shieldList = new List<int>();
                SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
                if (_vo != null && !string.IsNullOrEmpty(_vo.EntryShield))
                {
                    string[] split = _vo.EntryShield.Split(',');
                    for (int i = 0, iMax = split.Length; i < iMax; ++i)
                    {
                        // Each entry goes through SafeToInt32 with 0 as the fallback value, just
                        // as in IsUIShield.
                        shieldList.Add(LibExt.SafeToInt32(split[i], 0));
                    }
                    // Stored only when EntryShield had content, and never refreshed from the row
                    // afterwards.
                    entryShieldDic.Add(mapCode, shieldList);
                }
            }

            if (shieldList.Contains(id))
            {
                return true;
            }

            return false;
        }
    }
}
