/*
 * Reads one excellent-attribute row straight from a FlatBuffers buffer and turns a rolled
 * attribute value into a quality tier. Each column property looks up its vtable slot once and
 * caches the result in a public field that starts at a marker (int.MinValue, float.MinValue or
 * null). Six tier columns, white through red, hold "min,max" strings that the Min and Max
 * properties parse on demand. GetOnlyColorByKey and GetAttributeValueByValue compare a value
 * against those ranges, using the tolerant GreatEqual and LessEqual, to pick a configured color
 * key or a tier text column.
 */
using System.Globalization;
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// GetData on FlatBufferVO&lt;ExcellentPropVO&gt; returns these objects by ID. After __init
    /// binds an object to a row, nothing is read until a property is first used.
    /// </summary>
    public class ExcellentPropVO : IFlatbufferObject
    {

        /// <summary>
        /// Table cursor holding the buffer and the row's start position; every column read is
        /// relative to bb_pos.
        /// </summary>
        public Table __p;

        /// <summary>
        /// Sets only the row position and the buffer. The cached column fields are not cleared, so
        /// values read before a re-init stay in place.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb)
        {
            __p.bb_pos = _i;
            __p.bb = _bb;
        }

        /// <summary>
        /// Slot offset 4 is the first column. FlatBuffers vtable offsets start at 4 and step by 2
        /// per field, which is why the columns use 4, 6, 8 and so on up to 40 in declaration order.
        /// An __offset of 0 means the column was not written, and the property returns 0. Because
        /// int.MinValue marks "not yet read", a stored int.MinValue would be read again on every
        /// access.
        /// </summary>
        public int ID
        {
            get
            {
                if (mID == int.MinValue)
                {
                    var o = __p.__offset(4);
                    mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mID;
            }
        }
        public int ExcellentPropKey
        {
            get
            {
                if (mExcellentPropKey == int.MinValue)
                {
                    var o = __p.__offset(6);
                    mExcellentPropKey = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mExcellentPropKey;
            }
        }
        public int SuitID
        {
            get
            {
                if (mSuitID == int.MinValue)
                {
                    var o = __p.__offset(8);
                    mSuitID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mSuitID;
            }
        }
        public int AttrType
        {
            get
            {
                if (mAttrType == int.MinValue)
                {
                    var o = __p.__offset(10);
                    mAttrType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mAttrType;
            }
        }
        /// <summary>
        /// String columns cache the same way, with null as the marker. A column absent from the
        /// buffer stays null and is looked up again on each access.
        /// </summary>
        public string AttrName
        {
            get
            {
                if (mAttrName == null)
                {
                    var o = __p.__offset(12);
                    mAttrName = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttrName;
            }
        }
        public string ZhanLi
        {
            get
            {
                if (mZhanLi == null)
                {
                    var o = __p.__offset(14);
                    mZhanLi = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mZhanLi;
            }
        }
        /// <summary>
        /// WhiteAttr and the other tier Attr columns hold the "min,max" text parsed by the Min and
        /// Max properties below. The matching Excellent columns hold the text that
        /// GetAttributeValueByValue returns.
        /// </summary>
        public string WhiteAttr
        {
            get
            {
                if (mWhiteAttr == null)
                {
                    var o = __p.__offset(16);
                    mWhiteAttr = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mWhiteAttr;
            }
        }
        public string WhiteExcellent
        {
            get
            {
                if (mWhiteExcellent == null)
                {
                    var o = __p.__offset(18);
                    mWhiteExcellent = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mWhiteExcellent;
            }
        }
        public string GreenAttr
        {
            get
            {
                if (mGreenAttr == null)
                {
                    var o = __p.__offset(20);
                    mGreenAttr = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mGreenAttr;
            }
        }
        public string GreenExcellent
        {
            get
            {
                if (mGreenExcellent == null)
                {
                    var o = __p.__offset(22);
                    mGreenExcellent = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mGreenExcellent;
            }
        }
        public string BlueAttr
        {
            get
            {
                if (mBlueAttr == null)
                {
                    var o = __p.__offset(24);
                    mBlueAttr = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mBlueAttr;
            }
        }
        public string BlueExcellent
        {
            get
            {
                if (mBlueExcellent == null)
                {
                    var o = __p.__offset(26);
                    mBlueExcellent = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mBlueExcellent;
            }
        }
        public string PurpleAttr
        {
            get
            {
                if (mPurpleAttr == null)
                {
                    var o = __p.__offset(28);
                    mPurpleAttr = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mPurpleAttr;
            }
        }
        public string PurpleExcellent
        {
            get
            {
                if (mPurpleExcellent == null)
                {
                    var o = __p.__offset(30);
                    mPurpleExcellent = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mPurpleExcellent;
            }
        }
        public string OrangeAttr
        {
            get
            {
                if (mOrangeAttr == null)
                {
                    var o = __p.__offset(32);
                    mOrangeAttr = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mOrangeAttr;
            }
        }
        public string OrangeExcellent
        {
            get
            {
                if (mOrangeExcellent == null)
                {
                    var o = __p.__offset(34);
                    mOrangeExcellent = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mOrangeExcellent;
            }
        }
        public string RedAttr
        {
            get
            {
                if (mRedAttr == null)
                {
                    var o = __p.__offset(36);
                    mRedAttr = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mRedAttr;
            }
        }
        public string RedExcellent
        {
            get
            {
                if (mRedExcellent == null)
                {
                    var o = __p.__offset(38);
                    mRedExcellent = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mRedExcellent;
            }
        }
        /// <summary>
        /// Float column at slot 40, cached with float.MinValue as the marker; an absent column
        /// reads as 0.
        /// </summary>
        public float ShowGoodValue
        {
            get
            {
                if (mShowGoodValue == float.MinValue)
                {
                    var o = __p.__offset(40);
                    mShowGoodValue = o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f;
                }
                return mShowGoodValue;
            }
        }
        /// <summary>
        /// Goes through the cached ID property, so the first call performs the lazy read of slot 4.
        /// </summary>
        public int GetID()
        {
            return ID;
        }

        public void OnSwitchLangue()
        {
        }
        /// <summary>
        /// Parses the text before the first comma with the invariant culture, so "10.5,20" gives
        /// 10.5 whatever the device locale. The tier string must be non-null and numeric, or Split
        /// or float.Parse throws. The parsed value is cached with float.MinValue as the marker, as
        /// for the other Min properties.
        /// </summary>
        public float WhiteAttrMin
        {
            get
            {
                if (_WhiteAttrMin == float.MinValue)
                {
                    _WhiteAttrMin = float.Parse(WhiteAttr.Split(',')[0], CultureInfo.InvariantCulture);
                }
                return _WhiteAttrMin;
            }
        }
        public float GreenAttrMin
        {
            get
            {
                if (_GreenAttrMin == float.MinValue)
                {
                    _GreenAttrMin = float.Parse(GreenAttr.Split(',')[0], CultureInfo.InvariantCulture);
                }
                return _GreenAttrMin;
            }
        }
        public float BlueAttrMin
        {
            get
            {
                if (_BlueAttrMin == float.MinValue)
                {
                    _BlueAttrMin = float.Parse(BlueAttr.Split(',')[0], CultureInfo.InvariantCulture);
                }
                return _BlueAttrMin;
            }
        }
        public float PurpleAttrMin
        {
            get
            {
                if (_PurpleAttrMin == float.MinValue)
                {
                    _PurpleAttrMin = float.Parse(PurpleAttr.Split(',')[0], CultureInfo.InvariantCulture);
                }
                return _PurpleAttrMin;
            }
        }
        public float OrangeAttrMin
        {
            get
            {
                if (_OrangeAttrMin == float.MinValue)
                {
                    _OrangeAttrMin = float.Parse(OrangeAttr.Split(',')[0], CultureInfo.InvariantCulture);
                }
                return _OrangeAttrMin;
            }
        }
        public float RedAttrMin
        {
            get
            {
                if (_RedAttrMin == float.MinValue)
                {
                    _RedAttrMin = float.Parse(RedAttr.Split(',')[0], CultureInfo.InvariantCulture);
                }
                return _RedAttrMin;
            }
        }

        /// <summary>
        /// 属性类型的配置显示
        /// </summary>
        /// <returns></returns>
        public string GetAttrName_Language()
        {
            // AttrName is passed to MultiLangModule on every call, so the text follows the current
            // language without being cached here.
            return MultiLangModule.GetLangConfig(AttrName);
        }
        /// <summary>
        /// Takes the part after the first comma, so "10.5,20" gives 20. A string with no comma
        /// throws IndexOutOfRangeException. The same holds for the other Max properties.
        /// </summary>
        public float WhiteAttrMax
        {
            get
            {
                if (_WhiteAttrMax == float.MinValue)
                {
                    _WhiteAttrMax = float.Parse(WhiteAttr.Split(',')[1], CultureInfo.InvariantCulture);
                }
                return _WhiteAttrMax;
            }
        }
        public float GreenAttrMax
        {
            get
            {
                if (_GreenAttrMax == float.MinValue)
                {
                    _GreenAttrMax = float.Parse(GreenAttr.Split(',')[1], CultureInfo.InvariantCulture);
                }
                return _GreenAttrMax;
            }
        }
        public float BlueAttrMax
        {
            get
            {
                if (_BlueAttrMax == float.MinValue)
                {
                    _BlueAttrMax = float.Parse(BlueAttr.Split(',')[1], CultureInfo.InvariantCulture);
                }
                return _BlueAttrMax;
            }
        }
        public float PurpleAttrMax
        {
            get
            {
                if (_PurpleAttrMax == float.MinValue)
                {
                    _PurpleAttrMax = float.Parse(PurpleAttr.Split(',')[1], CultureInfo.InvariantCulture);
                }
                return _PurpleAttrMax;
            }
        }
        public float OrangeAttrMax
        {
            get
            {
                if (_OrangeAttrMax == float.MinValue)
                {
                    _OrangeAttrMax = float.Parse(OrangeAttr.Split(',')[1], CultureInfo.InvariantCulture);
                }
                return _OrangeAttrMax;
            }
        }
        public float RedAttrMax
        {
            get
            {
                if (_RedAttrMax == float.MinValue)
                {
                    _RedAttrMax = float.Parse(RedAttr.Split(',')[1], CultureInfo.InvariantCulture);
                }
                return _RedAttrMax;
            }
        }

        /// <summary>
        /// True when a is greater than b, or when Mathf.Approximately judges them equal. Float
        /// rounding such as 19.999998 against 20 still counts as reaching the bound.
        /// </summary>
        public static bool GreatEqual(float a, float b)
        {
            if (a > b || Mathf.Approximately(a, b))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of GreatEqual for an upper bound: true when a is below b or approximately equal
        /// to it.
        /// </summary>
        public static bool LessEqual(float a, float b)
        {
            if (a < b || Mathf.Approximately(a, b))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据卓越属性的值和KEY获取带颜色数值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetColorByKey(int key, double value)
        {
            // Looks up the row whose ID is key. A missing row gives null, which the other overload
            // turns into the default color.
            return GetColorByKey(FlatBufferVO<ExcellentPropVO>.Instance.GetData(key), value);            
        }


        /// <summary>
        /// 根据卓越属性的值和数据表获取带颜色数值
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetColorByKey(ExcellentPropVO vo, double value)
        {
            // A non-empty color C comes back as "<C>"; an empty or null color gives string.Empty.
            string color = GetOnlyColorByKey(vo, value);
            if (!string.IsNullOrEmpty(color))
            {
                return "<" + color + ">";
            }
            return string.Empty;
        }

        /// <summary>
        /// Tiers are tested from red down to white, so where two tier ranges overlap the higher
        /// tier wins. Values above the red maximum count as red and values below the white minimum
        /// count as white. A value in a gap between two ranges matches no branch and gets
        /// EquipDefaultColour: with white "0,10" and green "12,20", a value of 11 yields the
        /// default color.
        /// </summary>
        public static string GetOnlyColorByKey(ExcellentPropVO vo, double value)
        {
            // Read before the null check, so it is the result both for a null row and for a value
            // outside every tier range.
            string color = UnifiedConfig.SpecialPara.GetStringData("EquipDefaultColour");

            if (vo == null)
            {
                return color;
            }

            // The value is narrowed to float for the range tests; only the final below-white test
            // compares the original double.
            float curValue = (float)value;

            // Checked before red's own range so that anything above the red maximum skips the
            // lower tiers. Because RedAttrMax is parsed first, a RedAttr string that cannot be
            // parsed throws even for low values.
            if (curValue > vo.RedAttrMax)
            {
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor6");
            }
            else if (GreatEqual(curValue, vo.RedAttrMin) && LessEqual(curValue, vo.RedAttrMax))
            {
                // Together with the branch above, every value at or above RedAttrMin is treated as
                // red.
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor6");
            }
            else if (GreatEqual(curValue, vo.OrangeAttrMin) && LessEqual(curValue, vo.OrangeAttrMax))
            {
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor5");
            }
            else if (GreatEqual(curValue, vo.PurpleAttrMin) && LessEqual(curValue, vo.PurpleAttrMax))
            {
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor4");
            }
            else if (GreatEqual(curValue, vo.BlueAttrMin) && LessEqual(curValue, vo.BlueAttrMax))
            {
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor3");
            }
            else if (GreatEqual(curValue, vo.GreenAttrMin) && LessEqual(curValue, vo.GreenAttrMax))
            {
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor2");
            }

            else if (GreatEqual(curValue, vo.WhiteAttrMin) && LessEqual(curValue, vo.WhiteAttrMax))
            {
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor1");
            }
            else if (value < vo.WhiteAttrMin)
            {
                // With the white range test above, every value up to WhiteAttrMax that no higher
                // tier claimed gets the white color.
                return UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor1");
            }

            return color;
        }


        /// <summary>
        /// 通过装备的额外属性KEY得到对应的ExcellentPropVO
        /// </summary>
        /// <param name="ExcellenceDicKey"></param>
        /// <param name="suitId">大于0的时候，表示返回的值为卓越中的固定属性</param>
        /// <returns></returns>
        public static ExcellentPropVO GetVoByGoodsDataExcellenceDicKey(long ExcellenceDicKey, int suitId = 0)
        {
            //没有额外属性
            if (ExcellenceDicKey == 0)
            {
                return null;
            }

            //额外属性属性的key是多少
            int excellentPropKey = GoodsManager.GetExcellentPropKey(ExcellenceDicKey);

            //这件装备的类型
            int type = GoodsManager.GetIDByStoreKey(ExcellenceDicKey);

            // The decoded prop key is used directly as a row ID. With suitId 0 that row is
            // returned as is, possibly null.
            ExcellentPropVO vo = FlatBufferVO<ExcellentPropVO>.Instance.GetData(excellentPropKey);

            if (suitId == 0)
            {
                return vo;
            }

            if (vo == null)
            {
                return null;
            }

            // For a suit, the tier row is found from the looked-up row's ExcellentPropKey column,
            // together with suitId and the decoded type, through the consecutive-ID scan in
            // ExcellentPropTable.
            return ExcellentPropTable.GetExcellentPropVO(suitId, type, vo.ExcellentPropKey);
        }

        #region 根据value显示对应属性的数值颜色
        /// <summary>
        /// 根据value显示对应属性的数值颜色
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetAttributeValueByValue(double value)
        {
            /** 属性数值小于1阶属性数值下限时，显示1阶属性数值*/
            if (value < WhiteAttrMin)
            {
                return WhiteExcellent;
            }

            float curValue = (float)value;

            // Tiers are tested from white up to red, the reverse of GetOnlyColorByKey. Where two
            // ranges overlap, this method picks the lower tier while the color method picks the
            // higher one.
            if (GreatEqual(curValue, WhiteAttrMin) && LessEqual(curValue, WhiteAttrMax))
            {
                return WhiteExcellent;
            }
            else if (GreatEqual(curValue, GreenAttrMin) && LessEqual(curValue, GreenAttrMax))
            {
                return GreenExcellent;
            }
            else if (GreatEqual(curValue, BlueAttrMin) && LessEqual(curValue, BlueAttrMax))
            {
                return BlueExcellent;
            }
            else if (GreatEqual(curValue, PurpleAttrMin) && LessEqual(curValue, PurpleAttrMax))
            {
                return PurpleExcellent;
            }
            else if (GreatEqual(curValue, OrangeAttrMin) && LessEqual(curValue, OrangeAttrMax))
            {
                return OrangeExcellent;
            }
            else if (GreatEqual(curValue, RedAttrMin) && LessEqual(curValue, RedAttrMax))
            {
                return RedExcellent;
            }
            else if (value > RedAttrMax)
            {
                return RedExcellent;
            }


            // Reached only for a value lying between two tier ranges, for example 11 with white
            // "0,10" and green "12,20".
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Cached column values. Each starts at its "not yet read" marker and is filled by the
        /// matching property on first access. They are public, so assigning one directly replaces
        /// what its property returns.
        /// </summary>
        public int mID = int.MinValue;
        public int mExcellentPropKey = int.MinValue;
        public int mSuitID = int.MinValue;
        public int mAttrType = int.MinValue;
        public string mAttrName = null;
        public string mZhanLi = null;
        public string mWhiteAttr = null;
        public string mWhiteExcellent = null;
        public string mGreenAttr = null;
        public string mGreenExcellent = null;
        public string mBlueAttr = null;
        public string mBlueExcellent = null;
        public string mPurpleAttr = null;
        public string mPurpleExcellent = null;
        public string mOrangeAttr = null;
        public string mOrangeExcellent = null;
        public string mRedAttr = null;
        public string mRedExcellent = null;
        public float mShowGoodValue = float.MinValue;
        /// <summary>
        /// Parsed tier bounds, filled lazily by the Min and Max properties; float.MinValue means
        /// not parsed yet.
        /// </summary>
        public float _WhiteAttrMin = float.MinValue;
        public float _GreenAttrMin = float.MinValue;
        public float _BlueAttrMin = float.MinValue;
        public float _PurpleAttrMin = float.MinValue;
        public float _OrangeAttrMin = float.MinValue;
        public float _RedAttrMin = float.MinValue;
        public float _WhiteAttrMax = float.MinValue;
        public float _GreenAttrMax = float.MinValue;
        public float _BlueAttrMax = float.MinValue;
        public float _PurpleAttrMax = float.MinValue;
        public float _OrangeAttrMax = float.MinValue;
        public float _RedAttrMax = float.MinValue;
    }
}
