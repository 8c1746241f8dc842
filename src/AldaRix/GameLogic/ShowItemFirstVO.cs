/*
 * Holds one row with an ID, a level falling back to -1, and an item name key, which ItemName
 * resolves to localized text through MultiLangModule on every read.
 */
using Mellalia.Xml;
using System.Xml.XPath;
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    public class ShowItemFirstVO : TableVO
    {
        public string ItemName_Key;
        public int Lv;

        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            ItemName_Key = xml.GetAttributeStr("ItemName");
            Lv = xml.GetAttributeInt("Lv", -1);
        }

        public string ItemName
        {
            get
            {
                return MultiLangModule.GetLangConfig(ItemName_Key);
            }
        }
    }
}
