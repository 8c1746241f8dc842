/*
 * Wraps one row of a FlatBuffers-encoded equipment suit table and reads each column lazily. __init
 * points the accessor at the row's position in the buffer. Each property then reads its field once
 * and caches it in the matching m-field. The static helpers scan every row held by
 * FlatBufferVO<EquipSuitConfigVO> to find a suit by group ID plus star or equipment level, or to
 * list unlocked suit groups. FixedSuitEffectPara and SuitEffectPara_New trim the raw effect
 * parameter string for display.
 */
using FlatBuffers;
using AldaRix.GameFramework;
using System.Collections.Generic;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    public class EquipSuitConfigVO : FlatBuffers.IFlatbufferObject
    {
        /// <summary>
        /// FlatBuffers table accessor for this row; it is only usable after __init has set its
        /// buffer and position.
        /// </summary>
        public Table __p;
        /// <summary>
        /// int.MinValue marks "not read yet" for every int cache below. A stored value that really
        /// equals int.MinValue is therefore re-read from the buffer on each access, with the same
        /// result.
        /// </summary>
        public int mID = int.MinValue;
        public int mSuitGroupType = int.MinValue;
        public int mSuitGroupID = int.MinValue;
        /// <summary>
        /// String caches use null as "not read yet". An absent string field also decodes to null,
        /// so that case is looked up again on every access instead of being cached.
        /// </summary>
        public string mSuitGroupName = null;
        public int mOccupation = int.MinValue;
        public string mSuitIcon = null;
        public string mSuitIconLock = null;
        public string mSuitIconEffect = null;
        public int mEquipNum = int.MinValue;
        public string mSuitID = null;
        public int mSuitQuality = int.MinValue;
        public int mAngelStar = int.MinValue;
        public string mStarName = null;
        public string mSuitEffect = null;
        public int mEquipLv = int.MinValue;
        public int mIsAdvanced = int.MinValue;
        /// <summary>
        /// Cache for the wardrobe ID vector. It is filled on the first call to GetWardrobeIDArray
        /// and reused once it is non-null.
        /// </summary>
        public int[] mWardrobeID = null;
        public string mSuitEffectPara = null;
        public string mSuitEffectDescribe = null;
        public string mSuitAllEffectDescribe = null;
        public int mScore = int.MinValue;
        public string mSkillShow = null;
        public string mSkillShow2 = null;
        public int mLevel = int.MinValue;
        public int mNextStar = int.MinValue;


        /// <summary>
        /// Must run before any property is read, because every getter offsets from bb_pos into bb.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }
        /// <summary>
        /// Every getter follows this pattern. __offset(n) looks up vtable slot n, which starts at 4
        /// and steps by 2 per field, and returns 0 when the field was not written. A missing int
        /// field is then cached as 0. A present one is read at bb_pos plus that offset.
        /// </summary>
        public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
        /// <summary>
        /// 套装组类型
        /// </summary>
        public int SuitGroupType { get { if (mSuitGroupType == int.MinValue) { int o = __p.__offset(6); mSuitGroupType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mSuitGroupType; } }
        /// <summary>
        /// 套装组ID
        /// </summary>
        public int SuitGroupID { get { if (mSuitGroupID == int.MinValue) { int o = __p.__offset(8); mSuitGroupID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mSuitGroupID; } }
        /// <summary>
        /// 套装组名字
        /// </summary>
        public string SuitGroupName { get { if (mSuitGroupName == null) { int o = __p.__offset(10); mSuitGroupName = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitGroupName; } }
        /// <summary>
        /// 职业ID
        /// </summary>
        public int Occupation { get { if (mOccupation == int.MinValue) { int o = __p.__offset(12); mOccupation = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mOccupation; } }
        /// <summary>
        /// 套装图标
        /// </summary>
        public string SuitIcon { get { if (mSuitIcon == null) { int o = __p.__offset(14); mSuitIcon = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitIcon; } }
        /// <summary>
        /// 套装图标灰底
        /// </summary>
        public string SuitIconLock { get { if (mSuitIconLock == null) { int o = __p.__offset(16); mSuitIconLock = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitIconLock; } }
        /// <summary>
        /// 套装天使套装/独立飞装备图标
        /// </summary>
        public string SuitIconEffect { get { if (mSuitIconEffect == null) { int o = __p.__offset(18); mSuitIconEffect = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitIconEffect; } }
        /// <summary>
        /// 所需装备数量
        /// </summary>
        public int EquipNum { get { if (mEquipNum == int.MinValue) { int o = __p.__offset(20); mEquipNum = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mEquipNum; } }
        /// <summary>
        /// 套装组件ID
        /// </summary>
        public string SuitID { get { if (mSuitID == null) { int o = __p.__offset(22); mSuitID = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitID; } }
        /// <summary>
        /// 装备品质类型
        /// </summary>
        public int SuitQuality { get { if (mSuitQuality == int.MinValue) { int o = __p.__offset(24); mSuitQuality = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mSuitQuality; } }
        /// <summary>
        /// 天使星级
        /// </summary>
        public int AngelStar { get { if (mAngelStar == int.MinValue) { int o = __p.__offset(26); mAngelStar = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAngelStar; } }
        /// <summary>
        /// 升级时属性星级说明文本
        /// </summary>
        public string StarName { get { if (mStarName == null) { int o = __p.__offset(28); mStarName = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mStarName; } }
        /// <summary>
        /// 套装效果类型
        /// </summary>
        public string SuitEffect { get { if (mSuitEffect == null) { int o = __p.__offset(30); mSuitEffect = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitEffect; } }
        /// <summary>
        /// 装备等级
        /// </summary>
        public int EquipLv { get { if (mEquipLv == int.MinValue) { int o = __p.__offset(32); mEquipLv = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mEquipLv; } }
        /// <summary>
        /// 是否进阶
        /// </summary>
        public int IsAdvanced { get { if (mIsAdvanced == int.MinValue) { int o = __p.__offset(34); mIsAdvanced = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIsAdvanced; } }
        /// <summary>
        /// 套装激活时使用衣橱的ID
        ///[[tableArray3]]
        /// </summary>
        public int[] GetWardrobeIDArray() { if (mWardrobeID == null) { mWardrobeID = __p.__vector_as_array<int>(36); } return mWardrobeID; }
        /// <summary>
        /// 套装组件的效果参数
        /// </summary>
        public string SuitEffectPara { get { if (mSuitEffectPara == null) { int o = __p.__offset(38); mSuitEffectPara = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitEffectPara; } }
        /// <summary>
        /// 属性描述
        /// </summary>
        public string SuitEffectDescribe { get { if (mSuitEffectDescribe == null) { int o = __p.__offset(40); mSuitEffectDescribe = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitEffectDescribe; } }
        /// <summary>
        /// 总属性描述
        /// </summary>
        public string SuitAllEffectDescribe { get { if (mSuitAllEffectDescribe == null) { int o = __p.__offset(42); mSuitAllEffectDescribe = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSuitAllEffectDescribe; } }
        /// <summary>
        /// Read from vtable slot 44 with the same lazy pattern; an absent field yields 0.
        /// </summary>
        public int Score { get { if (mScore == int.MinValue) { int o = __p.__offset(44); mScore = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mScore; } }
        /// <summary>
        /// 幻化技能id
        /// </summary>
        public string SkillShow { get { if (mSkillShow == null) { int o = __p.__offset(46); mSkillShow = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSkillShow; } }
        /// <summary>
        /// 额外幻化技能id
        /// </summary>
        public string SkillShow2 { get { if (mSkillShow2 == null) { int o = __p.__offset(48); mSkillShow2 = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSkillShow2; } }
        /// <summary>
        /// 体验解锁等级需求
        /// </summary>
        public int Level { get { if (mLevel == int.MinValue) { int o = __p.__offset(50); mLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLevel; } }
        /// <summary>
        /// 下一星级体验
        /// </summary>
        public int NextStar { get { if (mNextStar == int.MinValue) { int o = __p.__offset(52); mNextStar = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mNextStar; } }
        /// <summary>
        /// Same value as ID; the ID property does the lazy read.
        /// </summary>
        public int GetID() { return ID; }

        /// <summary>
        /// Empty on purpose for this table: language-dependent text is resolved on each call to the
        /// _Language methods instead of being cached here.
        /// </summary>
        public void OnSwitchLangue()
        {
        }
        /// <summary>
        /// Same array as GetWardrobeIDArray, including its cache.
        /// </summary>
        public int[] WardrobeIDs
        {
            get
            {
                return GetWardrobeIDArray();
            }
        }
        /// <summary>
        /// Uses the Level column as the unlock level. GetArchangelSuitId compares it against the
        /// role's level.
        /// </summary>
        public int ArchangelOpenLevel
        {
            get { return Level; }
        }
        /// <summary>
        /// Any positive IsAdvanced value counts as advanced; 0, including an absent field, and
        /// negative values do not.
        /// </summary>
        public bool bIsAdvanced
        {
            get
            {
                return IsAdvanced > 0;
            }
        }

        /// <summary>
        /// Treats the stored group name as a key into MultiLangModule and returns the localized
        /// text for it.
        /// </summary>
        public string GetSuitGroupName_Language()
        {
            return MultiLangModule.GetLangConfig(SuitGroupName);
        }

        public string GetSuitEffectDescribe_Language()
        {
            return MultiLangModule.GetLangConfig(SuitEffectDescribe);
        }

        public string GetSuitAllEffectDescribe_Language()
        {
            return MultiLangModule.GetLangConfig(SuitAllEffectDescribe);
        }

        /// <summary>
        /// Cache for FixedSuitEffectPara, filled on first read.
        /// </summary>
        public string _fixedSuitEffectPara = null;
        /// <summary>
        /// 已定型的 套装组件的效果参数 ，分号后面的内容是取消定型对比时用的，无需显示
        /// </summary>
        public string FixedSuitEffectPara
        {
            get
            {
                if (null == _fixedSuitEffectPara)
                {
                    // Keeps only the text before the first ';'. For example, "3,120;5" becomes
                    // "3,120". Without a ';' the whole string is kept.
                    if (SuitEffectPara.Contains(";"))
                    {
                        _fixedSuitEffectPara = SuitEffectPara.Substring(0, SuitEffectPara.IndexOf(';'));
                    }
                    else
                        _fixedSuitEffectPara = SuitEffectPara;
                }
                return _fixedSuitEffectPara;
            }

        }

        //根据套装组ID和天使星级来查找响应的套装配置
        public static EquipSuitConfigVO GetSuitConfigByGroupIdAndStar(int vGroupId, int vStar)
        {
            // Stays null when no row matches, so callers get null for an unknown group or star.
            EquipSuitConfigVO vSuitVo = null;
            Dictionary<int, EquipSuitConfigVO> tmpData = FlatBufferVO<EquipSuitConfigVO>.Instance.GetData();
            // Linear scan over every loaded row. If several rows share the group ID and star, the
            // dictionary's enumeration order decides which one is returned.
            foreach (EquipSuitConfigVO suit in tmpData.Values)
            {
                if (suit != null)
                {
                    // Both conditions must hold; matching the group alone is not enough.
                    if (suit.SuitGroupID == vGroupId && suit.AngelStar == vStar)
                    {
                        vSuitVo = suit;
                        break;
                    }
                }
            }

            return vSuitVo;
        }
        /// <summary>
        /// Cache for SuitEffectPara_New.
        /// </summary>
        public string _SuitEffectPara_New;
        public string SuitEffectPara_New//-@新组件，套装加成现为八组
        {
            get
            {
                // Uses IsNullOrEmpty, so an empty trimmed result is computed again on each read,
                // unlike FixedSuitEffectPara, which caches it.
                if (string.IsNullOrEmpty(_SuitEffectPara_New))
                {
                    // Same trimming as FixedSuitEffectPara: the text before the first ';' is kept.
                    if (SuitEffectPara.Contains(";"))
                    {
                        _SuitEffectPara_New = SuitEffectPara.Substring(0, SuitEffectPara.IndexOf(';'));
                    }
                    else
                        _SuitEffectPara_New = SuitEffectPara;
                }
                return _SuitEffectPara_New;
            }
        }
        /// <summary>
        /// Same scan as GetSuitConfigByGroupIdAndStar, but matches EquipLv instead of AngelStar. It
        /// returns null when nothing matches.
        /// </summary>
        public static EquipSuitConfigVO GetSuitConfigByGroupIdEquipLv(int vGroupId, int vEquipLv)
        {
            EquipSuitConfigVO vSuitVo = null;
            Dictionary<int, EquipSuitConfigVO> tmpData = FlatBufferVO<EquipSuitConfigVO>.Instance.GetData();
            foreach (EquipSuitConfigVO suit in tmpData.Values)
            {
                if (suit != null)
                {
                    if (suit.SuitGroupID == vGroupId && suit.EquipLv == vEquipLv)
                    {
                        vSuitVo = suit;
                        break;
                    }
                }
            }

            return vSuitVo;
        }

        /// <summary>
        /// Maps a level to a quality in bands of four. For example, 7 falls in 5–8 and gives EBlue,
        /// and 20 is 17 or more and gives ERed.
        /// </summary>
        public static ESuitQuality GetSuitQuality(int vCuiLianLevel)
        {
            if (vCuiLianLevel >= 0 && vCuiLianLevel <= 4)  return ESuitQuality.EWhite;
            else if (vCuiLianLevel >= 5 && vCuiLianLevel <= 8) return ESuitQuality.EBlue;
            else if (vCuiLianLevel >= 9 && vCuiLianLevel <= 12) return ESuitQuality.EPurple;
            else if (vCuiLianLevel >= 13 && vCuiLianLevel <= 16) return ESuitQuality.EOrange;
            else if (vCuiLianLevel >= 17) return ESuitQuality.ERed;

            // Reached only for negative levels, which fall back to EWhite.
            return ESuitQuality.EWhite;
        }

        public static List<int> GetArchangelSuitId()
        {
            // Collects distinct SuitGroupID values; the list is empty when no role data is loaded.
            var suitList = new List<int>();
            Dictionary<int, EquipSuitConfigVO> tmpData = FlatBufferVO<EquipSuitConfigVO>.Instance.GetData();
            foreach (EquipSuitConfigVO suit in tmpData.Values)
            {
                if (suit != null)
                {
                    // A row qualifies only when its group type equals 4 and the current role's
                    // level has reached that row's ArchangelOpenLevel.
                    if (suit.SuitGroupType == 4 && Global.Data.roleData != null && Global.Data.roleData.Level >= suit.ArchangelOpenLevel)
                    {
                        // Several rows can share one group, for example one per star. Contains
                        // keeps each group ID only once, in first-seen order.
                        if (!suitList.Contains(suit.SuitGroupID)) suitList.Add(suit.SuitGroupID);
                    }
                }
            }
            return suitList;
        }

    } // EquipSuitConfigVO
} // AldaRix
