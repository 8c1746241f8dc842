/*
 * Holds the pet level table. Each row is keyed by its Level column and keeps two per-quality
 * arrays: Value, which GetExperienceMaxByLevel returns as a level's experience span, and TotalExp,
 * the cumulative experience at that level. Rows also carry a cost list and a rebirth price. The
 * static helpers read rows through ConfigVO to convert between total experience and level.
 * InitLevelUpList builds a per-quality running sum of Value, which LevelUpExperienceList creates
 * on first read. Quality is used as an array index everywhere, so it must be below the array
 * lengths.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 仙灵表
    /// </summary>
    public class PetLevelExpVO : TableVO
    {
        public int[] Value;

        public long[] TotalExp;

        public List<NeedGood> Costs = new List<NeedGood>();
        
        /// <summary>
        /// 仙灵进阶等级
        /// </summary>
        public int SchoolLv;
        /// <summary>
        /// 重生货币ID
        /// </summary>
        public int RebirthCostID = -1;
        /// <summary>
        /// 重生货币数量
        /// </summary>
        public int RebirthCostNum = 0;
        public override void CopyFrom(XElement xml)
        {
            // The row key comes from the Level column, so GetData(level) finds a row by level
            // number.
            xml.ParseInt("Level", ref ID);
            Value = xml.GetAttributeIntArray("Value", '|');

            string[] rStr = xml.GetAttributeStr("TotalExp").Split('|');
            TotalExp = new long[rStr.Length];
            for (int i = 0; i < rStr.Length; i++)
            {
                long r = 0;
                // Parts that fail to parse, including empty ones, are stored as 0 instead of
                // throwing.
                long.TryParse(rStr[i], out r);
                TotalExp[i] = r;
            }

            this.SchoolLv = xml.GetAttributeInt("SchoolLv", -1);
            string cStr = xml.GetAttributeStr("Cost");
            string[] costs = cStr.Split('|');
            foreach (string split in costs)
            {
                string[] temp = split.Split(',');
                if (temp.Length == 2)
                {
                    NeedGood goodNpc = new NeedGood(int.Parse(temp[0]), int.Parse(temp[1]));
                    Costs.Add(goodNpc);
                }
            }
            string rebStr = xml.GetAttributeStr("RebirthCost");
            string[] rebTemp = rebStr.Split(',');
            // RebirthCostID keeps -1 and RebirthCostNum keeps 0 unless RebirthCost has exactly two
            // parts. A part that fails TryParse sets its field to 0.
            if (rebTemp.Length == 2)
            {
                int.TryParse(rebTemp[0], out RebirthCostID);
                int.TryParse(rebTemp[1], out RebirthCostNum);
            }
        }

        /// <summary>
        /// 根据当前总经验，获取当前等级所拥有的经验
        /// </summary>
        /// <param name="level"></param>
        /// <param name="quality"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static long GetExperienceByLevel(int level, int quality, long total)
        {
            long result;
            // The result is the experience gained inside the current level: a total of 1500 with
            // TotalExp[quality] of 1000 for that level gives 500. level must be a loaded row key.
            PetLevelExpVO vo = ConfigVO<PetLevelExpVO>.Instance.GetData(level);
            result = total - vo.TotalExp[quality];           
            return result;
        }

        /// <summary>
        /// 根据经验，获取出当前等级
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        public static int GetLevelByTotalExperience(long exp, int quality)
        {
            // Zero or negative experience always maps to level 1.
            if (!(exp > 0))
                return 1;

            List<PetLevelExpVO> list = ConfigVO<PetLevelExpVO>.Instance.GetDataList();
            // Positions 1 to Count-2 are searched for the band TotalExp[i] <= exp < TotalExp[i+1].
            // With 100 at list[1] and 300 at list[2], exp 150 gives 1. The list position is
            // returned as the level, so this relies on GetDataList order matching level numbers.
            // Experience past every band falls back to Count-1.
            int level = list.Count - 1;
            for (int i = 1; i < list.Count - 1; i++)
            {
                if (exp >= list[i].TotalExp[quality] && exp < list[i + 1].TotalExp[quality])
                {
                    level = i;
                    break;
                }
            }
            return level;
        }


        public static long GetExperienceMaxByLevel(int level, int quality)
        {
            // Looks the level up by key and returns that row's Value for the quality, or 0 when no
            // row has this level.
            Dictionary<int, PetLevelExpVO> dic = ConfigVO<PetLevelExpVO>.Instance.GetData();
            if (dic.ContainsKey(level))
                return dic[level].Value[quality];
            return 0;
        }

        public static Dictionary<int, long[]> mLevelUpExperienceList = null;
        /// <summary>
        /// Built on first read through InitLevelUpList. Assigning null makes the next read rebuild
        /// it.
        /// </summary>
        public static Dictionary<int, long[]> LevelUpExperienceList
        {
            get
            {
                if (mLevelUpExperienceList == null)
                {
                    InitLevelUpList();
                }
                return mLevelUpExperienceList;
            }
            set { mLevelUpExperienceList = value; }
        }

        public static void InitLevelUpList()
        {
            int count = ConfigVO<PetLevelExpVO>.Instance.GetData().Count;
            long totalexp = 0;
            mLevelUpExperienceList = new Dictionary<int, long[]>();
            // The number of qualities comes from the TotalExp length of the level 1 row. That row
            // must exist, and each row's Value needs at least that many entries.
            for (int qc = 0, len = ConfigVO<PetLevelExpVO>.Instance.GetData(1).TotalExp.Length; qc < len; qc++)
            {
                mLevelUpExperienceList[qc] = new long[count];
                totalexp = 0;
                for (int i = 0; i < count; i++)
                {                    
                    // Slot i holds the sum of Value for every level up to i-1. For three rows at
                    // levels 1 to 3 valued 100, 200 and 400, with no rows for -1 or 0, the three
                    // slots read 0, 0 and 100.
                    long singleExp = PetLevelExpVO.GetExperienceMaxByLevel(i - 1, qc);
                    mLevelUpExperienceList[qc][i] = singleExp + totalexp;
                    // totalexp is reset for each quality, so every quality
                    // starts from 0.
                    totalexp += singleExp;
                }
            }
        }
    }
}
