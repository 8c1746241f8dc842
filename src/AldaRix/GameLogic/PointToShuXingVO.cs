/*
 * Holds one row of the stat-point configuration read from XML. CopyFrom keeps the raw Strength,
 * Intelligence, Agile, Vigor and Weight text. It turns the first four into string-to-double
 * dictionaries and splits Weight into four parallel int arrays, one entry per '|' group. The
 * liliang, zhili, minjie and tili accessors read those arrays by index and return 0 when no Weight
 * was given.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 人物加点属性配置
    /// </summary>
    public class PointToShuXingVO : TableVO
    {
        public string Strength;
        public string Intelligence;
        public string Agile;
        public string Vigor;
        public string Weight;
        /// <summary>
        /// Built from Strength by UIHelper.GetSplitDicStrDouble, with '|' between entries and ','
        /// inside each entry.
        /// </summary>
        public Dictionary<string, double> strengthDir = null;
        public Dictionary<string, double> IntelligencehDir = null;
        public Dictionary<string, double> AgileDir = null;
        public Dictionary<string, double> VigorDir = null;

        /// <summary>
        /// Parallel arrays: index i of each holds the first, second, third and fourth number of the
        /// i-th Weight group.
        /// </summary>
        public int[] liliangs = null;
        public int[] zhilis = null;
        public int[] minjies = null;
        public int[] tilis = null;

        public override void CopyFrom(XElement xml)
        {
            // Reads ID itself instead of calling base.CopyFrom.
            xml.ParseInt("ID", ref ID);
            xml.ParseStr("Strength", ref Strength);
            xml.ParseStr("Intelligence", ref Intelligence);
            xml.ParseStr("Agile", ref Agile);
            xml.ParseStr("Vigor", ref Vigor);
            xml.ParseStr("Weight", ref Weight);

            strengthDir = UIHelper.GetSplitDicStrDouble(Strength, '|',',');
            IntelligencehDir = UIHelper.GetSplitDicStrDouble(Intelligence, '|', ',');
            AgileDir = UIHelper.GetSplitDicStrDouble(Agile, '|', ',');
            VigorDir = UIHelper.GetSplitDicStrDouble(Vigor, '|', ',');

            if (!string.IsNullOrEmpty(Weight))
            {
                string[] groups = Weight.Split('|');
                if (groups != null)
                {
                    // All four arrays take the group count as their length, so they always match
                    // in size.
                    liliangs = new int[groups.Length];
                    zhilis = new int[groups.Length];
                    minjies = new int[groups.Length];
                    tilis = new int[groups.Length];

                    for (int i = 0; i < groups.Length; i++)
                    {
                        string item = groups[i];
                        string[] param = item.Split(',');
                        // A group without exactly four parts leaves 0 at that index, and int.Parse
                        // throws FormatException on a non-integer part. "1,2,3,4|5,6,7,8" gives
                        // liliangs {1, 5} and tilis {4, 8}.
                        if (param != null && param.Length == 4)
                        {
                            liliangs[i] = int.Parse(param[0]);
                            zhilis[i] = int.Parse(param[1]);
                            minjies[i] = int.Parse(param[2]);
                            tilis[i] = int.Parse(param[3]);
                        }
                    }
                }
            }
        }

        public int liliang(int arrayIndex = 0)
        {
            if (liliangs == null || liliangs.Length == 0)
            {
                return 0;
            }
            else
            {
                // Indexes past the end clamp to the last entry, so liliang(5) with two groups
                // returns liliangs[1]. A negative index is not clamped and throws.
                if(arrayIndex >= liliangs.Length)
                {
                    arrayIndex = liliangs.Length - 1;
                }

                return liliangs[arrayIndex];
            }
        }
        public int zhili(int arrayIndex = 0)
        {
            if (zhilis == null || zhilis.Length == 0)
            {
                return 0;
            }
            else
            {
                // Clamping against liliangs.Length fits zhilis, because CopyFrom creates both
                // arrays with the same length.
                if (arrayIndex >= liliangs.Length)
                {
                    arrayIndex = liliangs.Length - 1;
                }
                return zhilis[arrayIndex];
            }
        }
        public int minjie(int arrayIndex = 0)
        {
            if (minjies == null || minjies.Length == 0)
            {
                return 0;
            }
            else
            {
                if (arrayIndex >= liliangs.Length)
                {
                    arrayIndex = liliangs.Length - 1;
                }
                return minjies[arrayIndex];
            }
        }
        public int tili(int arrayIndex = 0)
        {
            if (tilis == null || tilis.Length == 0)
            {
                return 0;
            }
            else
            {
                if (arrayIndex >= liliangs.Length)
                {
                    arrayIndex = liliangs.Length - 1;
                }
                return tilis[arrayIndex];
            }
        }
    }
}
