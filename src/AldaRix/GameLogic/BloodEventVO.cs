/*
 * Holds one buff-event row read from XML. CopyFrom fills the fields from attributes of the same
 * name. Information and PanelInformation turn the stored keys into display text through
 * MultiLangModule on every read. Nothing is cached, so a language change shows at once.
 */
using WELDAZO;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class BloodEventVO : TableVO
    {
        public string Information_Key; //buff提示信息
        public string PanelInformation_Key; //buff面板提示信息
        public int BuffTime; //buff持续时间
        public string Music; //音乐
        public int Type; //类型
        public string Icon;
        public string Information 
        {
            get 
            {
                return MultiLangModule.GetLangConfig(Information_Key);
            }
        }
        
        public string PanelInformation
        {
            get
            {
                return MultiLangModule.GetLangConfig(PanelInformation_Key);
            }
        }

        public override void CopyFrom(XElement xml)
        {
            // ID is set here from the "Id" attribute rather than through base.CopyFrom, and each
            // int attribute passes -1 as its fallback.
            ID = xml.GetAttributeInt("Id", -1);
            Information_Key = xml.GetAttributeStr("Information");
            PanelInformation_Key = xml.GetAttributeStr("PanelInformation");
            BuffTime = xml.GetAttributeInt("BuffTime", -1);
            Music = xml.GetAttributeStr("Music");
            Type = xml.GetAttributeInt("Type", -1);
            Icon = xml.GetAttributeStr("Icon");
        }
    }
}
