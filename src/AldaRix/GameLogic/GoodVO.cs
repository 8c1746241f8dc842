/*
 * Gives typed, lazily read access to one item record stored in a FlatBuffers table. It also turns
 * the record's packed text fields into per-occupation, per-sex and per-star lookups. __init binds
 * the shared table cursor __p to a buffer and a position, and every getter reads through that
 * cursor, so __init has to run before any property is used. Each scalar or string getter looks up
 * its vtable slot once, treats offset 0 as an absent field and stores the result in its m-prefixed
 * field. Derived lists, arrays and dictionaries are built from those cached values on first use
 * and kept for the life of the instance.
 */
namespace AldaRix.GameLogic
{
    using FlatBuffers;
    using AldaRix.GameFramework;
    using AldaRix.GameLogic;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using ZalbeRia;

    /// <summary>
    /// Occupation-aware members mostly resolve positions in ListToOccupationIds. When passed -1,
    /// they fall back to the current role read from Global.
    /// </summary>
    public class GoodVO : IFlatbufferObject
    {
        /// <summary>
        /// Shortcut to the shared FlatBufferVO&lt;GoodVO&gt; table. GetAdvanceConsumGoodDic uses
        /// the same table through FlatBufferVO&lt;GoodVO&gt;.Instance.GetData to resolve other item
        /// ids.
        /// </summary>
        public static FlatBufferVO<GoodVO> Instance { get { return FlatBufferVO<GoodVO>.Instance; } }
        /// <summary>
        /// Cursor set by __init. Every getter uses __p.__offset to find a field's slot and then
        /// reads relative to __p.bb_pos in __p.bb.
        /// </summary>
        public Table __p;
        /// <summary>
        /// int.MinValue is the not-yet-read marker for every int cache. A getter compares against
        /// it, reads once and overwrites it with the stored value or 0. A stored value that is
        /// itself int.MinValue leaves the marker in place, so that field is read again on each
        /// access.
        /// </summary>
        public int mID = -2147483648;
        public int mGoodsQuality = -2147483648;
        /// <summary>
        /// String caches use null as the not-read marker. An absent field also yields null, so the
        /// slot of an absent string is looked up again on every call.
        /// </summary>
        public string mTitle = null;
        public string mDescription = null;
        public string mFunctionText = null;
        public int mCategoriy = -2147483648;
        public string mIconCode = null;
        public int mSortIndex = -2147483648;
        public string mUnedrText = null;
        public string mGoodsColor = null;
        public string mFallGoodsColor = null;
        public int mPickUp = -2147483648;
        public string mResName = null;
        public string mEquipUIResName = null;
        public string mEquipUIPointName = null;
        public string mFallGoodsIcon = null;
        public string mDropSound = null;
        public string mGetSound = null;
        public string mSound = null;
        public string mXieXiaSound = null;
        public int mGridNum = -2147483648;
        public int mToLevel = -2147483648;
        public string mToOccupation = null;
        public int mToSex = -2147483648;
        public int mTime = -2147483648;
        public int mNeedTimeToUse = -2147483648;
        public int mIsStore = -2147483648;
        /// <summary>
        /// Array caches filled by the matching Get...Array method from a FlatBuffers vector on its
        /// first call. Later calls return the same array object.
        /// </summary>
        public int[] mItemButton = null;
        public int[] mGetWay = null;
        public int mIsQuickUse = -2147483648;
        public int mUsingMode = -2147483648;
        public int mPiLiangUse = -2147483648;
        public int mBatchUseMaxValue = -2147483648;
        public int mDayLimit = -2147483648;
        public int mAutoUse = -2147483648;
        public int mCDTime = -2147483648;
        public int mPubCDTime = -2147483648;
        public int mShareGroupID = -2147483648;
        public int mExecScript = -2147483648;
        public string mExecMagic = null;
        public int mSaleStatus = -2147483648;
        public int mSaleConfirm = -2147483648;
        public int mPriceOne = -2147483648;
        public int mPriceTwo = -2147483648;
        public int mZuanShiPrice = -2147483648;
        public int mLieShaPrice = -2147483648;
        public int mJinYuanPrice = -2147483648;
        public int mJunGongPrice = -2147483648;
        public int mJiFenPrice = -2147483648;
        public int mZhanHunPrice = -2147483648;
        public string mJuanXianMoneys = null;
        public string mJuanXianItems = null;
        public int mChangeZaiZao = -2147483648;
        public int mZhanGongDuiHuan = -2147483648;
        public int mElementExp = -2147483648;
        public int mInfoClass = -2147483648;
        public int mTouBao = -2147483648;
        public int mLog = -2147483648;
        public int mTlogRecords = -2147483648;
        public int mGoodsBakRecords = -2147483648;
        public int mMountID = -2147483648;
        public string mGuaDian = null;
        public int mScaleRate = -2147483648;
        public string mCloakResName = null;
        public string mGuaJieDian = null;
        public string mGuaJieTeXiao = null;
        public string mShaderID = null;
        public int mEquipCode = -2147483648;
        public int mShouShiSuitID = -2147483648;
        public int mTuoZhan = -2147483648;
        public int mQualityID = -2147483648;
        public int mJinJie = -2147483648;
        public int mBaoguoID = -2147483648;
        public int mFallProbability = -2147483648;
        public int mBeiBaoType = -2147483648;
        public int mGlUI = -2147483648;
        public int mToType = -2147483648;
        public int mToTypeProperty = -2147483648;
        public int mToZhuanSheng = -2147483648;
        public int mUsingNum = -2147483648;
        public string mUsingHint = null;
        public int mFumoPos = -2147483648;
        public int mSuitGroup = -2147483648;
        public string mSuitStory = null;
        public int mXiLian = -2147483648;
        public int mJingLianID = -2147483648;
        public string mGuaDianTeXiao = null;
        public string mJingLianGuaDianTeXiao = null;
        public int mJingTongID = -2147483648;
        public string mHandType = null;
        public string mActionType = null;
        public string mWeaponType = null;
        public string mMountName = null;
        public int[] mIsShowHair = null;
        public int[] mIsShowFace = null;
        public int[] mNewShaderID = null;
        public int mSuitID = -2147483648;
        public int[] mWardrobeID = null;
        public int mWardrobeAttrPercent = -2147483648;
        public string mWardrobeAttr = null;
        public int mJinJieType = -2147483648;
        public int mJingLianExp = -2147483648;
        public int[] mJingLianLvUpCostExp = null;
        public int[] mJinJieCostEquip = null;
        public int[] mStartUpCostEquip = null;
        public int[] mJinJieInheritEquip = null;
        public int mNewJinJie = -2147483648;
        public string mJinJieCostMoneys = null;
        public string mJinJieCostItems = null;
        public int mIsIdentify = -2147483648;
        public int mIsIdentifyExcellent = -2147483648;
        public int mIdentifyLv = -2147483648;
        public int[] mStrength = null;
        public int[] mIntelligence = null;
        public int[] mDexterity = null;
        public int[] mConstitution = null;
        public int mZhanLi = -2147483648;
        public float[] mEquipProps = null;
        public string mEquipeDrop = null;
        public string mParams = null;
        public int mTipsModel = -2147483648;
        public string mTipsPara = null;
        public int mInterfaceModeID = -2147483648;
        public string mStarUpCostMoney = null;
        public string mSaleNewMoney = null;
        public string mCanUseAfterDate = null;
        public string mCanSellAfterDate = null;
        /// <summary>
        /// Parsed form of ToOccupation, with one int per comma-separated piece. Built by
        /// ListConfigToOccupationIds and handed as-is to the Global.CreateAutoAdd helpers.
        /// </summary>
        public List<int> listConfigToOccupationIds;
        /// <summary>
        /// Expanded occupation list built from listConfigToOccupationIds. The stat arrays and the
        /// hand, action, weapon and mount lists are all indexed by positions in this list, so its
        /// order has to line up with them.
        /// </summary>
        public List<int> listToOccupationIds;
        /// <summary>
        /// Copies of the stat vectors, made on the first call of GetStrength, GetIntelligence,
        /// GetDexterity or GetConstitution. They are indexed by position in ListToOccupationIds.
        /// </summary>
        public List<int> listStrength;
        public List<int> listIntelligence;
        public List<int> listDexterity;
        public List<int> listConstitution;
        /// <summary>
        /// Per-occupation values returned by Global.CreateAutoAddSubOccDataInt from HandType,
        /// ActionType and WeaponType. Each list is built once and looked up through
        /// OccupationIdIndexOf.
        /// </summary>
        public List<int> listHandType;
        public List<int> listActionType;
        public List<int> listWeaponType;
        /// <summary>
        /// Key/value pairs parsed from MountName by GetMountName, one per position in the
        /// occupation list. WeaponSlotInfos reads them too.
        /// </summary>
        public List<KeyValuePair<string, string>> listMountName;
        /// <summary>
        /// Second-level caches for EquipProps, ItemButton and NewShaderID. Each holds the same
        /// array object as its m-prefixed counterpart, so a change to an element shows through
        /// both.
        /// </summary>
        public float[] _EquipProp;
        public int[] _ItemButton;
        /// <summary>
        /// ResName, EquipUIResName and EquipUIPointName split on '|'. The matching Get methods
        /// index them by sex.
        /// </summary>
        public string[] _strArrayResName;
        public string[] _strArrayEquipUIResName;
        public string[] _strArrayEquipUIPointName;
        /// <summary>
        /// Icon table built by ParseListIconCodde. Keys are slot positions plus 3, 13 and 23 from
        /// the '#' group. Key holds the icon for sex 0 and Value the icon for any other sex.
        /// </summary>
        public Dictionary<int, KeyValuePair<int, int>> dictIconCode;
        public int[] _NewShaderID;
        /// <summary>
        /// Parsed attachment effects from GuaDianTeXiao and JingLianGuaDianTeXiao. They stay null
        /// while the source string is absent or empty.
        /// </summary>
        public WeaponEffectInfo[] _WeaponEffectInfos = null;
        public WeaponEffectInfo[] _WeaponRefineEffectInfos = null;

