/*
 * Reads one buff record lazily from a FlatBuffers table and turns its text fields into localized
 * tooltip text. After __init points the accessor at a buffer position, each property getter looks
 * up its vtable slot on first use and caches the value in the matching public m* field.
 * GetBuffTipStr drives the tooltip path. It parses the property strings into dictionaries keyed by
 * position in the static buffNames list, parses the level-growth string into three grow
 * dictionaries, then asks GetBuffTipDesc for up to three formatted numbers to fill the tooltip's
 * placeholders. buffNames is shared by every instance, so one property name maps to the same key
 * everywhere.
 */
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class BuffInfoVO : FlatBuffers.IFlatbufferObject
    {
        #region VARIABLE

        //对应属性字典
        public Dictionary<int, float> BaseProPertyDict;
        //对应附加属性字典
        public Dictionary<int, float> ExtPropertyDict;
        //对应模板参数字典
        public Dictionary<int, float> TemplateParamDict;
        /// <summary>
        /// Growth per level for base properties, filled by GetPriorityDicGrow for entries of type 0
        /// and keyed by buffNames index. These three dictionaries are created once per instance and
        /// are never cleared, so repeated parsing adds to them or overwrites entries.
        /// </summary>
        public Dictionary<int, float> BaseBuffLvUpAttrGrow = new Dictionary<int, float>();
        public Dictionary<int, float> ExtBuffLvUpAttrGrow = new Dictionary<int, float>();
        public Dictionary<int, float> TempBuffLvUpAttrGrow = new Dictionary<int, float>();

        /// <summary>
        /// Shared name table across all instances and both parsers. A name's index here is its
        /// integer key in every property and grow dictionary. Names are only ever appended, so an
        /// index stays valid for the life of the process.
        /// </summary>
        public static List<string> buffNames = new List<string>();
        #endregion

        #region CONSTRUCTOR

        public BuffInfoVO() { }

        #endregion

        #region FUNCTION

        /// <summary>
        /// Table cursor into the FlatBuffers data. Every getter reads through it, so __init must
        /// run before any property is touched.
        /// </summary>
        public FlatBuffers.Table __p;
        /// <summary>
        /// Only the position and buffer are replaced here. Values cached in the m* fields by
        /// earlier reads are not reset, so reusing an instance for another record keeps returning
        /// the old cached values.
        /// </summary>
        public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb)
        {
            __p.bb_pos = _i;
            __p.bb = _bb;
        }

	    /// <summary>
	    /// All scalar getters follow this pattern. int.MinValue means "not read yet". __offset(4)
	    /// asks the vtable for field slot 0 (slot n is at 4 + 2n), and 0 means the field is absent,
	    /// which caches 0. A stored value that really is int.MinValue is read again on every
	    /// access.
	    /// </summary>
	    public int ID { get {
            if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mID;} }
        public int mID = int.MinValue;
	    public int BuffID { get {
            if (mBuffID == int.MinValue) { int o = __p.__offset(6); mBuffID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mBuffID;} }
        public int mBuffID = int.MinValue;
	    public int BuffLevel { get {
            if (mBuffLevel == int.MinValue) { int o = __p.__offset(8); mBuffLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mBuffLevel;} }
        public int mBuffLevel = int.MinValue;
	    public string BuffName { get {
            // String getters use null as the "not read" mark. An absent field also caches null, so
            // the vtable lookup repeats on each call for missing strings.
            if (mBuffName == null) { int o = __p.__offset(10); mBuffName = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mBuffName;} }
        public string mBuffName = null;
	    public string BuffTooltips { get {
            if (mBuffTooltips == null) { int o = __p.__offset(12); mBuffTooltips = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mBuffTooltips;} }
        public string mBuffTooltips = null;
	    public string TemplateID { get {
            if (mTemplateID == null) { int o = __p.__offset(14); mTemplateID = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mTemplateID;} }
        public string mTemplateID = null;
	    public int IsDebuff { get {
            if (mIsDebuff == int.MinValue) { int o = __p.__offset(16); mIsDebuff = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mIsDebuff;} }
        public int mIsDebuff = int.MinValue;
	    /// <summary>
	    /// Vector fields pass their vtable slot straight to __vector_as_array and cache the
	    /// resulting array on first call.
	    /// </summary>
	    public int[] GetClearRuleArray() { if (mClearRule == null) {mClearRule = __p.__vector_as_array<int>(18); } return mClearRule; }
	    public int[] mClearRule = null;
	    public string TickRule { get {
            if (mTickRule == null) { int o = __p.__offset(20); mTickRule = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mTickRule;} }
        public string mTickRule = null;
	    public string FullScreenEffectPath { get {
            if (mFullScreenEffectPath == null) { int o = __p.__offset(22); mFullScreenEffectPath = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mFullScreenEffectPath;} }
        public string mFullScreenEffectPath = null;
	    public string ImmuStatus { get {
            if (mImmuStatus == null) { int o = __p.__offset(24); mImmuStatus = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mImmuStatus;} }
        public string mImmuStatus = null;
	    public int BuffGroup { get {
            if (mBuffGroup == int.MinValue) { int o = __p.__offset(26); mBuffGroup = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mBuffGroup;} }
        public int mBuffGroup = int.MinValue;
	    public int ImmuGroup { get {
            if (mImmuGroup == int.MinValue) { int o = __p.__offset(28); mImmuGroup = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mImmuGroup;} }
        public int mImmuGroup = int.MinValue;
	    public string ValuesRule { get {
            if (mValuesRule == null) { int o = __p.__offset(30); mValuesRule = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mValuesRule;} }
        public string mValuesRule = null;
	    public string EffectStage { get {
            if (mEffectStage == null) { int o = __p.__offset(32); mEffectStage = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mEffectStage;} }
        public string mEffectStage = null;
	    public int PileRule { get {
            if (mPileRule == int.MinValue) { int o = __p.__offset(34); mPileRule = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mPileRule;} }
        public int mPileRule = int.MinValue;
	    public string ReplaceRule { get {
            if (mReplaceRule == null) { int o = __p.__offset(36); mReplaceRule = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mReplaceRule;} }
        public string mReplaceRule = null;
	    public string MaxLevelCnt { get {
            if (mMaxLevelCnt == null) { int o = __p.__offset(38); mMaxLevelCnt = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mMaxLevelCnt;} }
        public string mMaxLevelCnt = null;
	    public string MaxCasterCnt { get {
            if (mMaxCasterCnt == null) { int o = __p.__offset(40); mMaxCasterCnt = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mMaxCasterCnt;} }
        public string mMaxCasterCnt = null;
	    public int[] GetFlagsArray() { if (mFlags == null) {mFlags = __p.__vector_as_array<int>(42); } return mFlags; }
	    public int[] mFlags = null;
	    public string MaxPile { get {
            if (mMaxPile == null) { int o = __p.__offset(44); mMaxPile = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mMaxPile;} }
        public string mMaxPile = null;
	    public int MaxLayer { get {
            if (mMaxLayer == int.MinValue) { int o = __p.__offset(46); mMaxLayer = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mMaxLayer;} }
        public int mMaxLayer = int.MinValue;
	    public string BuffPriority { get {
            if (mBuffPriority == null) { int o = __p.__offset(48); mBuffPriority = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mBuffPriority;} }
        public string mBuffPriority = null;
	    public int Duration { get {
            if (mDuration == int.MinValue) { int o = __p.__offset(50); mDuration = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mDuration;} }
        public int mDuration = int.MinValue;
	    public int BuffTiming { get {
            if (mBuffTiming == int.MinValue) { int o = __p.__offset(52); mBuffTiming = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mBuffTiming;} }
        public int mBuffTiming = int.MinValue;
	    public int ShowGroup { get {
            if (mShowGroup == int.MinValue) { int o = __p.__offset(54); mShowGroup = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mShowGroup;} }
        public int mShowGroup = int.MinValue;
	    public int ShowPriority { get {
            if (mShowPriority == int.MinValue) { int o = __p.__offset(56); mShowPriority = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mShowPriority;} }
        public int mShowPriority = int.MinValue;
	    public string BaseProPerty { get {
            if (mBaseProPerty == null) { int o = __p.__offset(58); mBaseProPerty = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mBaseProPerty;} }
        public string mBaseProPerty = null;
	    public string ExtProPerty { get {
            if (mExtProPerty == null) { int o = __p.__offset(60); mExtProPerty = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mExtProPerty;} }
        public string mExtProPerty = null;
	    public string BuffIcon { get {
            if (mBuffIcon == null) { int o = __p.__offset(62); mBuffIcon = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mBuffIcon;} }
        public string mBuffIcon = null;
	    public string Interval { get {
            if (mInterval == null) { int o = __p.__offset(64); mInterval = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mInterval;} }
        public string mInterval = null;
	    public string FirstInterval { get {
            if (mFirstInterval == null) { int o = __p.__offset(66); mFirstInterval = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mFirstInterval;} }
        public string mFirstInterval = null;
	    public string TemplateParam { get {
            if (mTemplateParam == null) { int o = __p.__offset(68); mTemplateParam = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mTemplateParam;} }
        public string mTemplateParam = null;
	    public string SkillID { get {
            if (mSkillID == null) { int o = __p.__offset(70); mSkillID = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mSkillID;} }
        public string mSkillID = null;
	    public string BuffLvUpAttrGrow { get {
            if (mBuffLvUpAttrGrow == null) { int o = __p.__offset(72); mBuffLvUpAttrGrow = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mBuffLvUpAttrGrow;} }
        public string mBuffLvUpAttrGrow = null;
	    public int GrowMaxLv { get {
            if (mGrowMaxLv == int.MinValue) { int o = __p.__offset(74); mGrowMaxLv = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mGrowMaxLv;} }
        public int mGrowMaxLv = int.MinValue;
	    public string BuffEffect { get {
            if (mBuffEffect == null) { int o = __p.__offset(76); mBuffEffect = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mBuffEffect;} }
        public string mBuffEffect = null;
	    public string Refresh { get {
            if (mRefresh == null) { int o = __p.__offset(78); mRefresh = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mRefresh;} }
        public string mRefresh = null;
	    public int IsTipsDeactive { get {
            if (mIsTipsDeactive == int.MinValue) { int o = __p.__offset(80); mIsTipsDeactive = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }
            return mIsTipsDeactive;} }
        public int mIsTipsDeactive = int.MinValue;
	    public string Param { get {
            if (mParam == null) { int o = __p.__offset(82); mParam = o != 0 ? __p.__string(o + __p.bb_pos) : null; }
            return mParam;} }
        public string mParam = null;

        /// <summary>
        /// BuffID * 1000 + Level
        /// </summary>
        /// <returns></returns>
        public int GetID()
        {
            return BuffID * 1000 + BuffLevel;
        }

        public void OnSwitchLangue()
        {

        }

        /// <summary>
        /// Uses BuffName as a lookup key for the current language rather than as display text.
        /// </summary>
        public string GetName_language()
        {
            return MultiLangModule.GetLangConfig(BuffName);
        }

        public string GetBuffTooltips_language()
        {
            return MultiLangModule.GetLangConfig(BuffTooltips);
        }

        /// <summary>
        /// 是否是特殊图标
        /// </summary>
        public bool ShowSpecial
        {
            get
            {
                // Any positive BuffTiming counts as special; zero, a missing field (read as 0) or
                // a negative value does not.
                return BuffTiming > 0;
            }
        }

        public int ShowGroupID
        {
            get
            {
                return ShowGroup;
            }
        }

        public int[] flags
        {
            get
            {
                return GetFlagsArray();
            }
        }

        public int[] ClearType
        {
            get
            {
                return GetClearRuleArray();
            }
        }

        public int BuffType
        {
            get
            {
                return IsDebuff;
            }
        }

        #region UTIL
        /// <summary>
        /// 从字符获取需要的数组
        /// </summary>
        public Dictionary<int, float> GetPriorityDic(string extPropStr, char sp1 = '|', char sp2 = ',')
        {
            if (string.IsNullOrEmpty(extPropStr) == false)
            {
                Dictionary<int, float> dic = new Dictionary<int, float>();
                string[] tmp = extPropStr.Split(sp1);
                for (int i = 0; i < tmp.Length; i++)
                {
                    string[] chilTmp = tmp[i].Split(sp2);
                    if (chilTmp.Length != 2) continue;

                    float val;
                    float.TryParse(chilTmp[1], out val);

                    // New names are registered before the lookup, so IndexOf always finds the name
                    // here.
                    if (!buffNames.Contains(chilTmp[0]))
                    {
                        buffNames.Add(chilTmp[0]);
                    }

                    int key = buffNames.IndexOf(chilTmp[0]);
                    // Add rather than the indexer: the same name appearing twice in one string
                    // makes Dictionary.Add throw.
                    dic.Add(key, val);
                }
                return dic;
            }
            return null;
        }

        //解析BuffLvUpAttrGrow属性
        public void GetPriorityDicGrow(string extPropStr)
        {
            if (string.IsNullOrEmpty(extPropStr) == false)
            {
                string[] tmp = extPropStr.Split('|');
                for (int i = 0; i < tmp.Length; i++)
                {
                    string[] chilTmp = tmp[i].Split(';');
                    if (chilTmp.Length != 3) continue;

                    float val;
                    float.TryParse(chilTmp[2], out val);

                    if (!buffNames.Contains(chilTmp[1]))
                    {
                        buffNames.Add(chilTmp[1]);
                    }

                    int key = buffNames.IndexOf(chilTmp[1]);
                    int type = ConvertExt.SafeConvertToInt32(chilTmp[0]);
                    if (type == 0)
                        BaseBuffLvUpAttrGrow[key] = val;
                    else if (type == 1)
                        ExtBuffLvUpAttrGrow[key] = val;
                    else if (type == 2)
                        TempBuffLvUpAttrGrow[key] = val;
                }
            }
        }

        /// <summary>
        /// Returns the localized tooltip with its placeholders filled from the buff's parsed
        /// property values at the given level. If the text has no braces, it is returned unchanged
        /// and nothing is parsed.
        /// </summary>
        public string GetBuffTipStr(int level)
        {
            int count1 = 0;
            int count2 = 0;
            for (int i = 0; i < GetBuffTooltips_language().Length; i++)
            {
                if (GetBuffTooltips_language()[i] == '{')
                    count1++;
                if (GetBuffTooltips_language()[i] == '}')
                    count2++;
            }

            // The number of filled placeholders is the smaller of the '{' and '}' counts. For
            // example, "{0} and {1}" gives 2.
            count1 = count1 > count2 ? count2 : count1;

            if (count1 == 0)
                return GetBuffTooltips_language();
            // Any '%' anywhere in the tooltip switches every value to percent formatting in
            // GetBuffTipDesc.
            bool isPer = GetBuffTooltips_language().Contains("%");

            // A field absent from the record yields a null dictionary, which GetBuffTipDesc
            // skips.
            BaseProPertyDict = GetPriorityDic(BaseProPerty?.Trim());
            ExtPropertyDict = GetPriorityDic(ExtProPerty?.Trim());
            TemplateParamDict = GetPriorityDic(TemplateParam?.Trim(), ',', '=');

            // Adds to the instance's grow dictionaries without clearing them first, so calling
            // this method again keeps entries from earlier calls.
            GetPriorityDicGrow(BuffLvUpAttrGrow);

            // Extended properties are tried first, then base, then template parameters. The
            // fallback happens only on null, which GetBuffTipDesc returns only for a null property
            // dictionary. An empty grow dictionary gives an empty array, which stops the fallback
            // and fills the placeholders with "".
            string[] val = GetBuffTipDesc(ExtPropertyDict, ExtBuffLvUpAttrGrow, level, isPer);
            
            if (val == null)
            {
                val = GetBuffTipDesc(BaseProPertyDict, BaseBuffLvUpAttrGrow, level, isPer);
                if (val == null)
                    val = GetBuffTipDesc(TemplateParamDict, TempBuffLvUpAttrGrow, level, isPer);
            }

            if (val == null) return GetBuffTooltips_language();

            // At most three values are passed. Each missing value becomes "", so a tooltip with
            // more placeholders than computed values still formats.
            if (count1 == 1)
                return string.Format(GetBuffTooltips_language(), (val.Length > 0) ? val[0] : "");
            else if (count1 == 2)
                return string.Format(GetBuffTooltips_language(), (val.Length > 0) ? val[0] : "", (val.Length > 1) ? val[1] : "");
            else
                return string.Format(GetBuffTooltips_language(), (val.Length > 0) ? val[0] : "", (val.Length > 1) ? val[1] : "", (val.Length > 2) ? val[2] : "");
        }

        public string GetBuffIcon()
        {
            // Appends "_png" to the raw icon field, so "icon01" becomes "icon01_png", and a
            // missing icon becomes just "_png".
            return BuffIcon + "_png";
        }

        /// <summary>
        /// 根据等级计算
        /// </summary>
        public string[] GetBuffTipDesc(Dictionary<int, float> propertyDic, Dictionary<int, float> growArr, int level, bool isPer)
        {
            if (propertyDic == null)
                return null;

            string[] val = new string[growArr.Count];

            var etor = growArr.GetEnumerator();
            int c = 0;
            while (etor.MoveNext())
            {
                float ft = propertyDic.ContainsKey(etor.Current.Key) ? propertyDic[etor.Current.Key] : etor.Current.Value;
                if (BuffLevel == 1)
                {
                    // Growth is applied only when the record's own BuffLevel is 1. For example,
                    // base 0.1, growth 0.05 and level 3 give 0.1 + 2 × 0.05 = 0.2. The ×100000 and
                    // ÷100000 scaling does not change the formula.
                    ft = ft * 100000 + (level - 1) * etor.Current.Value * 100000;
                    ft /= 100000f;
                }

                // Percent mode truncates toward zero at ×1000 and then divides by 10: 0.2 gives
                // 200, then "20", and 0.1256 gives "12.5". Plain mode keeps one truncated decimal:
                // 3.47 gives 34, then "3.4".
                if (isPer)
                {
                    ft = (long)(ft * 1000);
                }
                else
                {
                    ft = (long)(ft * 10);
                }

                val[c] = (ft / 10f).ToString();
                c++;
            }

            return val;
        }

        public bool IsExpBuff(int buffId)
        {
            // Ids of zero or below return false without reading the config.
            if (buffId <= 0)
            {
                return false;
            }

            // Linear scan of the "ExpBuffID" integer array held in the special-parameter config.
            var expbuff = UnifiedConfig.SpecialPara.GetIntArrData("ExpBuffID");

            for (int i = 0; i < expbuff.Length; i++)
            {
                if (buffId == expbuff[i])
                    return true;
            }

            return false;
        }
        #endregion


        #endregion

    }
}
