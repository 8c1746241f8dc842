/*
 * Describes one potential level row and the attribute bonuses it grants per occupation. CopyFrom
 * stores the raw strings and sums the point values in ZhuanJingNum into totalPoint. The
 * per-occupation property tables are parsed from the role strings only when PropertyDic or
 * PropertyIDList is first read, and are then indexed by the current role's occupation. The static
 * GetNextShuXing searches the level table upward for the next level that grants any points, and
 * caches that level in NextLevelCanGetZhuanJingPoint until ReSet clears it.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using System.Xml.XPath;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class QianNengLevelVO : TableVO
    {
        public int SkillLevel;
        public int GroundID;
        public Dictionary<int, Dictionary<int, double>> PropertyDicDic = null;
        public Dictionary<int, List<int>> PropertyIDListDic = null;
        public string[] ShuXing;
        public int UseQianNeng;
        public string ZhuanJingNum;
        /// <summary>
        /// Sum of the values in ZhuanJingNum; GetNextShuXing treats a level with 0 here as granting
        /// nothing.
        /// </summary>
        public int totalPoint = 0;

        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            ShuXing = xml.GetAttributeStringArray("role", '#');
            this.SkillLevel = xml.GetAttributeInt("SkillLevel", -1);
            this.GroundID = xml.GetAttributeInt("GroundID", -1);
            this.UseQianNeng = xml.GetAttributeInt("UseQianNeng", -1);
            this.ZhuanJingNum = xml.GetAttributeStr("ZhuanJingNum");
            // Splits ZhuanJingNum with "|" between entries and "," inside them, and sums only the
            // values; if it yields {1:2, 3:1}, totalPoint becomes 3.
            Dictionary<int, int> zhuanjingDic = UIHelper.GetSplitDic(this.ZhuanJingNum, '|', ',');
            Dictionary<int, int>.Enumerator it = zhuanjingDic.GetEnumerator();
            while (it.MoveNext())
            {
                totalPoint += it.Current.Value;
            }
        }

        /// <summary>
        /// Each role entry has the form "occupation;id,value|id,value". Repeated attribute IDs are
        /// summed and keep their first position in the ID list, so "1;10,5|11,2|10,3" gives
        /// occupation 1 the values {10:8, 11:2} and the list [10, 11]. A repeated occupation makes
        /// Dictionary.Add throw, and an entry without ";" throws when sxStrArr[1] is read.
        /// </summary>
        public void InitProperty()
        {
            PropertyDicDic = new Dictionary<int, Dictionary<int, double>>();
            PropertyIDListDic = new Dictionary<int, List<int>>();
            if (ShuXing != null && ShuXing.Length > 0)
            {
                for (int i = 0; i < ShuXing.Length; ++i)
                {
                    string[] sxStrArr = ShuXing[i].Split(new char[] { ';' });
                    int occupationId = LibExt.SafeToInt32(sxStrArr[0], 0);
                    Dictionary<int, double> tempPropertyDic = new Dictionary<int, double>();
                    List<int> tempPropertyIDList = new List<int>();
                    PropertyDicDic.Add(occupationId, tempPropertyDic);
                    PropertyIDListDic.Add(occupationId, tempPropertyIDList);
                    string[] value = sxStrArr[1].Split(new char[] { '|' });
                    for (int j = 0; j < value.Length; ++j)
                    {
                        string[] valueKv = value[j].Split(new char[] { ',' });
                        if (valueKv != null && valueKv.Length == 2)
                        {
                            if (false == tempPropertyDic.ContainsKey(Int32.Parse(valueKv[0])))
                            {
                                tempPropertyDic.Add(Int32.Parse(valueKv[0]), Double.Parse(valueKv[1]));
                                tempPropertyIDList.Add(Int32.Parse(valueKv[0]));
                            }
                            else
                            {
                                tempPropertyDic[Int32.Parse(valueKv[0])] += Double.Parse(valueKv[1]);
                            }
                        }
                    }
                }
            }
        }

        public Dictionary<int, double> PropertyDic
        {
            get
            {
                if (null == PropertyDicDic)
                {
                    InitProperty();
                }
                // Throws KeyNotFoundException if this row has no entry for the current role's
                // occupation.
                return PropertyDicDic[Global.Data.roleData.OccupationID];
            }
        }

        public List<int> PropertyIDList
        {
            get
            {
                if (null == PropertyIDListDic)
                {
                    InitProperty();
                }
                return PropertyIDListDic[Global.Data.roleData.OccupationID];
            }
        }

        public static int NextLevelCanGetZhuanJingPoint = 0;
        public static void ReSet()
        {
            NextLevelCanGetZhuanJingPoint = 0;
        }

        /// <summary>
        /// Reuses the cached level while it is still above the role's current potential level.
        /// Otherwise the search restarts at current+1 and climbs until a level has totalPoint &gt;
        /// 0 or has no row. For example, at level 5, with level 6 granting nothing and level 7
        /// granting points, it stores 7 and returns level 7's text; later calls at level 5 or 6
        /// skip the search. Returns an empty string when no such level exists.
        /// </summary>
        public static string GetNextShuXing()
        {
            QianNengLevelVO vo = null;
            int curZhuanJingLevel = Global.Data.roleData.PotentialLevel;
            if (NextLevelCanGetZhuanJingPoint > curZhuanJingLevel)
            {
                vo = ConfigVO<QianNengLevelVO>.Instance.GetData(NextLevelCanGetZhuanJingPoint);
                return (null == vo) ? string.Empty : vo.GetZhuanJingPoint();
            }
            else
            {
                NextLevelCanGetZhuanJingPoint = curZhuanJingLevel + 1;
                while(true)
                {
                    vo = ConfigVO<QianNengLevelVO>.Instance.GetData(NextLevelCanGetZhuanJingPoint);
                    if (null == vo)
                    {
                        return string.Empty;
                    }
                    if (vo.totalPoint > 0)
                    {
                        return vo.GetZhuanJingPoint();
                    }
                    ++NextLevelCanGetZhuanJingPoint;
                }
            }
        }

        /// <summary>
        /// Each "type,count" entry with a nonzero count adds one formatted piece. Types 1, 2 and 3
        /// select the keys QianNengLevel_25, _26 and _27, with the count as the argument; other
        /// types add nothing. Every entry needs a comma, because value[1] is read before any check.
        /// </summary>
        public string GetZhuanJingPoint()
        {
            string[] levelNum = ZhuanJingNum.Split(new char[] { '|' });
            string info = string.Empty;
            for (int i = 0; i < levelNum.Length; ++i)
            {
                string[] value = levelNum[i].Split(new char[] { ',' });
                if (value[1] == "0") 
                    continue;
                int type = LibExt.SafeToInt32(value[0], 0);
                string key = string.Empty;
                switch (type)
                {
                    case 1:
                        key = "QianNengLevel_25";
                        break;
                    case 2:
                        key = "QianNengLevel_26";
                        break;
                    case 3:
                        key = "QianNengLevel_27";
                        break;
                }
                if (false == string.IsNullOrEmpty(key))
                    info += string.Format(Global.GetLang(key), value[1]);
            }
            return info;
        }
    }
}
