/*
 * Reads a pet relation row that links two pets. Its attribute bonuses are flattened into two
 * parallel arrays, where position k of AttributeID matches position k of AttributeIncreaseP.
 */
using System;
using System.Linq;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 羁绊表
    /// </summary>
    public class PetRelationVO : TableVO
    {
        public string _Name;
        /// <summary>
        /// Reading Name returns the translation of _Name.
        /// </summary>
        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(_Name);
            }
        }
        public int FairyID1;
        public int FairyID2;
        public int[] AttributeID;
        public float[] AttributeIncreaseP;

        public int[] ZhanLi;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            _Name = xml.GetAttributeStr("Name");
            FairyID1 = xml.GetAttributeInt("FairyID1", -1);
            FairyID2 = xml.GetAttributeInt("FairyID2", -1);
            string attributeText = xml.GetAttributeStr("Attribute");
            string[] strs = attributeText.Split('|');
            // Each '|' group can hold several ';' pairs. For "1,5;2,6", strs.Length is 1 and cap
            // is 1, so both arrays get two slots.
            int cap = Math.Max(strs[0].Contains(";") ? strs.Length : 0, strs.Sum(s => s.Split(';').Length) - strs.Length);
            // The size grows further when needed so every ';' pair in any group fits.
            AttributeID = new int[strs.Length + cap];
            AttributeIncreaseP = new float[strs.Length + cap];
            // count is the next free slot. Slots past the last parsed pair stay 0, so a piece
            // without exactly two comma parts leaves a zero pair at the end.
            int count = 0;
            for (int i = 0; i < strs.Length; i++)
            {
                string[] Tempstrs = strs[i].Split(';');
                for (int j = 0; j < Tempstrs.Length; j++)
                {
                    string[] Itemstrs = Tempstrs[j].Split(',');
                    if (Itemstrs.Length == 2)
                    {
                        AttributeID[count] = int.Parse(Itemstrs[0]);
                        AttributeIncreaseP[count++] = float.Parse(Itemstrs[1]);
                    }
                }
            }
            ZhanLi = xml.GetAttributeIntArray("ZhanLi", '|');
        }

        public string GetName_Language() { return MultiLangModule.GetLangConfig(Name); }
    }
}
