/*
 * Holds one knowledge label row loaded from XML. After the base TableVO fields are read, it copies
 * the map ID, the Info key and the picture and icon names from attributes of the same names, and
 * localizes Info only when GetInfo_Language is called.
 */
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class KnowledgeLabelVO : TableVO
    {
        public int MapID;
        public string Info;
        public string Picture;
        public string ListIcon;
        public string Icon1;
        public string Icon2;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            MapID = xml.GetAttributeInt("MapID");
            Info = xml.GetAttributeStr("Info");
            Picture = xml.GetAttributeStr("Picture");
            ListIcon = xml.GetAttributeStr("ListIcon");
            Icon1 = xml.GetAttributeStr("Icon1");
            Icon2 = xml.GetAttributeStr("Icon2");
        }

        public string GetInfo_Language()
        {
            return MultiLangModule.GetLangConfig(Info);
        }
    }
}
