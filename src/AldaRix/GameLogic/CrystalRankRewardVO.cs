using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Award for ranks HighestRank to LowestRank; Awards holds one "goodsId,count" entry per era, '|' separated.
    /// </summary>
    public class CrystalRankRewardVO : TableVO
    {
        public int HighestRank;
        public int LowestRank;
        public string[] Awards;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            HighestRank = xml.GetAttributeInt("HighestRank", -1);
            LowestRank = xml.GetAttributeInt("LowestRank", -1);
            Awards = xml.GetAttributeStringArray("Awards", '|');
        }

        /// <summary>
        /// The award of the given era (from 1); the last entry serves later eras. False when none.
        /// </summary>
        public bool GetAwardByEra(int era, out int awardCount, out int awardId)
        {
            awardCount = 0;
            awardId = 0;
            if (Awards == null || Awards.Length == 0)
            {
                return false;
            }
            int index = Math.Min(Math.Max(era, 1), Awards.Length) - 1;
            string[] parts = Awards[index].Split(',');
            if (parts.Length < 2)
            {
                return false;
            }
            awardId = Global.SafeConvertToInt32(parts[0]);
            awardCount = Global.SafeConvertToInt32(parts[1]);
            return true;
        }
    }
}
