/*
 * Describes one mastery row whose ID packs a position and a level as position * 1000 + level, and
 * which holds an attribute ID and value for each occupation. GetMaxLevel walks those IDs to find
 * the highest level the role's MaxSkillLevel allows, and caches it per position in MaxLevel.
 * GetMasteryByList unpacks the role's mastery list using the same encoding.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using System.Xml.XPath;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class QianNengZhuanJingVO : TableVO
    {
        public int SkillLevel;
        public Dictionary<int, KeyValuePair<int, double>> ShuXingValue = new Dictionary<int, KeyValuePair<int, double>>();
        public static Dictionary<int, int> MaxLevel = new Dictionary<int, int>();


        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            // GroundID holds "#"-separated entries of the form "occupation;attributeId,value"; a
            // repeated occupation makes Dictionary.Add throw.
            string[] occupationShuXingList = xml.GetAttributeStringArray("GroundID", '#');
            for (int i = 0; i < occupationShuXingList.Length; ++i)
            {
                string[] occupaitonShuXing = occupationShuXingList[i].Split(new char[] { ';' });
                int occupationId = LibExt.SafeToInt32(occupaitonShuXing[0], 0);
                string[] kv = occupaitonShuXing[1].Split(new char[] { ',' });
                int shuXingId = LibExt.SafeToInt32(kv[0], 0);
                double shuXingValue = ConvertExt.SafeConvertToDouble(kv[1]);
                ShuXingValue.Add(occupationId, new KeyValuePair<int, double>(shuXingId, shuXingValue));
            }
            this.SkillLevel = xml.GetAttributeInt("SkillLevel", -1);
        }

        /// <summary>
        /// Resumes from the cached level when that level's row still exists and needs no more than
        /// MaxSkillLevel; otherwise it restarts at level 1. It then climbs until a row is missing
        /// or needs a higher skill level, and steps back one. Example: position 2, skill level 30,
        /// rows 2001 (10), 2002 (20) and 2003 (40) give 2.
        /// </summary>
        public static int GetMaxLevel(int position)
        {
            int curSkillLevel = Global.Data.roleData.MaxSkillLevel;
            int level;
            if (false == QianNengZhuanJingVO.MaxLevel.TryGetValue(position, out level))
            {
                level = 0;
            }
            QianNengZhuanJingVO vo;
            if (level != 0)
            {
                vo = ConfigVO<QianNengZhuanJingVO>.Instance.GetData(position * 1000 + level);
                if (null == vo || vo.SkillLevel > curSkillLevel)
                {
                    level = 0;
                }
            }
            ++level;
            for (; level < 1000; ++level)
            {
                vo = ConfigVO<QianNengZhuanJingVO>.Instance.GetData(position * 1000 + level);
                if (null == vo || vo.SkillLevel > curSkillLevel)
                {
                    if (level > 0)
                        --level;
                    break;
                }
            }
            QianNengZhuanJingVO.MaxLevel[position] = level;
            return level;
        }

        public int ShuXingID
        {
            get
            {
                return ShuXingValue[Global.Data.roleData.OccupationID].Key;
            }
        }

        public double Value
        {
            get
            {
                return ShuXingValue[Global.Data.roleData.OccupationID].Value;
            }
        }

        /// <summary>
        /// Starts every slot 11–14, 21–24 and 31–34 at 0, then splits each list entry into slot =
        /// entry / 1000 and level = entry % 1000, so 12005 sets slot 12 to 5. Slots outside the
        /// preset set are added as they appear.
        /// </summary>
        public static Dictionary<int, int> GetMasteryByList()
        {
            Dictionary<int, int> listDic = new Dictionary<int, int>();
            for (int i = 1; i < 4; ++i)
            {
                for (int j = 1; j < 5; ++j)
                {
                    listDic.Add(i * 10 + j, 0);
                }
            }
            if (null != Global.Data.roleData.ProgrammaMasteryList)
            {
                List<int>.Enumerator it = Global.Data.roleData.ProgrammaMasteryList.GetEnumerator();
                while (it.MoveNext())
                {
                    listDic[it.Current / 1000] = it.Current % 1000;
                }
            }
            return listDic;
        }
    }
}
