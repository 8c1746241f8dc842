/*
 * Reads one crafting formula row from XML into plain fields, and resolves the localized names
 * through MultiLangModule on every property read. The comma lists ItemsID, ItemsStar and
 * ProduceChildrenFormula are parsed once in CopyFrom, so they are set only after it runs.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Crafting formula: ItemsID holds the product per crafting level, ItemsStar its star; the child formulas are the material variants.
    /// </summary>
    public class ProduceFormulaVO : TableVO
    {
        public int Order;
        public int ActivityLv;
        public int ActivityCreateLv;
        public string m_ProduceItemName;
        public string ProduceItemName { get { return MultiLangModule.GetLangConfig(m_ProduceItemName); } }
        public string m_Describe;
        public string Describe { get { return MultiLangModule.GetLangConfig(m_Describe); } }
        public string m_Material;
        public string Material { get { return MultiLangModule.GetLangConfig(m_Material); } }
        public string m_MaterialItemName1;
        public string MaterialItemName1 { get { return MultiLangModule.GetLangConfig(m_MaterialItemName1); } }
        public string m_MaterialItemName2;
        public string MaterialItemName2 { get { return MultiLangModule.GetLangConfig(m_MaterialItemName2); } }
        /// <summary>
        /// ItemsID and ItemsStar come from two separate columns, so a caller that pairs them by
        /// index relies on the table giving both the same length.
        /// </summary>
        public List<int> ItemsID;
        public int[] ItemsStar;
        /// <summary>
        /// Comma list of the child formula ids for this formula.
        /// </summary>
        public List<int> ProduceChildrenFormula;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Order = xml.GetAttributeInt("Order", -1);
            ActivityLv = xml.GetAttributeInt("ActivityLv", -1);
            ActivityCreateLv = xml.GetAttributeInt("ActivityCreateLv", -1);
            m_ProduceItemName = xml.GetAttributeStr("ProduceItemName");
            m_Describe = xml.GetAttributeStr("Describe");
            m_Material = xml.GetAttributeStr("Material");
            m_MaterialItemName1 = xml.GetAttributeStr("MaterialItemName1");
            m_MaterialItemName2 = xml.GetAttributeStr("MaterialItemName2");
            // ItemsID is kept as a List and ItemsStar as an array, so readers use Count on one and
            // Length on the other.
            ItemsID = xml.GetAttributeIntList("ItemsID", ',');
            ItemsStar = xml.GetAttributeIntArray("ItemsStar", ',');
            ProduceChildrenFormula = xml.GetAttributeIntList("ProduceChildrenFormula", ',');
        }
    }
}
