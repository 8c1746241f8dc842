/*
 * Holds a title tab's name key, rank, normal and selected icons and grouping flag, read from XML;
 * the name is translated whenever TabName is read.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Tab数据
    /// </summary>
    public class TitleTabVO : TableVO
    {
        public string TabName_key;
        public string TabName
        {
            get { return MultiLangModule.GetLangConfig(TabName_key); }
        }

        public int Rank;
        public string TabIcon;
        public string TabSelIcon;
        public bool IsGroup;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            TabName_key = xml.GetAttributeStr("Tabname");
            Rank = xml.GetAttributeInt("Rank", -1);
            TabIcon = xml.GetAttributeStr("Tabimage");
            TabSelIcon = xml.GetAttributeStr("TabimageSelect");
            // True only when IsGroup is above 0, so a missing attribute's -1 means false.
            IsGroup = xml.GetAttributeInt("IsGroup",-1)> 0;
        }
    }
}
