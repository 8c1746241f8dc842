/*
 * Reads one attribute display row from XML and works out how an attribute is named and shown.
 * CopyFrom also adds the row's ID to the shared LIST_ELEMENT_MAX_MIN_ID when its ElementMaxMin
 * flag is set, so that list grows as the table loads. The static helpers look rows up by id or
 * ZiDuan and fall back to neutral results for unknown ids. GetShowValue uses IsInt to choose the
 * format for a raw number.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Display data of one role attribute (ID is the attribute id; ZiDuan its field name). IsPercent attributes hold fractions shown as percents, the others whole numbers.
    /// </summary>
    public class RoleTipVO : TableVO
    {
        public string m_Name;
        public string Name { get { return MultiLangModule.GetLangConfig(m_Name); } }
        public string ZiDuan;
        public int Type;
        public int PropType;
        public string m_TypeName;
        public string TypeName { get { return MultiLangModule.GetLangConfig(m_TypeName); } }
        public int PropSort;
        public bool PropShowTips;
        public int PropShowTipsSort;
        public bool IsPercent;
        public bool IsRange;
        public string m_SectionName;
        public string SectionName { get { return MultiLangModule.GetLangConfig(m_SectionName); } }
        public int Show;
        public int IsShowTips;
        public bool IsShowChangeTips;
        public int DammageType;
        public string m_NameDdes;
        public string NameDdes { get { return MultiLangModule.GetLangConfig(m_NameDdes); } }
        public string PropIcon;
        public int ElementType;
        public bool IsElementMaxMin;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_Name = xml.GetAttributeStr("Name");
            ZiDuan = xml.GetAttributeStr("ZiDuan");
            Type = xml.GetAttributeInt("Type", -1);
            PropType = xml.GetAttributeInt("PropType", -1);
            m_TypeName = xml.GetAttributeStr("TypeName");
            PropSort = xml.GetAttributeInt("PropSort", -1);
            PropShowTips = xml.GetAttributeInt("PropShowTips", -1) > 0;
            PropShowTipsSort = xml.GetAttributeInt("PropShowTipsSort", -1);
            IsPercent = xml.GetAttributeInt("IsPercent", -1) > 0;
            IsRange = xml.GetAttributeInt("IsRange", -1) > 0;
            m_SectionName = xml.GetAttributeStr("SectionName");
            Show = xml.GetAttributeInt("Show", -1);
            IsShowTips = xml.GetAttributeInt("IsShowTips", -1);
            IsShowChangeTips = xml.GetAttributeInt("IsShowChangeTips", -1) > 0;
            DammageType = xml.GetAttributeInt("DammageType", -1);
            m_NameDdes = xml.GetAttributeStr("NameDdes");
            PropIcon = xml.GetAttributeStr("PropIcon");
            ElementType = xml.GetAttributeInt("ElementType", -1);
            // Read from the ElementMaxMin column; as with the other flags, only values above 0
            // count as true.
            IsElementMaxMin = xml.GetAttributeInt("ElementMaxMin", -1) > 0;
            // The Contains check keeps each id only once if CopyFrom runs again for a row.
            if (IsElementMaxMin && !LIST_ELEMENT_MAX_MIN_ID.Contains(ID))
            {
                LIST_ELEMENT_MAX_MIN_ID.Add(ID);
            }
        }

        /// <summary>
        /// Attributes that are the max or min of an element's damage range, filled as rows load.
        /// </summary>
        public static List<int> LIST_ELEMENT_MAX_MIN_ID = new List<int>();

        /// <summary>
        /// Damage types 0 and 3 apply to every occupation; any other type only to the leader's.
        /// </summary>
        public bool IsShowThisAttrByDamageType()
        {
            // Damage types 0 and 3 return before the occupation lookup, so those rows never touch
            // role data.
            if (DammageType == 0 || DammageType == 3)
            {
                return true;
            }
            // Looks up the current role's occupation by Global.Data.roleData.OccupationID and
            // compares its DamageType with this row's.
            var occVo = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.OccupationID);
            return occVo.DamageType == DammageType;
        }

        public static bool IsInt(int id)
        {
            return IsInt(ConfigVO<RoleTipVO>.Instance.GetData(id));
        }

        public static bool IsInt(RoleTipVO vo)
        {
            // An unknown id counts as a whole number, so GetShowValue rounds its value up and adds
            // no percent sign.
            return vo == null || !vo.IsPercent;
        }

        public static string GetNameByID(int id, bool isRangeName = false)
        {
            RoleTipVO vo = ConfigVO<RoleTipVO>.Instance.GetData(id);
            if (vo == null)
            {
                return string.Empty;
            }
            // The section name is used only when it is asked for and the row is a range; otherwise
            // the plain name is returned, and a missing row gives an empty string.
            return isRangeName && vo.IsRange ? vo.SectionName : vo.Name;
        }

        public static RoleTipVO GetVoByZiDuan(string ziDuan)
        {
            var itr = ConfigVO<RoleTipVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                // String == is an ordinal, case-sensitive comparison; the first match in
                // enumeration order is returned, or null if none matches.
                if (itr.Current.Value.ZiDuan == ziDuan)
                {
                    return itr.Current.Value;
                }
            }
            return null;
        }

        public static ElementPorpType GetElementProperty(int id)
        {
            RoleTipVO vo = ConfigVO<RoleTipVO>.Instance.GetData(id);
            // A missing row gives ElementPorpType.Null; otherwise ElementType is cast straight to
            // the enum.
            return vo == null ? ElementPorpType.Null : (ElementPorpType)vo.ElementType;
        }

        /// <summary>
        /// Text of an attribute value: whole-number attributes rounded up, the others as a
        /// percent cut to percentCount decimals (Global.CalcuateDouble). The value is first
        /// multiplied by rate.
        /// </summary>
        public static string GetShowValue(int id, double value, int rate = 1, int percentCount = 2, bool isgiveUp = false)
        {
            // rate is applied before either branch: for a whole-number id, value 10.2 with rate 3
            // becomes 30.6 and shows as "31", and because Math.Ceiling rounds toward positive
            // infinity, -1.5 shows as "-1".
            value *= rate;
            if (IsInt(id))
            {
                return Math.Ceiling(value).ToString();
            }
            // A percent id with value 0.12345 reaches CalcuateDouble as 12.345 with percentCount
            // 2, and "%" is appended to its text.
            return Global.CalcuateDouble(value * 100, percentCount, isgiveUp).ToString() + "%";
        }
    }
}
