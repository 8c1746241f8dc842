/*
 * Reads one FuBen map row directly from a FlatBuffers buffer, exposing sixteen int columns and
 * three string columns. Each property reads its vtable slot once and caches it in a public field
 * preset to int.MinValue or null. GetID returns MapCode, so rows are keyed by map code, and
 * GetFuBenMapElement adds a fallback search by CopyID.
 */
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Instances are filled only through __init, which points them at a row inside a
    /// ByteArrayFileStream. Nothing is read until a property is first used.
    /// </summary>
    public class FuBenMapVO : IFlatbufferObject
    {

        /// <summary>
        /// Table cursor holding the buffer and the row's start position; every column read is
        /// relative to bb_pos.
        /// </summary>
        public Table __p;

        /// <summary>
        /// Sets the row position and buffer only; cached fields from earlier reads are not reset.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb)
        {
            __p.bb_pos = _i;
            __p.bb = _bb;
        }

        /// <summary>
        /// MapCode sits at slot offset 4, the first field, and slots advance by 2 per column up to
        /// 40 for Lingwen. An __offset of 0 means the column is absent and yields 0. The cache uses
        /// int.MinValue as its unread marker, so a stored int.MinValue is read again on every
        /// access.
        /// </summary>
        public int MapCode
        {
            get
            {
                if (mMapCode == int.MinValue)
                {
                    var o = __p.__offset(4);
                    mMapCode = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMapCode;
            }
        }
        /// <summary>
        /// CopyID, at slot 6, is the column GetFuBenMapElement searches when no positive map code
        /// is given.
        /// </summary>
        public int CopyID
        {
            get
            {
                if (mCopyID == int.MinValue)
                {
                    var o = __p.__offset(6);
                    mCopyID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mCopyID;
            }
        }
        public int MaxTime
        {
            get
            {
                if (mMaxTime == int.MinValue)
                {
                    var o = __p.__offset(8);
                    mMaxTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMaxTime;
            }
        }
        public int MinSaoDangTime
        {
            get
            {
                if (mMinSaoDangTime == int.MinValue)
                {
                    var o = __p.__offset(10);
                    mMinSaoDangTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMinSaoDangTime;
            }
        }
        /// <summary>
        /// String column at slot 12, cached with null as the marker. An absent column stays null
        /// and is looked up again on each access.
        /// </summary>
        public string LevelGoodsRange
        {
            get
            {
                if (mLevelGoodsRange == null)
                {
                    var o = __p.__offset(12);
                    mLevelGoodsRange = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mLevelGoodsRange;
            }
        }
        /// <summary>
        /// Read as a single int from slot 14, while the neighbouring LevelGoodsRange and GoodsIDs
        /// columns are strings.
        /// </summary>
        public int LevelGoodsIDs
        {
            get
            {
                if (mLevelGoodsIDs == int.MinValue)
                {
                    var o = __p.__offset(14);
                    mLevelGoodsIDs = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mLevelGoodsIDs;
            }
        }
        /// <summary>
        /// CurrencyAward (slot 16) and GoodsIDs (slot 30) are the other string columns; every
        /// remaining column is an int.
        /// </summary>
        public string CurrencyAward
        {
            get
            {
                if (mCurrencyAward == null)
                {
                    var o = __p.__offset(16);
                    mCurrencyAward = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mCurrencyAward;
            }
        }
        public int Moneyaward
        {
            get
            {
                if (mMoneyaward == int.MinValue)
                {
                    var o = __p.__offset(18);
                    mMoneyaward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMoneyaward;
            }
        }
        public int Experienceaward
        {
            get
            {
                if (mExperienceaward == int.MinValue)
                {
                    var o = __p.__offset(20);
                    mExperienceaward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mExperienceaward;
            }
        }
        public int RongLianZhi
        {
            get
            {
                if (mRongLianZhi == int.MinValue)
                {
                    var o = __p.__offset(22);
                    mRongLianZhi = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mRongLianZhi;
            }
        }
        public int YuanSuFenMoaward
        {
            get
            {
                if (mYuanSuFenMoaward == int.MinValue)
                {
                    var o = __p.__offset(24);
                    mYuanSuFenMoaward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mYuanSuFenMoaward;
            }
        }
        public int ZhanGongaward
        {
            get
            {
                if (mZhanGongaward == int.MinValue)
                {
                    var o = __p.__offset(26);
                    mZhanGongaward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanGongaward;
            }
        }
        public int LingLiAward
        {
            get
            {
                if (mLingLiAward == int.MinValue)
                {
                    var o = __p.__offset(28);
                    mLingLiAward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mLingLiAward;
            }
        }
        public string GoodsIDs
        {
            get
            {
                if (mGoodsIDs == null)
                {
                    var o = __p.__offset(30);
                    mGoodsIDs = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mGoodsIDs;
            }
        }
        /// <summary>
        /// The First* columns occupy slots 32 to 38, right after GoodsIDs. Their offsets must match
        /// the schema's field order.
        /// </summary>
        public int FirstGold
        {
            get
            {
                if (mFirstGold == int.MinValue)
                {
                    var o = __p.__offset(32);
                    mFirstGold = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFirstGold;
            }
        }
        public int FirstExp
        {
            get
            {
                if (mFirstExp == int.MinValue)
                {
                    var o = __p.__offset(34);
                    mFirstExp = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFirstExp;
            }
        }
        public int FirstRongLianZhi
        {
            get
            {
                if (mFirstRongLianZhi == int.MinValue)
                {
                    var o = __p.__offset(36);
                    mFirstRongLianZhi = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFirstRongLianZhi;
            }
        }
        public int FirstLingLiAward
        {
            get
            {
                if (mFirstLingLiAward == int.MinValue)
                {
                    var o = __p.__offset(38);
                    mFirstLingLiAward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFirstLingLiAward;
            }
        }
        public int Lingwen
        {
            get
            {
                if (mLingwen == int.MinValue)
                {
                    var o = __p.__offset(40);
                    mLingwen = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mLingwen;
            }
        }
        /// <summary>
        /// Makes MapCode the row key, so GetData(mapCode) in GetFuBenMapElement finds a row by map
        /// code.
        /// </summary>
        public int GetID()
        {
            return MapCode;
        }

        public void OnSwitchLangue()
        {
        }
        /// <summary>
        /// 获取副本数据材料
        /// </summary>
        public static FuBenMapVO GetFuBenMapElement(int mapCode, int copyID = -1)
        {
            // A positive mapCode wins and triggers a direct keyed lookup, ignoring copyID.
            // Otherwise a positive copyID triggers a List.Find over all rows, which returns the
            // first row with that CopyID or null. If neither value is positive the result is null.
            // For example, (0, 7) scans for CopyID 7, while (5, 7) only looks up map code 5.
            FuBenMapVO fuBenMapVO = null;
            if (mapCode > 0)
            {
                return FlatBufferVO<FuBenMapVO>.Instance.GetData(mapCode);
            }
            else if (copyID > 0)
            {
                // Find walks the list from the start on every call, so this branch costs time in
                // proportion to the number of rows.
                return FlatBufferVO<FuBenMapVO>.Instance.GetDataList().Find(vo => vo.CopyID == copyID);
            }

            return fuBenMapVO;
        }

        /// <summary>
        /// Column caches preset to their unread markers. They are public, so assigning one directly
        /// replaces what its property returns.
        /// </summary>
        public int mMapCode = int.MinValue;
        public int mCopyID = int.MinValue;
        public int mMaxTime = int.MinValue;
        public int mMinSaoDangTime = int.MinValue;
        public string mLevelGoodsRange = null;
        public int mLevelGoodsIDs = int.MinValue;
        public string mCurrencyAward = null;
        public int mMoneyaward = int.MinValue;
        public int mExperienceaward = int.MinValue;
        public int mRongLianZhi = int.MinValue;
        public int mYuanSuFenMoaward = int.MinValue;
        public int mZhanGongaward = int.MinValue;
        public int mLingLiAward = int.MinValue;
        public string mGoodsIDs = null;
        public int mFirstGold = int.MinValue;
        public int mFirstExp = int.MinValue;
        public int mFirstRongLianZhi = int.MinValue;
        public int mFirstLingLiAward = int.MinValue;
        public int mLingwen = int.MinValue;
    }
}
