/*
 * Loads personal and guild award rows from XML. Each award attribute is a '|'-separated list of
 * integers, and a missing ID becomes -1.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Personal (P) and guild (BH) award goods with their counts.
    /// </summary>
    public class BloodChatVO : TableVO
    {
        public int[] PAwards;
        public int[] PAwardCounts;
        public int[] BHAwards;
        public int[] BHAwardCounts;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            PAwards = xml.GetAttributeIntArray("PAwards", '|');
            PAwardCounts = xml.GetAttributeIntArray("PAwardCounts", '|');
            BHAwards = xml.GetAttributeIntArray("BHAwards", '|');
            BHAwardCounts = xml.GetAttributeIntArray("BHAwardCounts", '|');
        }
    }
}
