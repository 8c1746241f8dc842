/*
 * Lazily reads one FlatBuffers table row of 16 fields, at vtable slots 4 through 34, and caches
 * each after the first read. Unread fields are marked by int.MinValue or null. MainAttrLibrary is
 * the exception: it uses -1 and is derived from the MainAttribute string rather than read
 * directly. GetID returns Itemid, not Id, and GetVO passes an id to the shared
 * FlatBufferVO<FeaItemVO> instance. __init must run before any property is read.
 */
using System.Xml.Serialization;
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class FeaItemVO : IFlatbufferObject
    {
        /// <summary>
        /// Table holding the buffer and position set by __init. All field reads go through it.
        /// </summary>
        public Table __p;
        public FeaItemVO() { }
        /// <summary>
        /// Public caches that double as "not read yet" markers. Writing one from outside overrides
        /// the buffer value.
        /// </summary>
        public int mId = int.MinValue;
        public int mItemid = int.MinValue;
        public string mSkillname = null;
        public int mIsShow = int.MinValue;
        public int mFeatype = int.MinValue;
        public int mTypeRank = int.MinValue;
        public int mRank = int.MinValue;
        public int mExchangeitem = int.MinValue;
        public int mExchangenum = int.MinValue;
        public int mZhanli = int.MinValue;
        public int mSuitId = int.MinValue;
        public string mMainAttribute = null;
        public int mMaxLevel = int.MinValue;
        public int mEARamd = int.MinValue;
        public string mEANum = null;
        public string mEAExtraLv = null;
        /// <summary>
        /// Starts at -1 rather than int.MinValue, because MainAttrLibrary tests for any negative
        /// value.
        /// </summary>
        public int mMainAttrLibrary = -1;

        /// <summary>
        /// The row is identified by Itemid, so two rows with the same Itemid but different Id
        /// values share an identity.
        /// </summary>
        public int GetID()
        {
            return Itemid;
        }
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

        public int Id
        {
            get
            {
                if (mId == int.MinValue)
                {
                    // Slot 4 is the first field, and each later field is 2 further on, up to 34
                    // for EAExtraLv. An offset of 0 means the field is absent and reads as 0.
                    int o = __p.__offset(4); mId = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mId;
            }
        }

        public int Itemid
        {
            get
            {
                if (mItemid == int.MinValue)
                {
                    int o = __p.__offset(6); mItemid = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mItemid;
            }
        }

        public string Skillname
        {
            get
            {
                if (mSkillname == null)
                {
                    int o = __p.__offset(8);
                    // An absent string stays null, so this lookup repeats on every read.
                    mSkillname = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mSkillname;
            }
        }

        public int IsShow
        {
            get
            {
                if (mIsShow == int.MinValue)
                {
                    int o = __p.__offset(10); mIsShow = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsShow;
            }
        }

        public int Featype
        {
            get
            {
                if (mFeatype == int.MinValue)
                {
                    int o = __p.__offset(12); mFeatype = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFeatype;
            }
        }

        public int TypeRank
        {
            get
            {
                if (mTypeRank == int.MinValue)
                {
                    int o = __p.__offset(14); mTypeRank = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTypeRank;
            }
        }

        public int Rank
        {
            get
            {
                if (mRank == int.MinValue)
                {
                    int o = __p.__offset(16); mRank = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mRank;
            }
        }

        public int Exchangeitem
        {
            get
            {
                if (mExchangeitem == int.MinValue)
                {
                    int o = __p.__offset(18); mExchangeitem = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mExchangeitem;
            }
        }

        public int Exchangenum
        {
            get
            {
                if (mExchangenum == int.MinValue)
                {
                    int o = __p.__offset(20); mExchangenum = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mExchangenum;
            }
        }

        public int Zhanli
        {
            get
            {
                if (mZhanli == int.MinValue)
                {
                    int o = __p.__offset(22); mZhanli = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanli;
            }
        }

        public int SuitId
        {
            get
            {
                if (mSuitId == int.MinValue)
                {
                    int o = __p.__offset(24); mSuitId = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mSuitId;
            }
        }

        public string MainAttribute
        {
            get
            {
                if (mMainAttribute == null)
                {
                    int o = __p.__offset(26);
                    mMainAttribute = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mMainAttribute;
            }
        }

        public int MaxLevel
        {
            get
            {
                if (mMaxLevel == int.MinValue)
                {
                    int o = __p.__offset(28); mMaxLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMaxLevel;
            }
        }

        public int EARamd
        {
            get
            {
                if (mEARamd == int.MinValue)
                {
                    int o = __p.__offset(30); mEARamd = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mEARamd;
            }
        }

        public string EANum
        {
            get
            {
                if (mEANum == null)
                {
                    int o = __p.__offset(32);
                    mEANum = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mEANum;
            }
        }

        public string EAExtraLv
        {
            get
            {
                if (mEAExtraLv == null)
                {
                    int o = __p.__offset(34);
                    mEAExtraLv = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mEAExtraLv;
            }
        }

        public int MainAttrLibrary
        {
            get
            {
                // Any negative value triggers a recompute, so a conversion that yields a negative
                // number is redone on the next read. MainAttribute is converted with SafeToInt32
                // and 0 as its argument.
                if (mMainAttrLibrary < 0)
                    mMainAttrLibrary = MainAttribute.SafeToInt32(0);

                return mMainAttrLibrary;
            }
        }

        public int BrilliantAttrLibrary
        {
            // Shares EARamd's cache, so both properties always agree.
            get { return EARamd; }
        }

        public void OnSwitchLangue()
        {

        }

        /// <summary>
        /// Returns whatever GetData gives for GoodID, with no further check.
        /// </summary>
        public static FeaItemVO GetVO(int GoodID)
        {
            FeaItemVO ret = FlatBufferVO<FeaItemVO>.Instance.GetData(GoodID);
            return ret;
        }

        public string GetSkillname_Language()
        {
            // Not cached: Skillname is passed to GetLangConfig on every call, so the result
            // follows whatever that module returns at the time.
            return MultiLangModule.GetLangConfig(Skillname);
        }
    }
}
