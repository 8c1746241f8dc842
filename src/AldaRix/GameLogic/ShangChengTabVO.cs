/*
 * Shop tab rows read from XML. CopyFrom stores text keys, images, refresh settings and a
 * money-type map. Name and TimeText resolve the keys through MultiLangModule on each read.
 * ShowTime builds the refresh-time label for a given tab ID.
 */
using System;
using System.Collections.Generic;
using WELDAZO;
using Mellalia.Contract;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ShangChengTabVO : TableVO
    {
        public string Name_Key;
        public string DefaultTabImage;
        public string ActiveTabImage;
        public Dictionary<int, List<int>> MoneyTypes;
        public int RefreshTime;//刷新类型，0不刷新，1.每日刷新，2.每周刷新
        public string RefreshTimePoint;//刷新时间点
        public int[] RefreshWeek;//刷新周几
        public bool TimeShow;
        public string TimeText_Key;
        public int Sort;
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("Name", ref this.Name_Key);
            xml.ParseStr("DefaultTabImage", ref this.DefaultTabImage);
            xml.ParseStr("ActiveTabImage", ref this.ActiveTabImage);
            this.RefreshTimePoint = xml.GetAttributeStr("RefreshTimePoint");
            this.RefreshTime = xml.GetAttributeInt("RefreshTime",-1);
            // TimeShow is true only for a positive value; a missing attribute falls back to -1 and
            // gives false.
            this.TimeShow = xml.GetAttributeInt("TimeShow",-1)>0;
            this.Sort = xml.GetAttributeInt("Sort", -1);
            this.RefreshWeek = xml.GetAttributeIntArray("RefreshWeek", ',');
            xml.ParseStr("TimeText",ref this.TimeText_Key);
            string moneyTypeText = xml.GetAttributeStr("MoneyType");
            // The map is created even when the attribute is empty, so MoneyTypes is never null
            // after CopyFrom.
            this.MoneyTypes = new Dictionary<int, List<int>>();
            if (!string.IsNullOrEmpty(moneyTypeText))
            {
                // Groups are split on '|' and each group on ','; the first number is the key and
                // the rest are appended, so "1,2,3|4,5" gives {1: [2, 3], 4: [5]}.
                string[] misstionIds = moneyTypeText.Split('|');
                if (misstionIds != null && misstionIds.Length > 0)
                    for (int i = 0; i < misstionIds.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(misstionIds[i]))
                        {
                            string[] types = misstionIds[i].Split(',');
                            // A group with only one number has no values and is skipped entirely,
                            // so "7" adds no key at all.
                            if (types.Length < 2)
                            {
                                continue;
                            }
                            int value = ConvertExt.SafeConvertToInt32(types[0]);
                            // A repeated key merges into the existing list, so "1,2|1,3" gives {1:
                            // [2, 3]}.
                            if (!this.MoneyTypes.ContainsKey(value))
                                this.MoneyTypes.Add(value, new List<int>());
                            for (int tind = 1; tind < types.Length; tind++)
                            {
                                this.MoneyTypes[value].Add(ConvertExt.SafeConvertToInt32(types[tind]));
                            }
                        }
                    }
            }
        }



        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(Name_Key);
            }
        }

        public string TimeText {
            get
            {
                return MultiLangModule.GetLangConfig(TimeText_Key);
            }
        }

        /// <summary>
        /// Looks up the tab by ID; on a miss, time is "" and the result is false.
        /// </summary>
        public static bool ShowTime(int tab,out string time)
        {
            ShangChengTabVO tabVO = ConfigVO<ShangChengTabVO>.Instance.GetData(tab);
            if (tabVO != null)
            {
                // TimeText is a format string whose {0} receives RefreshTimePoint; time is filled
                // in even when the method then returns false.
                time = string.Format( tabVO.TimeText, tabVO.RefreshTimePoint);
                // Reports the label as showable only when a refresh time point exists and TimeShow
                // is set.
                return !string.IsNullOrEmpty(tabVO.RefreshTimePoint) && tabVO.TimeShow;
            }
            else
            {
                time = "";
                return false;
            }
        }
    }
}
