/*
 * Reads a pet link row: a '|' list of pet IDs and a '|' list of attribute bonuses stored as
 * ID/value pairs.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetLinkVO : TableVO
    {
        public List<int> FairyID = new List<int>();

        public List<KeyValuePair<int, float>> Attribute = new List<KeyValuePair<int, float>>();

        public override void CopyFrom(XElement xml)
        {            
            ID = xml.GetAttributeInt("ID", -1);
            string fairyID = xml.GetAttributeStr("FairyID");
            string[] strFairyArry = fairyID.Split('|');
            foreach (string str in strFairyArry)
            {
                // Each '|' part goes through int.Parse, so an empty FairyID column throws.
                FairyID.Add(int.Parse(str));
            }
            string att = xml.GetAttributeStr("Attribute");
            string[] attTemp = att.Split('|');
            foreach (var str in attTemp)
            {
                string[] tempStr = str.Split(',');
                // Bonus entries need three comma parts, of which the first two become the
                // attribute ID and value; "3,50,0" gives (3, 50).
                if (tempStr.Length == 3)
                {
                    int attributeID = int.Parse(tempStr[0]);
                    float attributeValue = float.Parse(tempStr[1]);
                    KeyValuePair<int, float> pair = new KeyValuePair<int, float>(attributeID, attributeValue);
                    this.Attribute.Add(pair);
                }
            }
        }
    }
}
