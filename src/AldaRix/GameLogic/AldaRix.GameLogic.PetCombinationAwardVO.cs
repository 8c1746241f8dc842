/*
 * Reads a combination reward row: a Vitality value, and the Show attribute, a '|' list of
 * "goodsID,count" pairs that become NeedGood entries in Award.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetCombinationAwardVO : TableVO
    {
        public int Vitality;

        public List<NeedGood> Award = new List<NeedGood>();

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Vitality = xml.GetAttributeInt("Vitality", -1);
            string showList = xml.GetAttributeStr("Show");
            string[] entries = showList.Split('|');
            foreach (string split in entries)
            {
                string[] temp = split.Split(',');
                // Entries without exactly two comma parts are skipped, including the single empty
                // part from an empty Show text, so Award can end up empty.
                if (temp.Length == 2)
                {
                    NeedGood goodNpc = new NeedGood(int.Parse(temp[0]), int.Parse(temp[1]));
                    Award.Add(goodNpc);
                }
            }
        }
    }
}
