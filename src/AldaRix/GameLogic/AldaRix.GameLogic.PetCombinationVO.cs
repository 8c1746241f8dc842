/*
 * Reads a pet combination row: a name key, three comma-separated integer arrays, and per-tier
 * attribute bonuses keyed by tier index. GetName_Language turns the stored Name key into text for
 * the current language.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetCombinationVO : TableVO
    {

        public string Name;

        public int[] FairyID;

        public int[] SumStar;

        public int[] SumFairy;

        public Dictionary<int, Dictionary<int, float>> Attributes = new Dictionary<int, Dictionary<int, float>>();

        public string Description;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Name = xml.GetAttributeStr("Name");
            FairyID = xml.GetAttributeIntArray("FairyID", ',');
            SumStar = xml.GetAttributeIntArray("SumStar", ',');
            SumFairy = xml.GetAttributeIntArray("SumFairy", ',');
            int levelCount = SumStar.Length + 1;
            string att = xml.GetAttributeStr("Attribute");
            // Attribute holds tiers separated by '|'. Inside a tier, "attributeID,value" pairs are
            // separated by ';', so "1,10;2,5|1,20" gives {0:{1:10,2:5}, 1:{1:20}}.
            string[] attTemp = att.Split('|');
            int i = 0;
            foreach (string key in attTemp)
            {
                Dictionary<int, float> temp = new Dictionary<int, float>();
                string[] levelTemp = key.Split(';');
                foreach (string level in levelTemp)
                {
                    string[] tempattributeID = level.Split(',');
                    if (tempattributeID.Length == 2)
                    {
                        int attributeID = int.Parse(tempattributeID[0]);
                        float attributeValue = float.Parse(tempattributeID[1]);
                        temp.Add(attributeID, attributeValue);
                    }
                }

                // Every '|' group gets the next index from 0, even when none of its pairs parse,
                // so indexes stay aligned with group order. A repeated attribute ID inside one
                // group makes Add throw.
                Attributes.Add(i, temp);
                i++;
            }
        }

        public string GetName_Language() { return MultiLangModule.GetLangConfig(Name); } 
    }
}
