/*
 * Loads one pet attribute row: a pet ID, a level band MinLevel..MaxLevel, and a map from attribute
 * ID to value. It also offers a lookup that finds the row whose band covers a given pet and level.
 * The lookup scans the list that ConfigVO holds for this type, so it sees rows only after the
 * table is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetAttributeVO : TableVO
    {
        public int FairyID;
        public int MinLevel;
        public int MaxLevel;
        public Dictionary<int, float> DicAttribute = new Dictionary<int, float>();

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            FairyID = xml.GetAttributeInt("FairyID", -1);
            MinLevel = xml.GetAttributeInt("MinLevel", -1);
            MaxLevel = xml.GetAttributeInt("MaxLevel", -1);
            string attributeText = xml.GetAttributeStr("Attribute");
            string[] strs = attributeText.Split('|');
            // The Attribute text is parsed only if its first '|' entry contains a comma; otherwise
            // DicAttribute stays empty.
            if (strs[0].Contains(","))
            {
                foreach (string item in strs)
                {
                    string[] itemStrs = item.Split(',');
                    // Each entry needs exactly three comma parts, so "5,120,0" maps 5 to 120. The
                    // third part is not read, and a repeated attribute ID makes Add throw.
                    if (itemStrs.Length == 3)
                    {
                        DicAttribute.Add(int.Parse(itemStrs[0]), float.Parse(itemStrs[1]));
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first row, in list order, whose FairyID matches and whose band includes
        /// level at both ends, or null when no row does.
        /// </summary>
        public static PetAttributeVO GetVO(int petID,int level)
        {
            PetAttributeVO petAttributeVO = null;
            List<PetAttributeVO> listConfig = ConfigVO<PetAttributeVO>.Instance.GetDataList();
            foreach (PetAttributeVO item in listConfig)
            {
                if (item.FairyID == petID && level >= item.MinLevel && (level <= item.MaxLevel))
                {
                    petAttributeVO = item;
                    break;
                }
            }
            return petAttributeVO;
        }
    }
}
