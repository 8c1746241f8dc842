/*
 * Turns one XML row into lookup structures for excellent attributes: a list of attribute keys,
 * value ranges per grade, and combat power per grade. The static methods scan every loaded row for
 * the first one whose AttrType matches and whose key list contains the key. They then find the
 * grade whose range holds a value and return a hint text, the grade number, or the combat power
 * for that grade.
 */
using AldaRix.GameFramework;
using System.Collections.Generic;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ExcellentAttrLvVO : TableVO
    {
        public string ExcellentPropKey;

        public int AttrType;

        /// <summary>
        /// Grade to combat power. Keys are 1-based positions in the "|"-separated ZhanLi string.
        /// </summary>
        public Dictionary<int, int> CombatPowerForDic = new Dictionary<int, int>();

        public string Lv;

        /// <summary>
        /// Grade to value range. Keys are 1-based positions in the "|"-separated Lv string, so a
        /// skipped malformed entry leaves a gap rather than shifting later grades.
        /// </summary>
        public Dictionary<int, ExcellentAttributeValueRange> LevelForDic = new Dictionary<int, ExcellentAttributeValueRange>();
        /// <summary>
        /// Attribute keys this row covers, parsed from the comma list in ExcellentPropKey.
        /// </summary>
        public List<int> ExcellentAttributeKeyForList = new List<int>();

        public string ZhanLi;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("ExcellentPropKey", ref ExcellentPropKey);
            xml.ParseInt("AttrType", ref AttrType);
            xml.ParseStr("Lv", ref Lv);
            xml.ParseStr("ZhanLi", ref ZhanLi);

            //战力字符串改字典
            if (!string.IsNullOrEmpty(ZhanLi))
            {
                // RemoveEmptyEntries drops empty segments, so "5||9" gives grades 1 and 2 rather
                // than leaving a gap.
                string[] tmpStrArry = ZhanLi.Split("|".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                if (tmpStrArry != null && tmpStrArry.Length > 0)
                {
                    for (int i = 1; i <= tmpStrArry.Length; i++)
                    {
                        // For example, ZhanLi "5|9" gives {1: 5, 2: 9}.
                        CombatPowerForDic[i] = Global.SafeConvertToInt32(tmpStrArry[i - 1]);
                    }
                }
            }
            //品级等级字符串改字典
            if (!string.IsNullOrEmpty(Lv))
            {
                string[] strArry1 = Lv.Split("|".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                if (strArry1 != null && strArry1.Length > 0)
                {
                    for (int i = 1; i <= strArry1.Length; i++)
                    {
                        string tmpStrExcellentAttribute = strArry1[i - 1];
                        if (!string.IsNullOrEmpty(tmpStrExcellentAttribute))
                        {
                            string[] strExcellentAttributeRange = tmpStrExcellentAttribute.Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                            // Each grade must be exactly "min,max"; anything else adds no entry
                            // for that grade.
                            if (strExcellentAttributeRange != null && strExcellentAttributeRange.Length == 2)
                            {
                                ExcellentAttributeValueRange tmpRule = new ExcellentAttributeValueRange();
                                tmpRule.MinimumValue = ConvertExt.SafeConvertToDouble(strExcellentAttributeRange[0]);
                                tmpRule.MaximaValue = ConvertExt.SafeConvertToDouble(strExcellentAttributeRange[1]);
                                LevelForDic[i] = tmpRule;
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(ExcellentPropKey))
            {
                string[] tmpStrExcellentAttributeKeyArr = ExcellentPropKey.Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                if (tmpStrExcellentAttributeKeyArr != null && tmpStrExcellentAttributeKeyArr.Length > 0)
                {
                    for (int i = 0; i < tmpStrExcellentAttributeKeyArr.Length; i++)
                    {
                        ExcellentAttributeKeyForList.Add(ConvertExt.SafeConvertToInt32(tmpStrExcellentAttributeKeyArr[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Range for one grade. The lookups treat MinimumValue as exclusive and MaximaValue as
        /// inclusive.
        /// </summary>
        public class ExcellentAttributeValueRange
        {
            public double MinimumValue;

            public double MaximaValue;
        }

        public static ExcellentAttrLvVO GetDataByID(int id)
        {
            return ConfigVO<ExcellentAttrLvVO>.Instance.GetData(id);
        }

        public static ExcellentAttrLvVO GetVoByAttributeTypeAndKey(int vAttributeKey, int vAttributeType)
        {
            ExcellentAttrLvVO vExcellentAttrVO = null;
            // Scans all rows; the first row with the type and the key wins, in the dictionary's
            // enumeration order. It returns null when none match.
            Dictionary<int, ExcellentAttrLvVO> tmpData = ConfigVO<ExcellentAttrLvVO>.Instance.GetData();
            foreach (ExcellentAttrLvVO excellentVO in tmpData.Values)
            {
                if (excellentVO.AttrType == vAttributeType)
                {
                    if (excellentVO.ExcellentAttributeKeyForList.Contains(vAttributeKey))
                    {
                        vExcellentAttrVO = excellentVO;
                        break;
                    }
                }
            }
            return vExcellentAttrVO;
        }
        /// <summary>
        /// Returns a localized grade label, or an empty string when no row or no range matches.
        /// </summary>
        public static string GetLvHintByAttributeTypeAndKey(int vAttributeKey, int vAttributeType, double vAttributeValue)
        {
            string vStrTempResult = string.Empty;
            Dictionary<int, ExcellentAttrLvVO> tmpData = ConfigVO<ExcellentAttrLvVO>.Instance.GetData();
            foreach (ExcellentAttrLvVO excellentVO in tmpData.Values)
            {
                if (excellentVO.AttrType == vAttributeType)
                {
                    if (excellentVO.ExcellentAttributeKeyForList.Contains(vAttributeKey))
                    {
                        if (excellentVO.LevelForDic != null && excellentVO.LevelForDic.Count > 0)
                        {
                            foreach (KeyValuePair<int, ExcellentAttributeValueRange> kv in excellentVO.LevelForDic)
                            {
                                ExcellentAttributeValueRange tmpRule = kv.Value;
                                if (tmpRule != null)
                                {
                                    // A value is in the range when it is above the minimum and at
                                    // most the maximum. With Lv "0,10|10,20", the value 10 is
                                    // grade 1 and 10.5 is grade 2.
                                    if (vAttributeValue > tmpRule.MinimumValue && vAttributeValue <= tmpRule.MaximaValue)
                                    {
                                        int vKeyLv = kv.Key;
                                        // Grades 1–9 use the "ExcellentAttrLv" text, and grades 10
                                        // and above use "ExcellentAttrLv2". The grade number is
                                        // passed as the format argument.
                                        if (vKeyLv < 10)
                                            vStrTempResult = string.Format(Global.GetLang("ExcellentAttrLv"), vKeyLv.ToString());
                                        else
                                            vStrTempResult = string.Format(Global.GetLang("ExcellentAttrLv2"), vKeyLv.ToString());
                                        break;
                                    }
                                }
                            }
                        }
                        // Stops at the first row that has the type and key, even if none of its
                        // ranges held the value.
                        break;
                    }
                }
            }
            return vStrTempResult;
        }

        /// <summary>
        /// Same search as GetLvHintByAttributeTypeAndKey, but returns the grade number, or 0 when
        /// nothing matches.
        /// </summary>
        public static int GetLvnumByAttributeTypeAndKey(int vAttributeKey, int vAttributeType, double vAttributeValue)
        {
            int vExcellentAttrVOLv = 0;
            Dictionary<int, ExcellentAttrLvVO> tmpData = ConfigVO<ExcellentAttrLvVO>.Instance.GetData();
            foreach (ExcellentAttrLvVO excellentVO in tmpData.Values)
            {
                if (excellentVO.AttrType == vAttributeType)
                {
                    if (excellentVO.ExcellentAttributeKeyForList.Contains(vAttributeKey))
                    {
                        if (excellentVO.LevelForDic != null && excellentVO.LevelForDic.Count > 0)
                        {
                            foreach (KeyValuePair<int, ExcellentAttributeValueRange> kv in excellentVO.LevelForDic)
                            {
                                ExcellentAttributeValueRange tmpRule = kv.Value;
                                if (tmpRule != null)
                                {
                                    if (vAttributeValue > tmpRule.MinimumValue && vAttributeValue <= tmpRule.MaximaValue)
                                    {
                                        vExcellentAttrVOLv = kv.Key;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
            return vExcellentAttrVOLv;
        }

        public static int GetCombatPowerByAttributeTypeAndKey(int vAttributeKey, int vAttributeType, double vAttributeValue)
        {
            // Both helpers use the same row criteria: this one returns the row and the next one
            // returns the grade.
            ExcellentAttrLvVO vExcellentAttrVO = GetVoByAttributeTypeAndKey(vAttributeKey, vAttributeType);

            int vExcellentAttrVOLv = GetLvnumByAttributeTypeAndKey(vAttributeKey, vAttributeType, vAttributeValue);

            int vTempResultZhanLi = 0;
            if (vExcellentAttrVO != null && vExcellentAttrVO.CombatPowerForDic != null && vExcellentAttrVO.CombatPowerForDic.Count > 0)
            {
                // Grade keys start at 1, so grade 0 (no match) is never found and the result stays
                // 0. For example, with ZhanLi "5|9" and grade 2, the result is 9.
                vExcellentAttrVO.CombatPowerForDic.TryGetValue(vExcellentAttrVOLv, out vTempResultZhanLi);
            }
            return vTempResultZhanLi;
        }
    }
}