        public int AutoUse
        {
            get
            {
                if (this.mAutoUse == int.MinValue)
                {
                    // __offset gives 0 when this record does not carry the field. In that case the
                    // getter caches 0 instead of reading the buffer; otherwise it reads four bytes
                    // at the returned offset from this record's bb_pos.
                    int offset = this.__p.__offset(0x48);
                    this.mAutoUse = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mAutoUse;
            }
        }

        public string CanSellAfterDate
        {
            get
            {
                if (this.mCanSellAfterDate == null)
                {
                    int offset = this.__p.__offset(0x100);
                    // __string follows the reference stored at this position to the string data.
                    // An absent field caches null, as described for the string caches above.
                    this.mCanSellAfterDate = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCanSellAfterDate;
            }
        }

        public string CanUseAfterDate
        {
            get
            {
                if (this.mCanUseAfterDate == null)
                {
                    int offset = this.__p.__offset(0xfe);
                    this.mCanUseAfterDate = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCanUseAfterDate;
            }
        }

        public string CloakResName
        {
            get
            {
                if (this.mCloakResName == null)
                {
                    int offset = this.__p.__offset(130);
                    this.mCloakResName = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCloakResName;
            }
        }

        public int[] GetIsShowFaceArray()
        {
            // The vector slot is read once; later calls return the cached array that GetIsShowFace
            // indexes by sex.
            if (this.mIsShowFace == null)
            {
                this.mIsShowFace = this.__p.__vector_as_array<int>(0xc0);
            }
            return this.mIsShowFace;
        }

        public float[] EquipProps
        {
            get
            {
                // Adds a second cache on top of GetEquipPropsArray. Both end up holding the same
                // array, so the vector is only read once whichever accessor is used first.
                if (this._EquipProp == null)
                {
                    this._EquipProp = this.GetEquipPropsArray();
                }
                return this._EquipProp;
            }
        }

        public string EquipUIPointName
        {
            get
            {
                // Raw '|' list of per-sex attach point names, split by StrArrayEquipUIPointName.
                if (this.mEquipUIPointName == null)
                {
                    int offset = this.__p.__offset(0x20);
                    this.mEquipUIPointName = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mEquipUIPointName;
            }
        }

        public string[] StrArrayEquipUIPointName
        {
            get
            {
                if (this._strArrayEquipUIPointName == null)
                {
                    // Split keeps empty pieces, so "a||b" gives three names and position 1 is an
                    // empty string. GetEquipUIPointName indexes this array by sex.
                    this._strArrayEquipUIPointName = this.EquipUIPointName.Split(new char[] { '|' });
                }
                return this._strArrayEquipUIPointName;
            }
        }

        public string EquipUIResName
        {
            get
            {
                // Raw '|' list of per-sex UI resource names, split by StrArrayEquipUIResName.
                if (this.mEquipUIResName == null)
                {
                    int offset = this.__p.__offset(30);
                    this.mEquipUIResName = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mEquipUIResName;
            }
        }

        public string[] StrArrayEquipUIResName
        {
            get
            {
                if (this._strArrayEquipUIResName == null)
                {
                    // Same split rule as StrArrayEquipUIPointName. The result is cached, so the
                    // raw string is split only once per instance.
                    this._strArrayEquipUIResName = this.EquipUIResName.Split(new char[] { '|' });
                }
                return this._strArrayEquipUIResName;
            }
        }

        public string ExecMagic
        {
            get
            {
                if (this.mExecMagic == null)
                {
                    int offset = this.__p.__offset(0x52);
                    this.mExecMagic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mExecMagic;
            }
        }

        public int ExecScript
        {
            get
            {
                if (this.mExecScript == int.MinValue)
                {
                    int offset = this.__p.__offset(80);
                    this.mExecScript = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mExecScript;
            }
        }

        public int FallProbability
        {
            get
            {
                if (this.mFallProbability == int.MinValue)
                {
                    int offset = this.__p.__offset(150);
                    this.mFallProbability = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mFallProbability;
            }
        }

        public string GuaDian
        {
            get
            {
                if (this.mGuaDian == null)
                {
                    int offset = this.__p.__offset(0x7e);
                    this.mGuaDian = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGuaDian;
            }
        }

        public string GuaDianTeXiao
        {
            get
            {
                // Source text for WeaponEffectInfos: one '|'-separated effect entry per
                // attachment.
                if (this.mGuaDianTeXiao == null)
                {
                    int offset = this.__p.__offset(0xb0);
                    this.mGuaDianTeXiao = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGuaDianTeXiao;
            }
        }

        public string GuaJieDian
        {
            get
            {
                if (this.mGuaJieDian == null)
                {
                    int offset = this.__p.__offset(0x84);
                    this.mGuaJieDian = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGuaJieDian;
            }
        }

        public string GuaJieTeXiao
        {
            get
            {
                if (this.mGuaJieTeXiao == null)
                {
                    int offset = this.__p.__offset(0x86);
                    this.mGuaJieTeXiao = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGuaJieTeXiao;
            }
        }

        public int GridNum
        {
            get
            {
                if (this.mGridNum == int.MinValue)
                {
                    int offset = this.__p.__offset(0x2c);
                    this.mGridNum = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mGridNum;
            }
        }

        public int ID
        {
            get
            {
                if (this.mID == int.MinValue)
                {
                    // The record ID is also passed to the Global.CreateAutoAdd helpers when the
                    // hand, action, weapon and mount lists are built.
                    int offset = this.__p.__offset(4);
                    this.mID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mID;
            }
        }

        public string Description_Language
        {
            get
            {
                // Not cached. Every read passes the raw Description to
                // MultiLangModule.GetLangConfig again, so the result follows the current language
                // configuration.
                return MultiLangModule.GetLangConfig(this.Description);
            }
        }

        public string Description
        {
            get
            {
                if (this.mDescription == null)
                {
                    int offset = this.__p.__offset(10);
                    this.mDescription = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mDescription;
            }
        }

        public string Title_Language
        {
            get
            {
                // Same uncached translation as Description_Language, applied to Title.
                return MultiLangModule.GetLangConfig(this.Title);
            }
        }

        public string Title
        {
            get
            {
                if (this.mTitle == null)
                {
                    int offset = this.__p.__offset(8);
                    this.mTitle = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mTitle;
            }
        }

        public List<int> ListConfigToOccupationIds
        {
            get
            {
                if (this.listConfigToOccupationIds != null)
                {
                    // Built once. Later calls return the same list even if other code changes
                    // mToOccupation.
                    return this.listConfigToOccupationIds;
                }
                this.listConfigToOccupationIds = new List<int>();
                // Each comma-separated piece goes through Global.SafeConvertToInt32, so "1,2,5"
                // becomes [1, 2, 5]. Split never returns an empty array, so an empty ToOccupation
                // still adds one entry: whatever SafeConvertToInt32 returns for an empty string.
                string[] strArray = this.ToOccupation.Split(new char[] { ',' });
                if ((strArray != null) && (strArray.Length != 0))
                {
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        int item = Global.SafeConvertToInt32(strArray[i]);
                        this.listConfigToOccupationIds.Add(item);
                    }
                }
                return this.listConfigToOccupationIds;
            }
        }

        public List<int> ListToOccupationIds
        {
            get
            {
                if (this.listToOccupationIds != null)
                {
                    return this.listToOccupationIds;
                }
                this.listToOccupationIds = new List<int>();
                // Configured ids expand as follows. An id of -1 stays as the single entry -1. An
                // id whose OccupationVO.GetOccById result is 3 stays alone. Any other id adds
                // itself plus id+10, id+20 and id+30. For config [1, -1], where GetOccById(1) is
                // not 3, the list becomes [1, 11, 21, 31, -1].
                for (int i = 0; i < this.ListConfigToOccupationIds.Count; i++)
                {
                    int occId = this.ListConfigToOccupationIds[i];
                    // Looked up for every id, including -1. The result only changes the outcome
                    // for ids other than -1.
                    int occById = OccupationVO.GetOccById(occId);
                    if (occId == -1)
                    {
                        this.listToOccupationIds.Add(occId);
                    }
                    else if (occById == 3)
                    {
                        this.listToOccupationIds.Add(occId);
                    }
                    else
                    {
                        this.listToOccupationIds.Add(occId);
                        this.listToOccupationIds.Add(occId + 10);
                        this.listToOccupationIds.Add(occId + 20);
                        this.listToOccupationIds.Add(occId + 30);
                    }
                }
                return this.listToOccupationIds;
            }
        }

        public int[] GetIsShowHairArray()
        {
            if (this.mIsShowHair == null)
            {
                // Vector of per-sex hair flags, cached after the first read for GetIsShowHair.
                this.mIsShowHair = this.__p.__vector_as_array<int>(190);
            }
            return this.mIsShowHair;
        }

        public bool GetIsShowHair(int sex)
        {
            // sex indexes the flag vector, and a negative or too-large sex reads entry 0. An
            // absent or empty vector gives false. With flags [1, 0], sex 0 gives true, sex 1 gives
            // false and sex 4 gives true from entry 0. A flag counts only when it is greater than
            // zero.
            int[] isShowHairArray = this.GetIsShowHairArray();
            if ((isShowHairArray != null) && (isShowHairArray.Length != 0))
            {
                if ((sex >= 0) && (sex < isShowHairArray.Length))
                {
                    return (isShowHairArray[sex] > 0);
                }
                return (isShowHairArray[0] > 0);
            }
            return false;
        }

        public bool GetIsShowFace(int sex)
        {
            // Same per-sex rule as GetIsShowHair, applied to the face flag vector.
            int[] isShowFaceArray = this.GetIsShowFaceArray();
            if ((isShowFaceArray != null) && (isShowFaceArray.Length != 0))
            {
                if ((sex >= 0) && (sex < isShowFaceArray.Length))
                {
                    return (isShowFaceArray[sex] > 0);
                }
                return (isShowFaceArray[0] > 0);
            }
            return false;
        }

        public float[] GetEquipPropsArray()
        {
            if (this.mEquipProps == null)
            {
                // Float vector of equipment properties. It is cached here and again by EquipProps,
                // and both hold the same array.
                this.mEquipProps = this.__p.__vector_as_array<float>(0xee);
            }
            return this.mEquipProps;
        }

        public int FirstOccEnum()
        {
            // Maps the first expanded occupation id through OccupationVO.GetOccById, and returns
            // -1 when that list is empty. With ListToOccupationIds [2, 12, 22, 32], the result is
            // GetOccById(2).
            if (this.ListToOccupationIds == null)
            {
                return -1;
            }
            if (this.ListToOccupationIds.Count > 0)
            {
                return OccupationVO.GetOccById(this.ListToOccupationIds[0]);
            }
            return -1;
        }

        public int GetActionType(int occId)
        {
            if (occId == -1)
            {
                // -1 stands for the current occupation from Global.OccId.
                occId = Global.OccId;
            }
            if (this.listActionType == null)
            {
                // Built once per instance from ActionType with separator ',' by
                // Global.CreateAutoAddSubOccDataInt. It receives the record ID, the constant 2 and
                // the configured occupation ids.
                this.listActionType = Global.CreateAutoAddSubOccDataInt(this.ID, 2, this.ActionType, this.ListConfigToOccupationIds, ',');
            }
            int defaultActionType = 0;
            if (this.listActionType.Count == 0)
            {
                return defaultActionType;
            }
            // When the list contains -1, OccupationIdIndexOf returns the position of -1 for any
            // id, so every occupation shares that value. An id not in the list gives -1 and so the
            // default 0.
            int index = this.OccupationIdIndexOf(occId, false);
            if ((index >= 0) && (index < this.listActionType.Count))
            {
                return this.listActionType[index];
            }
            return defaultActionType;
        }

        public int GetConstitution(int occId)
        {
            if (occId == -1)
            {
                occId = Global.OccId;
            }
            if (this.listConstitution == null)
            {
                // Copied from the vector once. The list, not the raw array, is what later calls
                // index.
                this.listConstitution = new List<int>();
                int[] constitutionArray = this.GetConstitutionArray();
                if ((constitutionArray != null) && (constitutionArray.Length != 0))
                {
                    for (int i = 0; i < constitutionArray.Length; i++)
                    {
                        this.listConstitution.Add(constitutionArray[i]);
                    }
                }
            }
            // No constitution data at all gives 0, before any occupation lookup runs.
            if (this.listConstitution.Count == 0)
            {
                return 0;
            }
            // Occupation ids whose OccupationVO.GetOccBranchIDById result is 3 are first replaced
            // through Global.GetThirdBranch_OccId, before the position lookup.
            if (OccupationVO.GetOccBranchIDById(occId) == 3)
            {
                occId = Global.GetThirdBranch_OccId(occId);
            }
            // Uses ListToOccupationIds.IndexOf directly, so unlike OccupationIdIndexOf a -1 entry
            // is not a wildcard here. A missing id and a position beyond the value list both fall
            // back to entry 0. With ids [1, 11, 21, 31] and values [10, 20], occId 11 gives 20 and
            // occId 21 gives 10.
            int index = this.ListToOccupationIds.IndexOf(occId);
            if ((index < 0) || (index >= this.listConstitution.Count))
            {
                index = 0;
            }
            return this.listConstitution[index];
        }

        public string GetDonateCurrencyByStarNum(int vStarNum)
        {
            // An absent or empty JuanXianMoneys gives an empty string.
            if (string.IsNullOrEmpty(this.JuanXianMoneys))
            {
                return string.Empty;
            }
            // Empty pieces are dropped, so "a||b" has two entries. vStarNum selects an entry, and
            // any value at or past the end returns the last one. For "a|b|c", star 1 gives "b" and
            // star 9 gives "c".
            string[] strArray = this.JuanXianMoneys.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if ((strArray == null) || (strArray.Length == 0))
            {
                return string.Empty;
            }
            if (strArray.Length <= vStarNum)
            {
                return strArray[strArray.Length - 1];
            }
            return strArray[vStarNum];
        }

        public string GetDonateItemByStarNum(int vStarNum)
        {
            if (string.IsNullOrEmpty(this.JuanXianItems))
            {
                return string.Empty;
            }
            // Same star lookup as GetDonateCurrencyByStarNum, applied to JuanXianItems.
            string[] strArray = this.JuanXianItems.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if ((strArray == null) || (strArray.Length == 0))
            {
                return string.Empty;
            }
            if (strArray.Length <= vStarNum)
            {
                return strArray[strArray.Length - 1];
            }
            return strArray[vStarNum];
        }

        public int GetDexterity(int occId)
        {
            if (occId == -1)
            {
                occId = Global.OccId;
            }
            // Same lookup as GetConstitution, over the dexterity vector, including the branch-3
            // remap and the fallback to entry 0.
            if (this.listDexterity == null)
            {
                this.listDexterity = new List<int>();
                int[] dexterityArray = this.GetDexterityArray();
                if ((dexterityArray != null) && (dexterityArray.Length != 0))
                {
                    for (int i = 0; i < dexterityArray.Length; i++)
                    {
                        this.listDexterity.Add(dexterityArray[i]);
                    }
                }
            }
            if (this.listDexterity.Count == 0)
            {
                return 0;
            }
            if (OccupationVO.GetOccBranchIDById(occId) == 3)
            {
                occId = Global.GetThirdBranch_OccId(occId);
            }
            int index = this.ListToOccupationIds.IndexOf(occId);
            if ((index < 0) || (index >= this.listDexterity.Count))
            {
                index = 0;
            }
            return this.listDexterity[index];
        }

        public string GetEquipUIPointName(int sex)
        {
            string[] strArrayEquipUIPointName = this.StrArrayEquipUIPointName;
            // sex picks an attach point name, and a negative or too-large sex uses the first one.
            if ((strArrayEquipUIPointName != null) && (strArrayEquipUIPointName.Length != 0))
            {
                if ((sex >= 0) && (sex < strArrayEquipUIPointName.Length))
                {
                    return strArrayEquipUIPointName[sex];
                }
                return strArrayEquipUIPointName[0];
            }
            return string.Empty;
        }

        public string GetEquipUIResName(int sex)
        {
            string[] strArrayEquipUIResName = this.StrArrayEquipUIResName;
            // Same per-sex rule as GetEquipUIPointName, applied to the UI resource names.
            if ((strArrayEquipUIResName != null) && (strArrayEquipUIResName.Length != 0))
            {
                if ((sex >= 0) && (sex < strArrayEquipUIResName.Length))
                {
                    return strArrayEquipUIResName[sex];
                }
                return strArrayEquipUIResName[0];
            }
            return string.Empty;
        }

        public int[] GetGetWayArray()
        {
            if (this.mGetWay == null)
            {
                // Vector of acquisition-way ids, cached after the first call.
                this.mGetWay = this.__p.__vector_as_array<int>(60);
            }
            return this.mGetWay;
        }

        public int GoodsBakRecords
        {
            get
            {
                if (this.mGoodsBakRecords == int.MinValue)
                {
                    // Each plain int getter from here on follows the same read-once pattern:
                    // offset 0 caches 0, otherwise the stored int is cached.
                    int offset = this.__p.__offset(0x7a);
                    this.mGoodsBakRecords = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mGoodsBakRecords;
            }
        }

        public string GetGoodsColor()
        {
            // The colour comes from the DropColorVO row keyed by GoodsQuality, not from the
            // GoodsColor field. Without such a row, the literal FFFFFF is returned.
            DropColorVO data = ConfigVO<DropColorVO>.Instance.GetData(this.GoodsQuality);
            if (data != null)
            {
                return data.FontColor;
            }
            return "FFFFFF";
        }

        public int GetID()
        {
            return this.ID;
        }

        public int GetIntelligence(int occId)
        {
            if (occId == -1)
            {
                occId = Global.OccId;
            }
            // Same lookup as GetConstitution, over the intelligence vector.
            if (this.listIntelligence == null)
            {
                this.listIntelligence = new List<int>();
                int[] intelligenceArray = this.GetIntelligenceArray();
                if ((intelligenceArray != null) && (intelligenceArray.Length != 0))
                {
                    for (int i = 0; i < intelligenceArray.Length; i++)
                    {
                        this.listIntelligence.Add(intelligenceArray[i]);
                    }
                }
            }
            if (this.listIntelligence.Count == 0)
            {
                return 0;
            }
            if (OccupationVO.GetOccBranchIDById(occId) == 3)
            {
                occId = Global.GetThirdBranch_OccId(occId);
            }
            int index = this.ListToOccupationIds.IndexOf(occId);
            if ((index < 0) || (index >= this.listIntelligence.Count))
            {
                index = 0;
            }
            return this.listIntelligence[index];
        }

        public string GetListOCDebug()
        {
            // Prefixes a label, fetched by key through Global.GetLang, to the comma list built by
            // GetListDebugInfo.
            return (Global.GetLang("STR_116557") + GetListDebugInfo<int>(this.ListToOccupationIds));
        }

        public KeyValuePair<string, string> GetMountName(int occId)
        {
            if (occId == -1)
            {
                occId = Global.OccId;
            }
            if (this.listMountName == null)
            {
                this.listMountName = new List<KeyValuePair<string, string>>();
                // Global.CreateAutoAddSubOccDataStr receives the record ID, the constant 10,
                // MountName, the configured occupation ids and '|'. Each entry it returns is then
                // split on ','.
                List<string> list = Global.CreateAutoAddSubOccDataStr(this.ID, 10, this.MountName, this.ListConfigToOccupationIds, '|');
                for (int i = 0; i < list.Count; i++)
                {
                    string[] strArray = list[i].Split(new char[] { ',' });
                    // The first two comma parts become Key and Value, and any extra parts are
                    // ignored. An entry without a comma becomes an empty pair, so positions stay
                    // aligned with the occupation list. "L,R" gives (L, R); "L" gives ("", "").
                    if (strArray.Length >= 2)
                    {
                        KeyValuePair<string, string> item = new KeyValuePair<string, string>(strArray[0], strArray[1]);
                        this.listMountName.Add(item);
                    }
                    else
                    {
                        KeyValuePair<string, string> emptyItem = new KeyValuePair<string, string>(string.Empty, string.Empty);
                        this.listMountName.Add(emptyItem);
                    }
                }
            }
            if (this.listMountName.Count == 0)
            {
                return new KeyValuePair<string, string>(string.Empty, string.Empty);
            }
            // Same position rule as GetActionType. A miss returns an empty pair.
            int index = this.OccupationIdIndexOf(occId, false);
            if ((index >= 0) && (index < this.listMountName.Count))
            {
                return this.listMountName[index];
            }
            return new KeyValuePair<string, string>(string.Empty, string.Empty);
        }

        public int GetNewShaderValueId(int index)
        {
            // Reads through the NewShaderID cache. -1 is returned when the vector is absent or the
            // index is out of range, so a stored -1 looks the same as a miss.
            if (this.NewShaderID != null)
            {
                if ((index >= 0) && (index < this.NewShaderID.Length))
                {
                    return this.NewShaderID[index];
                }
            }
            return -1;
        }

        public int[] NewGetJingLianLvUpCostExpArray()
        {
            // Archangel items take their refine level costs from the SchoolupVO row for the role's
            // current SchoolID. If role data or that row is missing, or for any other category,
            // the record's own vector is returned. Nothing here is cached, so a change of SchoolID
            // is picked up on the next call.
            if (this.Categoriy == (int)ItemCategories.Archangel)
            {
                if ((Global.Data != null) && (Global.Data.roleData != null))
                {
                    SchoolupVO schoolupVOById = SchoolupVO.GetSchoolupVOById(Global.Data.roleData.SchoolID);
                    if (schoolupVOById != null)
                    {
                        return schoolupVOById.JingLianLvUpCostExp;
                    }
                }
            }
            return this.GetJingLianLvUpCostExpArray();
        }

        public int[] NewShaderID
        {
            get
            {
                // Caches the vector array a second time; the result is the same object as
                // mNewShaderID.
                if (this._NewShaderID == null)
                {
                    this._NewShaderID = this.GetNewShaderIDArray();
                }
                return this._NewShaderID;
            }
        }

        public int NewSuitID
        {
            get
            {
                // Same Archangel rule as NewGetJingLianLvUpCostExpArray, returning the school
                // row's AngelSuitId. Other categories, or missing role or school data, give
                // SuitID. It is evaluated on every read.
                if (this.Categoriy == (int)ItemCategories.Archangel)
                {
                    if ((Global.Data != null) && (Global.Data.roleData != null))
                    {
                        SchoolupVO schoolupVOById = SchoolupVO.GetSchoolupVOById(Global.Data.roleData.SchoolID);
                        if (schoolupVOById != null)
                        {
                            return schoolupVOById.AngelSuitId;
                        }
                    }
                }
                return this.SuitID;
            }
        }

        public int NewJinJie
        {
            get
            {
                if (this.mNewJinJie == int.MinValue)
                {
                    int offset = this.__p.__offset(0xd8);
                    this.mNewJinJie = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mNewJinJie;
            }
        }

        public int PiLiangUse
        {
            get
            {
                if (this.mPiLiangUse == int.MinValue)
                {
                    int offset = this.__p.__offset(0x42);
                    this.mPiLiangUse = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mPiLiangUse;
            }
        }

        public int PickUp
        {
            get
            {
                if (this.mPickUp == int.MinValue)
                {
                    int offset = this.__p.__offset(0x1a);
                    this.mPickUp = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mPickUp;
            }
        }

        public int PriceOne
        {
            get
            {
                if (this.mPriceOne == int.MinValue)
                {
                    int offset = this.__p.__offset(0x58);
                    this.mPriceOne = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mPriceOne;
            }
        }

        public int PriceTwo
        {
            get
            {
                if (this.mPriceTwo == int.MinValue)
                {
                    int offset = this.__p.__offset(90);
                    this.mPriceTwo = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mPriceTwo;
            }
        }

        public int[] GetNewShaderIDArray()
        {
            if (this.mNewShaderID == null)
            {
                // Int vector of shader ids, separate from the string ShaderID field.
                this.mNewShaderID = this.__p.__vector_as_array<int>(0xc2);
            }
            return this.mNewShaderID;
        }

        public int PubCDTime
        {
            get
            {
                if (this.mPubCDTime == int.MinValue)
                {
                    int offset = this.__p.__offset(0x4c);
                    this.mPubCDTime = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mPubCDTime;
            }
        }

        public int QualityID
        {
            get
            {
                if (this.mQualityID == int.MinValue)
                {
                    int offset = this.__p.__offset(0x90);
                    this.mQualityID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mQualityID;
            }
        }

        public int[] GetWardrobeIDArray()
        {
            if (this.mWardrobeID == null)
            {
                // Wardrobe id vector, cached after the first call.
                this.mWardrobeID = this.__p.__vector_as_array<int>(0xc6);
            }
            return this.mWardrobeID;
        }

        public string GetResName(int sex)
        {
            string[] strArrayResName = this.StrArrayResName;
            // sex picks a resource name, and a negative or too-large sex uses the first one. For
            // "m.prefab|f.prefab", sex 1 gives f.prefab and sex 2 gives m.prefab.
            if ((strArrayResName != null) && (strArrayResName.Length != 0))
            {
                if ((sex >= 0) && (sex < strArrayResName.Length))
                {
                    return strArrayResName[sex];
                }
                return strArrayResName[0];
            }
            return string.Empty;
        }

        public string ResName
        {
            get
            {
                if (this.mResName == null)
                {
                    // Raw '|' list of per-sex resource names that StrArrayResName splits.
                    int offset = this.__p.__offset(0x1c);
                    this.mResName = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mResName;
            }
        }

        public int SaleConfirm
        {
            get
            {
                if (this.mSaleConfirm == int.MinValue)
                {
                    int offset = this.__p.__offset(0x56);
                    this.mSaleConfirm = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mSaleConfirm;
            }
        }

        public int SaleStatus
        {
            get
            {
                if (this.mSaleStatus == int.MinValue)
                {
                    int offset = this.__p.__offset(0x54);
                    this.mSaleStatus = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mSaleStatus;
            }
        }

        public string SaleNewMoney
        {
            get
            {
                if (this.mSaleNewMoney == null)
                {
                    int offset = this.__p.__offset(0xfc);
                    this.mSaleNewMoney = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mSaleNewMoney;
            }
        }

        public int ScaleRate
        {
            get
            {
                if (this.mScaleRate == int.MinValue)
                {
                    int offset = this.__p.__offset(0x80);
                    this.mScaleRate = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mScaleRate;
            }
        }

        public WeaponEffectInfo[] WeaponEffectInfos
        {
            get
            {
                if (this._WeaponEffectInfos == null)
                {
                    // Each '|' piece describes one effect: a resource part followed by three
                    // parenthesised vectors for position, rotation and scale.
                    string source = this.GuaDianTeXiao;
                    if (!string.IsNullOrEmpty(source))
                    {
                        string[] strArray = source.Split(new char[] { '|' });
                        if (strArray.Length != 0)
                        {
                            // One slot per '|' piece, so the array length equals the number of
                            // pieces.
                            this._WeaponEffectInfos = new WeaponEffectInfo[strArray.Length];
                            // These locals live outside the loop. useBlueprint is reset to false
                            // at the start of each entry.
                            bool useBlueprint = false;
                            string effectResPath = "";
                            Vector3 position = Vector3.zero;
                            Vector3 rotation = Vector3.zero;
                            Vector3 scale = Vector3.one;
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                string[] parts = new string[4];
                                string val = strArray[i];
                                useBlueprint = false;
                                // Cuts the entry at each ",(" marker. For
                                // "fx/a,1,(1,2,3),(0,90,0),(1,1,1)", pass 0 takes "fx/a,1". Pass 1
                                // takes "1,2,3)" and pass 2 takes "0,90,0)", and both lose their
                                // trailing ')' because j > 0. The remainder "1,1,1)" is left for
                                // the scale part.
                                for (int j = 0; j < 3; j++)
                                {
                                    int cutIndex = val.IndexOf(",(");
                                    parts[j] = val.Substring(0, cutIndex);
                                    val = val.Substring(cutIndex + 2);
                                    if (j > 0)
                                    {
                                        parts[j] = parts[j].Remove(parts[j].Length - 1);
                                    }
                                }
                                // The scale part still ends with ')' at this point; the Remove on
                                // the next line drops that last character.
                                parts[3] = val;
                                parts[3] = parts[3].Remove(parts[3].Length - 1);
                                // A resource part that contains a comma splits into a path and a
                                // flag. "fx/a,1" gives path fx/a with useBlueprint true, because
                                // SafeToInt32 of "1" is 1. Any other flag, or no comma at all,
                                // leaves useBlueprint false; without a comma the whole part is the
                                // path.
                                string[] pathParts = parts[0].Split(new char[] { ',' });
                                if (pathParts.Length > 1)
                                {
                                    effectResPath = pathParts[0];
                                    useBlueprint = pathParts[1].SafeToInt32(0) == 1;
                                }
                                else
                                {
                                    effectResPath = parts[0];
                                }
                                // Each vector part goes through GetVector3FromString. A part
                                // without exactly three comma-separated numbers gives
                                // Vector3.zero.
                                position = this.GetVector3FromString(parts[1]);
                                rotation = this.GetVector3FromString(parts[2]);
                                scale = this.GetVector3FromString(parts[3]);
                                // All five values are assigned again on every pass, so nothing
                                // from an earlier entry is carried into this one.
                                WeaponEffectInfo info = new WeaponEffectInfo
                                {
                                    useBlueprint = useBlueprint,
                                    effectResPath = effectResPath,
                                    position = position,
                                    rotation = rotation,
                                    scale = scale
                                };
                                this._WeaponEffectInfos[i] = info;
                            }
                        }
                    }
                }
                // Returns null when the source string is absent or empty. Because the cache stays
                // null in that case, the source is checked again on each call.
                return this._WeaponEffectInfos;
            }
        }

        public WeaponEffectInfo[] WeaponRefineEffectInfos
        {
            get
            {
                if (this._WeaponRefineEffectInfos == null)
                {
                    // Same parser as WeaponEffectInfos, applied to JingLianGuaDianTeXiao. The two
                    // caches fill independently of each other.
                    string source = this.JingLianGuaDianTeXiao;
                    if (!string.IsNullOrEmpty(source))
                    {
                        string[] strArray = source.Split(new char[] { '|' });
                        if (strArray.Length != 0)
                        {
                            this._WeaponRefineEffectInfos = new WeaponEffectInfo[strArray.Length];
                            bool useBlueprint = false;
                            string effectResPath = "";
                            Vector3 position = Vector3.zero;
                            Vector3 rotation = Vector3.zero;
                            Vector3 scale = Vector3.one;
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                string[] parts = new string[4];
                                string val = strArray[i];
                                useBlueprint = false;
                                for (int j = 0; j < 3; j++)
                                {
                                    int cutIndex = val.IndexOf(",(");
                                    parts[j] = val.Substring(0, cutIndex);
                                    val = val.Substring(cutIndex + 2);
                                    if (j > 0)
                                    {
                                        parts[j] = parts[j].Remove(parts[j].Length - 1);
                                    }
                                }
                                parts[3] = val;
                                parts[3] = parts[3].Remove(parts[3].Length - 1);
                                string[] pathParts = parts[0].Split(new char[] { ',' });
                                if (pathParts.Length > 1)
                                {
                                    effectResPath = pathParts[0];
                                    useBlueprint = pathParts[1].SafeToInt32(0) == 1;
                                }
                                else
                                {
                                    effectResPath = parts[0];
                                }
                                position = this.GetVector3FromString(parts[1]);
                                rotation = this.GetVector3FromString(parts[2]);
                                scale = this.GetVector3FromString(parts[3]);
                                WeaponEffectInfo info = new WeaponEffectInfo
                                {
                                    useBlueprint = useBlueprint,
                                    effectResPath = effectResPath,
                                    position = position,
                                    rotation = rotation,
                                    scale = scale
                                };
                                this._WeaponRefineEffectInfos[i] = info;
                            }
                        }
                    }
                }
                return this._WeaponRefineEffectInfos;
            }
        }

        public void __init(int _i, ByteArrayFileStream _bb)
        {
            // Only the cursor moves here. Cached m-fields and derived lists are not reset, so an
            // instance keeps whatever values it read before a later __init.
            this.__p.bb_pos = _i;
            this.__p.bb = _bb;
        }

        public bool IsAllOccupationCanLoad()
        {
            if (this.ListToOccupationIds == null)
            {
                return true;
            }
            // True only when the expanded list contains -1, the same wildcard entry that
            // OccupationIdIsContain and OccupationIdIndexOf honour.
            return ((this.ListToOccupationIds.Count > 0) && this.ListToOccupationIds.Contains(-1));
        }

        public bool OccupationIdIsContain(int OccupationId, bool isEqual = false)
        {
            if (this.ListToOccupationIds == null)
            {
                return true;
            }
            // With isEqual false, a -1 entry makes any id match; with isEqual true, only the exact
            // id matches. For the list [-1], id 7 matches unless isEqual is true.
            if ((!isEqual && (this.ListToOccupationIds.Count > 0)) && this.ListToOccupationIds.Contains(-1))
            {
                return true;
            }
            return this.ListToOccupationIds.Contains(OccupationId);
        }

        public bool OccupationIdIsEqual(int OccupationId)
        {
            return this.OccupationIdIsContain(OccupationId, true);
        }

        public int OccupationIdIndexOf(int OccupationId, bool isEqual = false)
        {
            if (this.ListToOccupationIds == null)
            {
                return -1;
            }
            // With the wildcard active, every id is redirected to the position of -1, so all
            // occupations share one value. For [2, 12, 22, 32, -1], any id gives 4. Without the
            // -1, id 12 gives 1 and id 5 gives -1.
            if ((!isEqual && (this.ListToOccupationIds.Count > 0)) && this.ListToOccupationIds.Contains(-1))
            {
                OccupationId = -1;
            }
            return this.ListToOccupationIds.IndexOf(OccupationId);
        }

        public bool OccupationEnumIsContain(int OccupationEnum)
        {
            if (this.ListToOccupationIds == null)
            {
                return true;
            }
            if ((this.ListToOccupationIds.Count > 0) && this.ListToOccupationIds.Contains(-1))
            {
                return true;
            }
            // Enum 3 matches when any of 3, 13 or 23 is present, the same ids that
            // ParseListIconCodde fills from its '#' group. Any other enum needs an exact entry.
            // For [13], enum 3 gives true.
            if (OccupationEnum == 3)
            {
                if (((!this.ListToOccupationIds.Contains(3) && !this.ListToOccupationIds.Contains(13)) && !this.ListToOccupationIds.Contains(0x17)))
                {
                    return false;
                }
                return true;
            }
            return this.ListToOccupationIds.Contains(OccupationEnum);
        }

        public void OnSwitchLangue()
        {
        }

        public void ParseListIconCodde()
        {
            if (this.dictIconCode == null)
            {
                this.dictIconCode = new Dictionary<int, KeyValuePair<int, int>>();
                // IconCode is split on '|', and each piece is keyed by its position. Piece 3 is
                // the exception: it is split on '#' into codes keyed 3, 13 and 23.
                string[] strArray = this.IconCode.Split(new char[] { '|' });
                if ((strArray != null) && (strArray.Length != 0))
                {
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        int slotIndex = i;
                        if (slotIndex == 3)
                        {
                            string[] pairTexts = strArray[i].Split(new char[] { '#' });
                            if ((pairTexts != null) && (pairTexts.Length != 0))
                            {
                                // Keys for the '#' group. With exactly three '#' parts, they map
                                // in order to 3, 13 and 23. With any other count, the first part
                                // is used for all three keys.
                                int[] numArray = new int[] { 3, 13, 0x17 };
                                if (pairTexts.Length == 3)
                                {
                                    for (int j = 0; j < pairTexts.Length; j++)
                                    {
                                        // Each code is either "a,b", giving a for sex 0 and b for
                                        // other sexes, or a single number used for both.
                                        string[] codes = pairTexts[j].Split(new char[] { ',' });
                                        if ((codes != null) && (codes.Length != 0))
                                        {
                                            if (codes.Length >= 2)
                                            {
                                                int sex0Icon = Global.SafeConvertToInt32(codes[0]);
                                                int sex1Icon = Global.SafeConvertToInt32(codes[1]);
                                                this.dictIconCode.Add(numArray[j], new KeyValuePair<int, int>(sex0Icon, sex1Icon));
                                            }
                                            else
                                            {
                                                int sharedIcon = Global.SafeConvertToInt32(codes[0]);
                                                this.dictIconCode.Add(numArray[j], new KeyValuePair<int, int>(sharedIcon, sharedIcon));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    string[] codes = pairTexts[0].Split(new char[] { ',' });
                                    if ((codes != null) && (codes.Length != 0))
                                    {
                                        if (codes.Length >= 2)
                                        {
                                            int sex0Icon = Global.SafeConvertToInt32(codes[0]);
                                            int sex1Icon = Global.SafeConvertToInt32(codes[1]);
                                            for (int k = 0; k < numArray.Length; k++)
                                            {
                                                this.dictIconCode.Add(numArray[k], new KeyValuePair<int, int>(sex0Icon, sex1Icon));
                                            }
                                        }
                                        else
                                        {
                                            int sharedIcon = Global.SafeConvertToInt32(codes[0]);
                                            for (int k = 0; k < numArray.Length; k++)
                                            {
                                                this.dictIconCode.Add(numArray[k], new KeyValuePair<int, int>(sharedIcon, sharedIcon));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Example: "100,101|200|300|400#500#600" gives 0:(100,101),
                            // 1:(200,200), 2:(300,300), 3:(400,400), 13:(500,500) and
                            // 23:(600,600). Position 3 produces no entry of its own outside the
                            // group.
                            string[] codes = strArray[i].Split(new char[] { ',' });
                            if ((codes != null) && (codes.Length != 0))
                            {
                                KeyValuePair<int, int> pair;
                                if (codes.Length >= 2)
                                {
                                    int sex0Icon = Global.SafeConvertToInt32(codes[0]);
                                    int sex1Icon = Global.SafeConvertToInt32(codes[1]);
                                    pair = new KeyValuePair<int, int>(sex0Icon, sex1Icon);
                                    // Dictionary.Add throws ArgumentException when the key is
                                    // already present. Every key added here therefore has to be
                                    // distinct from the group keys 3, 13 and 23.
                                    this.dictIconCode.Add(slotIndex, pair);
                                }
                                else
                                {
                                    int sharedIcon = Global.SafeConvertToInt32(codes[0]);
                                    pair = new KeyValuePair<int, int>(sharedIcon, sharedIcon);
                                    this.dictIconCode.Add(slotIndex, pair);
                                }
                            }
                        }
                    }
                }
            }
        }

        public int IconCodeNew
        {
            get
            {
                // Uses the current role's occupation and sex through the -1 defaults of
                // GetIconCodeNew. Not cached.
                return this.GetIconCodeNew(-1, -1);
            }
        }

        public int GetIconCodeNew(int occId = -1, int sex = -1)
        {
            KeyValuePair<int, int> iconPair;
            // Builds the icon table on first use. An empty table yields 0.
            this.ParseListIconCodde();
            if (this.dictIconCode.Count == 0)
            {
                return 0;
            }
            // Arguments of -1 fall back to Global.Data.roleData. Without role data they stay -1,
            // and a sex of -1 then selects Value.
            if (occId == -1)
            {
                if (Global.Data.roleData != null)
                {
                    occId = Global.Data.roleData.OccupationID;
                }
            }
            if (sex == -1)
            {
                if (Global.Data.roleData != null)
                {
                    sex = Global.Data.roleData.RoleSex;
                }
            }
            // When OccupationVO.GetOccById(occId) is not 3, the table is searched by that result.
            // Otherwise it is searched by occId itself, which lets the 3, 13 and 23 keys be hit
            // directly.
            int lookupId = occId;
            int occById = OccupationVO.GetOccById(occId);
            if (occById != 3)
            {
                lookupId = occById;
            }
            if (this.dictIconCode.Count <= 0)
            {
                return 0;
            }
            // On a miss, an id whose GetOccById result is 3 retries key 3. Any other miss, or a
            // failed retry, takes the first entry the dictionary enumerator yields.
            if (!this.dictIconCode.TryGetValue(lookupId, out iconPair))
            {
                if (occById == 3)
                {
                    if (!this.dictIconCode.TryGetValue(occById, out iconPair))
                    {
                        Dictionary<int, KeyValuePair<int, int>>.Enumerator enumerator = this.dictIconCode.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            iconPair = enumerator.Current.Value;
                            break;
                        }
                    }
                }
                else
                {
                    Dictionary<int, KeyValuePair<int, int>>.Enumerator enumerator = this.dictIconCode.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        iconPair = enumerator.Current.Value;
                        break;
                    }
                }
            }
            // sex 0 returns Key, and any other value returns Value. With the table above, occId 13
            // whose GetOccById result is 3 finds key 13 and gives 500. An occId whose GetOccById
            // result is 0, with sex 1, gives 101.
            return ((sex == 0) ? iconPair.Key : iconPair.Value);
        }

        public int GetStrength(int occId)
        {
            if (occId == -1)
            {
                occId = Global.OccId;
            }
            // Same lookup as GetConstitution, over the strength vector.
            if (this.listStrength == null)
            {
                this.listStrength = new List<int>();
                int[] strengthArray = this.GetStrengthArray();
                if ((strengthArray != null) && (strengthArray.Length != 0))
                {
                    for (int j = 0; j < strengthArray.Length; j++)
                    {
                        this.listStrength.Add(strengthArray[j]);
                    }
                }
            }
            if (this.listStrength.Count == 0)
            {
                return 0;
            }
            if (OccupationVO.GetOccBranchIDById(occId) == 3)
            {
                occId = Global.GetThirdBranch_OccId(occId);
            }
            int index = this.ListToOccupationIds.IndexOf(occId);
            if ((index < 0) || (index >= this.listStrength.Count))
            {
                index = 0;
            }
            return this.listStrength[index];
        }

        public int[] GetStartUpCostEquipArray()
        {
            if (this.mStartUpCostEquip == null)
            {
                // Vector of equipment ids consumed when starting up, cached after the first call.
                this.mStartUpCostEquip = this.__p.__vector_as_array<int>(0xd4);
            }
            return this.mStartUpCostEquip;
        }

        public string SuitText(int vSchoolUpId = -1)
        {
            if (this.Categoriy == (int)ItemCategories.Archangel)
            {
                // Archangel items use vSchoolUpId when it is zero or more, and the role's SchoolID
                // otherwise. No matching SchoolupVO gives an empty string.
                int key = (vSchoolUpId < 0) ? Global.Data.roleData.SchoolID : vSchoolUpId;
                SchoolupVO schoolupVOById = SchoolupVO.GetSchoolupVOById(key);
                if (schoolupVOById != null)
                {
                    return EquipUpgradeVO.GetNameBySuitId(schoolupVOById.AngelSuitId);
                }
                return string.Empty;
            }
            // Reached only for non-Archangel items, for which NewSuitID is plain SuitID.
            return EquipUpgradeVO.GetNameBySuitId(this.NewSuitID);
        }

        public int Time
        {
            get
            {
                if (this.mTime == int.MinValue)
                {
                    int offset = this.__p.__offset(0x34);
                    this.mTime = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mTime;
            }
        }

        public string ToOccupation
        {
            get
            {
                // Raw comma list that ListConfigToOccupationIds parses. Because that list is
                // cached, this string is only split once.
                if (this.mToOccupation == null)
                {
                    int offset = this.__p.__offset(0x30);
                    this.mToOccupation = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mToOccupation;
            }
        }

        public string WardrobeAttr
        {
            get
            {
                if (this.mWardrobeAttr == null)
                {
                    int offset = this.__p.__offset(0xca);
                    this.mWardrobeAttr = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mWardrobeAttr;
            }
        }

        public int WardrobeAttrPercent
        {
            get
            {
                if (this.mWardrobeAttrPercent == int.MinValue)
                {
                    int offset = this.__p.__offset(200);
                    this.mWardrobeAttrPercent = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mWardrobeAttrPercent;
            }
        }

        public string WeaponSlotInfos(int occId, int index = 0)
        {
            KeyValuePair<string, string> mountName = this.GetMountName(occId);
            // index 0 returns the Key part of GetMountName's pair, and any other index returns its
            // Value.
            if (index != 0)
            {
                return mountName.Value;
            }
            return mountName.Key;
        }

        public string WeaponType
        {
            get
            {
                // Raw text that GetWeaponType expands into per-occupation values.
                if (this.mWeaponType == null)
                {
                    int offset = this.__p.__offset(0xba);
                    this.mWeaponType = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mWeaponType;
            }
        }

        public int GoodsQuality
        {
            get
            {
                // Also the key that GetGoodsColor uses to find the DropColorVO row.
                if (this.mGoodsQuality == int.MinValue)
                {
                    int offset = this.__p.__offset(6);
                    this.mGoodsQuality = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mGoodsQuality;
            }
        }

        public string FunctionText
        {
            get
            {
                if (this.mFunctionText == null)
                {
                    int offset = this.__p.__offset(12);
                    this.mFunctionText = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mFunctionText;
            }
        }

        public int Categoriy
        {
            get
            {
                // NewSuitID, SuitText and NewGetJingLianLvUpCostExpArray compare this with
                // ItemCategories.Archangel to switch to school-based data.
                if (this.mCategoriy == int.MinValue)
                {
                    int offset = this.__p.__offset(14);
                    this.mCategoriy = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mCategoriy;
            }
        }

        public string IconCode
        {
            get
            {
                // Source string for ParseListIconCodde.
                if (this.mIconCode == null)
                {
                    int offset = this.__p.__offset(16);
                    this.mIconCode = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mIconCode;
            }
        }

        public int SortIndex
        {
            get
            {
                if (this.mSortIndex == int.MinValue)
                {
                    int offset = this.__p.__offset(18);
                    this.mSortIndex = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mSortIndex;
            }
        }

        public string UnedrText
        {
            get
            {
                if (this.mUnedrText == null)
                {
                    int offset = this.__p.__offset(20);
                    this.mUnedrText = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mUnedrText;
            }
        }

        public string GoodsColor
        {
            get
            {
                if (this.mGoodsColor == null)
                {
                    int offset = this.__p.__offset(22);
                    this.mGoodsColor = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGoodsColor;
            }
        }

        public string FallGoodsColor
        {
            get
            {
                if (this.mFallGoodsColor == null)
                {
                    int offset = this.__p.__offset(24);
                    this.mFallGoodsColor = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mFallGoodsColor;
            }
        }

        public string FallGoodsIcon
        {
            get
            {
                if (this.mFallGoodsIcon == null)
                {
                    int offset = this.__p.__offset(34);
                    this.mFallGoodsIcon = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mFallGoodsIcon;
            }
        }

        public string DropSound
        {
            get
            {
                if (this.mDropSound == null)
                {
                    int offset = this.__p.__offset(36);
                    this.mDropSound = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mDropSound;
            }
        }

        public string GetSound
        {
            get
            {
                if (this.mGetSound == null)
                {
                    int offset = this.__p.__offset(38);
                    this.mGetSound = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGetSound;
            }
        }

        public string Sound
        {
            get
            {
                if (this.mSound == null)
                {
                    int offset = this.__p.__offset(40);
                    this.mSound = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mSound;
            }
        }

        public string XieXiaSound
        {
            get
            {
                if (this.mXieXiaSound == null)
                {
                    int offset = this.__p.__offset(42);
                    this.mXieXiaSound = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mXieXiaSound;
            }
        }

        public int ToLevel
        {
            get
            {
                if (this.mToLevel == int.MinValue)
                {
                    int offset = this.__p.__offset(46);
                    this.mToLevel = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mToLevel;
            }
        }

        public int ToSex
        {
            get
            {
                if (this.mToSex == int.MinValue)
                {
                    int offset = this.__p.__offset(50);
                    this.mToSex = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mToSex;
            }
        }

        public int NeedTimeToUse
        {
            get
            {
                if (this.mNeedTimeToUse == int.MinValue)
                {
                    int offset = this.__p.__offset(54);
                    this.mNeedTimeToUse = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mNeedTimeToUse;
            }
        }

        public int IsStore
        {
            get
            {
                if (this.mIsStore == int.MinValue)
                {
                    int offset = this.__p.__offset(56);
                    this.mIsStore = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mIsStore;
            }
        }

        public int[] GetItemButtonArray()
        {
            if (this.mItemButton == null)
            {
                // Vector of item button ids, also reachable through the ItemButton cache.
                this.mItemButton = this.__p.__vector_as_array<int>(0x3a);
            }
            return this.mItemButton;
        }

        public int IsQuickUse
        {
            get
            {
                if (this.mIsQuickUse == int.MinValue)
                {
                    int offset = this.__p.__offset(62);
                    this.mIsQuickUse = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mIsQuickUse;
            }
        }

        public int UsingMode
        {
            get
            {
                if (this.mUsingMode == int.MinValue)
                {
                    int offset = this.__p.__offset(64);
                    this.mUsingMode = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mUsingMode;
            }
        }

        public int BatchUseMaxValue
        {
            get
            {
                if (this.mBatchUseMaxValue == int.MinValue)
                {
                    int offset = this.__p.__offset(68);
                    this.mBatchUseMaxValue = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mBatchUseMaxValue;
            }
        }

        public int DayLimit
        {
            get
            {
                if (this.mDayLimit == int.MinValue)
                {
                    int offset = this.__p.__offset(70);
                    this.mDayLimit = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mDayLimit;
            }
        }

        public int CDTime
        {
            get
            {
                if (this.mCDTime == int.MinValue)
                {
                    int offset = this.__p.__offset(74);
                    this.mCDTime = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mCDTime;
            }
        }

        public int ShareGroupID
        {
            get
            {
                if (this.mShareGroupID == int.MinValue)
                {
                    int offset = this.__p.__offset(78);
                    this.mShareGroupID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mShareGroupID;
            }
        }

        public int ZuanShiPrice
        {
            get
            {
                if (this.mZuanShiPrice == int.MinValue)
                {
                    int offset = this.__p.__offset(92);
                    this.mZuanShiPrice = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mZuanShiPrice;
            }
        }

        public int LieShaPrice
        {
            get
            {
                if (this.mLieShaPrice == int.MinValue)
                {
                    int offset = this.__p.__offset(94);
                    this.mLieShaPrice = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mLieShaPrice;
            }
        }

        public int JinYuanPrice
        {
            get
            {
                if (this.mJinYuanPrice == int.MinValue)
                {
                    int offset = this.__p.__offset(96);
                    this.mJinYuanPrice = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJinYuanPrice;
            }
        }

        public int JunGongPrice
        {
            get
            {
                if (this.mJunGongPrice == int.MinValue)
                {
                    int offset = this.__p.__offset(98);
                    this.mJunGongPrice = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJunGongPrice;
            }
        }

        public int JiFenPrice
        {
            get
            {
                if (this.mJiFenPrice == int.MinValue)
                {
                    int offset = this.__p.__offset(100);
                    this.mJiFenPrice = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJiFenPrice;
            }
        }

        public int ZhanHunPrice
        {
            get
            {
                if (this.mZhanHunPrice == int.MinValue)
                {
                    int offset = this.__p.__offset(102);
                    this.mZhanHunPrice = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mZhanHunPrice;
            }
        }

        public string JuanXianMoneys
        {
            get
            {
                // Raw '|' list read by GetDonateCurrencyByStarNum, one entry per star count.
                if (this.mJuanXianMoneys == null)
                {
                    int offset = this.__p.__offset(104);
                    this.mJuanXianMoneys = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJuanXianMoneys;
            }
        }

        public string JuanXianItems
        {
            get
            {
                // Raw '|' list read by GetDonateItemByStarNum.
                if (this.mJuanXianItems == null)
                {
                    int offset = this.__p.__offset(106);
                    this.mJuanXianItems = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJuanXianItems;
            }
        }

        public int ChangeZaiZao
        {
            get
            {
                if (this.mChangeZaiZao == int.MinValue)
                {
                    int offset = this.__p.__offset(108);
                    this.mChangeZaiZao = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mChangeZaiZao;
            }
        }

        public int ZhanGongDuiHuan
        {
            get
            {
                if (this.mZhanGongDuiHuan == int.MinValue)
                {
                    int offset = this.__p.__offset(110);
                    this.mZhanGongDuiHuan = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mZhanGongDuiHuan;
            }
        }

        public int ElementExp
        {
            get
            {
                if (this.mElementExp == int.MinValue)
                {
                    int offset = this.__p.__offset(112);
                    this.mElementExp = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mElementExp;
            }
        }

        public int InfoClass
        {
            get
            {
                if (this.mInfoClass == int.MinValue)
                {
                    int offset = this.__p.__offset(114);
                    this.mInfoClass = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mInfoClass;
            }
        }

        public int TouBao
        {
            get
            {
                if (this.mTouBao == int.MinValue)
                {
                    int offset = this.__p.__offset(116);
                    this.mTouBao = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mTouBao;
            }
        }

        public int Log
        {
            get
            {
                if (this.mLog == int.MinValue)
                {
                    int offset = this.__p.__offset(118);
                    this.mLog = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mLog;
            }
        }

        public int TlogRecords
        {
            get
            {
                if (this.mTlogRecords == int.MinValue)
                {
                    int offset = this.__p.__offset(120);
                    this.mTlogRecords = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mTlogRecords;
            }
        }

        public int MountID
        {
            get
            {
                if (this.mMountID == int.MinValue)
                {
                    int offset = this.__p.__offset(124);
                    this.mMountID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mMountID;
            }
        }

        public string ShaderID
        {
            get
            {
                if (this.mShaderID == null)
                {
                    // String field, distinct from the NewShaderID int vector, with its own cache.
                    int offset = this.__p.__offset(136);
                    this.mShaderID = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mShaderID;
            }
        }

        public int EquipCode
        {
            get
            {
                if (this.mEquipCode == int.MinValue)
                {
                    int offset = this.__p.__offset(138);
                    this.mEquipCode = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mEquipCode;
            }
        }

        public int ShouShiSuitID
        {
            get
            {
                if (this.mShouShiSuitID == int.MinValue)
                {
                    int offset = this.__p.__offset(140);
                    this.mShouShiSuitID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mShouShiSuitID;
            }
        }

        public int TuoZhan
        {
            get
            {
                if (this.mTuoZhan == int.MinValue)
                {
                    int offset = this.__p.__offset(142);
                    this.mTuoZhan = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mTuoZhan;
            }
        }

        public int JinJie
        {
            get
            {
                if (this.mJinJie == int.MinValue)
                {
                    int offset = this.__p.__offset(146);
                    this.mJinJie = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJinJie;
            }
        }

        public int BaoguoID
        {
            get
            {
                if (this.mBaoguoID == int.MinValue)
                {
                    int offset = this.__p.__offset(148);
                    this.mBaoguoID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mBaoguoID;
            }
        }

        public int BeiBaoType
        {
            get
            {
                if (this.mBeiBaoType == int.MinValue)
                {
                    int offset = this.__p.__offset(152);
                    this.mBeiBaoType = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mBeiBaoType;
            }
        }

        public int GlUI
        {
            get
            {
                if (this.mGlUI == int.MinValue)
                {
                    int offset = this.__p.__offset(154);
                    this.mGlUI = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mGlUI;
            }
        }

        public int ToType
        {
            get
            {
                if (this.mToType == int.MinValue)
                {
                    int offset = this.__p.__offset(156);
                    this.mToType = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mToType;
            }
        }

        public int ToTypeProperty
        {
            get
            {
                if (this.mToTypeProperty == int.MinValue)
                {
                    int offset = this.__p.__offset(158);
                    this.mToTypeProperty = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mToTypeProperty;
            }
        }

        public int ToZhuanSheng
        {
            get
            {
                if (this.mToZhuanSheng == int.MinValue)
                {
                    int offset = this.__p.__offset(160);
                    this.mToZhuanSheng = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mToZhuanSheng;
            }
        }

        public int UsingNum
        {
            get
            {
                if (this.mUsingNum == int.MinValue)
                {
                    int offset = this.__p.__offset(162);
                    this.mUsingNum = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mUsingNum;
            }
        }

        public string UsingHint
        {
            get
            {
                if (this.mUsingHint == null)
                {
                    int offset = this.__p.__offset(164);
                    this.mUsingHint = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mUsingHint;
            }
        }

        public int FumoPos
        {
            get
            {
                if (this.mFumoPos == int.MinValue)
                {
                    int offset = this.__p.__offset(166);
                    this.mFumoPos = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mFumoPos;
            }
        }

        public int SuitGroup
        {
            get
            {
                if (this.mSuitGroup == int.MinValue)
                {
                    int offset = this.__p.__offset(168);
                    this.mSuitGroup = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mSuitGroup;
            }
        }

        public string SuitStory
        {
            get
            {
                if (this.mSuitStory == null)
                {
                    int offset = this.__p.__offset(170);
                    this.mSuitStory = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mSuitStory;
            }
        }

        public int XiLian
        {
            get
            {
                if (this.mXiLian == int.MinValue)
                {
                    int offset = this.__p.__offset(172);
                    this.mXiLian = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mXiLian;
            }
        }

        public int JingLianID
        {
            get
            {
                if (this.mJingLianID == int.MinValue)
                {
                    int offset = this.__p.__offset(174);
                    this.mJingLianID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJingLianID;
            }
        }

        public string JingLianGuaDianTeXiao
        {
            get
            {
                // Source text for WeaponRefineEffectInfos, in the same format as GuaDianTeXiao.
                if (this.mJingLianGuaDianTeXiao == null)
                {
                    int offset = this.__p.__offset(178);
                    this.mJingLianGuaDianTeXiao = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJingLianGuaDianTeXiao;
            }
        }

        public int JingTongID
        {
            get
            {
                if (this.mJingTongID == int.MinValue)
                {
                    int offset = this.__p.__offset(180);
                    this.mJingTongID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJingTongID;
            }
        }

        public string HandType
        {
            get
            {
                // Raw text that GetHandType expands into per-occupation values.
                if (this.mHandType == null)
                {
                    int offset = this.__p.__offset(182);
                    this.mHandType = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mHandType;
            }
        }

        public string ActionType
        {
            get
            {
                // Raw text that GetActionType expands into per-occupation values.
                if (this.mActionType == null)
                {
                    int offset = this.__p.__offset(184);
                    this.mActionType = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mActionType;
            }
        }

        public string MountName
        {
            get
            {
                // Raw '|' list of "key,value" entries expanded by GetMountName.
                if (this.mMountName == null)
                {
                    int offset = this.__p.__offset(188);
                    this.mMountName = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mMountName;
            }
        }

        public int SuitID
        {
            get
            {
                // The suit id used for every category except Archangel; see NewSuitID.
                if (this.mSuitID == int.MinValue)
                {
                    int offset = this.__p.__offset(196);
                    this.mSuitID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mSuitID;
            }
        }

        public int JinJieType
        {
            get
            {
                if (this.mJinJieType == int.MinValue)
                {
                    int offset = this.__p.__offset(204);
                    this.mJinJieType = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJinJieType;
            }
        }

        public int JingLianExp
        {
            get
            {
                if (this.mJingLianExp == int.MinValue)
                {
                    int offset = this.__p.__offset(206);
                    this.mJingLianExp = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mJingLianExp;
            }
        }

        public int[] GetJingLianLvUpCostExpArray()
        {
            if (this.mJingLianLvUpCostExp == null)
            {
                // Own refine cost vector. NewGetJingLianLvUpCostExpArray replaces it for Archangel
                // items.
                this.mJingLianLvUpCostExp = this.__p.__vector_as_array<int>(208);
            }
            return this.mJingLianLvUpCostExp;
        }

        public int[] GetJinJieCostEquipArray()
        {
            if (this.mJinJieCostEquip == null)
            {
                this.mJinJieCostEquip = this.__p.__vector_as_array<int>(210);
            }
            return this.mJinJieCostEquip;
        }

        public int[] GetJinJieInheritEquipArray()
        {
            if (this.mJinJieInheritEquip == null)
            {
                this.mJinJieInheritEquip = this.__p.__vector_as_array<int>(214);
            }
            return this.mJinJieInheritEquip;
        }

        public string JinJieCostMoneys
        {
            get
            {
                // A single "currency,amount" pair parsed by GetAdvanceConsumCurrency.
                if (this.mJinJieCostMoneys == null)
                {
                    int offset = this.__p.__offset(218);
                    this.mJinJieCostMoneys = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJinJieCostMoneys;
            }
        }

        public string JinJieCostItems
        {
            get
            {
                // '|' list of "itemId,count" pairs parsed by GetAdvanceConsumGoodDic.
                if (this.mJinJieCostItems == null)
                {
                    int offset = this.__p.__offset(220);
                    this.mJinJieCostItems = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJinJieCostItems;
            }
        }

        public int IsIdentify
        {
            get
            {
                if (this.mIsIdentify == int.MinValue)
                {
                    int offset = this.__p.__offset(222);
                    this.mIsIdentify = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mIsIdentify;
            }
        }

        public int IsIdentifyExcellent
        {
            get
            {
                if (this.mIsIdentifyExcellent == int.MinValue)
                {
                    int offset = this.__p.__offset(224);
                    this.mIsIdentifyExcellent = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mIsIdentifyExcellent;
            }
        }

        public int IdentifyLv
        {
            get
            {
                if (this.mIdentifyLv == int.MinValue)
                {
                    int offset = this.__p.__offset(226);
                    this.mIdentifyLv = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mIdentifyLv;
            }
        }

        public int[] GetStrengthArray()
        {
            if (this.mStrength == null)
            {
                // Per-occupation strength values, ordered like ListToOccupationIds.
                this.mStrength = this.__p.__vector_as_array<int>(228);
            }
            return this.mStrength;
        }

        public int[] GetIntelligenceArray()
        {
            if (this.mIntelligence == null)
            {
                this.mIntelligence = this.__p.__vector_as_array<int>(230);
            }
            return this.mIntelligence;
        }

        public int[] GetDexterityArray()
        {
            if (this.mDexterity == null)
            {
                this.mDexterity = this.__p.__vector_as_array<int>(232);
            }
            return this.mDexterity;
        }

        public int[] GetConstitutionArray()
        {
            if (this.mConstitution == null)
            {
                this.mConstitution = this.__p.__vector_as_array<int>(234);
            }
            return this.mConstitution;
        }

        public int ZhanLi
        {
            get
            {
                if (this.mZhanLi == int.MinValue)
                {
                    int offset = this.__p.__offset(236);
                    this.mZhanLi = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mZhanLi;
            }
        }

        public string EquipeDrop
        {
            get
            {
                if (this.mEquipeDrop == null)
                {
                    int offset = this.__p.__offset(240);
                    this.mEquipeDrop = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mEquipeDrop;
            }
        }

        public string Params
        {
            get
            {
                if (this.mParams == null)
                {
                    int offset = this.__p.__offset(242);
                    this.mParams = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mParams;
            }
        }

        public int TipsModel
        {
            get
            {
                if (this.mTipsModel == int.MinValue)
                {
                    int offset = this.__p.__offset(244);
                    this.mTipsModel = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mTipsModel;
            }
        }

        public string TipsPara
        {
            get
            {
                if (this.mTipsPara == null)
                {
                    int offset = this.__p.__offset(246);
                    this.mTipsPara = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mTipsPara;
            }
        }

        public int InterfaceModeID
        {
            get
            {
                if (this.mInterfaceModeID == int.MinValue)
                {
                    int offset = this.__p.__offset(248);
                    this.mInterfaceModeID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mInterfaceModeID;
            }
        }

        public string StarUpCostMoney
        {
            get
            {
                if (this.mStarUpCostMoney == null)
                {
                    int offset = this.__p.__offset(250);
                    this.mStarUpCostMoney = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mStarUpCostMoney;
            }
        }

        public string FunctionText_Language
        {
            get
            {
                // Uncached translation of FunctionText through MultiLangModule.GetLangConfig.
                return MultiLangModule.GetLangConfig(this.FunctionText);
            }
        }

        public string UnedrText_Language
        {
            get
            {
                // Uncached translation of UnedrText through MultiLangModule.GetLangConfig.
                return MultiLangModule.GetLangConfig(this.UnedrText);
            }
        }

        public int GetHandType(int occId)
        {
            if (occId == -1)
            {
                occId = Global.OccId;
            }
            if (this.listHandType == null)
            {
                // Same scheme as GetActionType, built from HandType with the constant 1. A miss or
                // empty list returns 0.
                this.listHandType = Global.CreateAutoAddSubOccDataInt(this.ID, 1, this.HandType, this.ListConfigToOccupationIds, ',');
            }
            int defaultHandType = 0;
            if (this.listHandType.Count == 0)
            {
                return defaultHandType;
            }
            int index = this.OccupationIdIndexOf(occId, false);
            if ((index >= 0) && (index < this.listHandType.Count))
            {
                return this.listHandType[index];
            }
            return defaultHandType;
        }

        public static string GetListDebugInfo<T>(List<T> ListToOccupationIds)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < ListToOccupationIds.Count; i++)
            {
                // Every element is followed by a comma, so [1, 11] gives "OccupationIdStr:1,11,"
                // and an empty list gives just the prefix.
                builder.Append(ListToOccupationIds[i]).Append(",");
            }
            string joinedIds = builder.ToString();
            return ("OccupationIdStr:" + joinedIds);
        }

        public int GetWeaponType(int occId)
        {
            if (occId == -1)
            {
                occId = Global.OccId;
            }
            if (this.listWeaponType == null)
            {
                // Built from WeaponType with the constant 0. Unlike the hand and action lookups, a
                // miss or empty list is reported as -1.
                this.listWeaponType = Global.CreateAutoAddSubOccDataInt(this.ID, 0, this.WeaponType, this.ListConfigToOccupationIds, ',');
            }
            int defaultWeaponType = -1;
            if (this.listWeaponType.Count == 0)
            {
                return defaultWeaponType;
            }
            int index = this.OccupationIdIndexOf(occId, false);
            if ((index >= 0) && (index < this.listWeaponType.Count))
            {
                return this.listWeaponType[index];
            }
            return defaultWeaponType;
        }

        public int[] ItemButton
        {
            get
            {
                if (this._ItemButton == null)
                {
                    // Caches the item button vector a second time; both fields hold the same
                    // array.
                    this._ItemButton = this.GetItemButtonArray();
                }
                return this._ItemButton;
            }
        }

        public string[] StrArrayResName
        {
            get
            {
                if (this._strArrayResName == null)
                {
                    // Same split rule as StrArrayEquipUIPointName, cached for GetResName.
                    this._strArrayResName = this.ResName.Split(new char[] { '|' });
                }
                return this._strArrayResName;
            }
        }

        /// <summary>
        /// Parses "x,y,z" where each part may carry a "name=" prefix, which is cut at the first
        /// '='. For example, "x=1,y=2.5,z=0" gives (1, 2.5, 0). Any count other than three parts
        /// gives Vector3.zero. float.Parse uses the invariant culture and throws on bad numbers.
        /// </summary>
        public Vector3 GetVector3FromString(string InString)
        {
            Vector3 vector = Vector3.zero;
            string[] strArray = InString.Split(new char[] { ',' });
            for (int i = 0; i < strArray.Length; i++)
            {
                // IndexOf returns -1 when there is no '=', so Substring(0) keeps the whole piece.
                // "2.5" and "y=2.5" both become "2.5".
                strArray[i] = strArray[i].Substring(strArray[i].IndexOf('=') + 1);
            }
            // Parsing happens only when the split gives exactly three pieces.
            if (strArray.Length == 3)
            {
                vector.x = float.Parse(strArray[0], CultureInfo.InvariantCulture);
                vector.y = float.Parse(strArray[1], CultureInfo.InvariantCulture);
                vector.z = float.Parse(strArray[2], CultureInfo.InvariantCulture);
            }
            return vector;
        }

        public Dictionary<int, int> GetAdvanceConsumGoodDic()
        {
            // A new dictionary is built on every call; nothing is cached.
            if (string.IsNullOrEmpty(this.JinJieCostItems))
            {
                return new Dictionary<int, int>();
            }
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            // Empty pieces are skipped, so a trailing '|' adds nothing.
            string[] strArray = this.JinJieCostItems.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if ((strArray == null) || (strArray.Length == 0))
            {
                return dictionary;
            }
            for (int i = 0; i < strArray.Length; i++)
            {
                List<int> list = UtilityFunctions.ConvertStringToIntList(strArray[i], ",");
                // Pieces that do not convert to exactly two ints are ignored.
                if (!UtilityFunctions.IsNullOrEmpty(list) && (list.Count == 2))
                {
                    GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(list[0]);
                    // An item is kept only when it exists in the GoodVO table and its occupation
                    // list accepts the current role's occupation, with -1 acting as a wildcard.
                    if ((data != null) && data.OccupationIdIsContain(Global.Data.roleData.OccupationID, false))
                    {
                        // Indexer assignment, so a repeated item id keeps the last count.
                        // "1001,2|1002,5|1001,3" gives {1001: 3, 1002: 5} when both items pass.
                        dictionary[list[0]] = list[1];
                    }
                }
            }
            return dictionary;
        }

        public KeyValuePair<int, int> GetAdvanceConsumCurrency()
        {
            KeyValuePair<int, int> pair = default(KeyValuePair<int, int>);
            if (string.IsNullOrEmpty(this.JinJieCostMoneys))
            {
                return pair;
            }
            // A value such as "3,500" gives (3, 500). An empty field, or anything other than
            // exactly two ints, returns the default pair (0, 0).
            List<int> list = UtilityFunctions.ConvertStringToIntList(this.JinJieCostMoneys, ",");
            if (!UtilityFunctions.IsNullOrEmpty(list) && (list.Count == 2))
            {
                pair = new KeyValuePair<int, int>(list[0], list[1]);
            }
            return pair;
        }
    }
}
