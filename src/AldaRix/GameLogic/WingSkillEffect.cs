/*
 * Fills a TableVO row from one XML element's attributes. GetSkillText_Language resolves the stored
 * skilltext through MultiLangModule.
 */
using System.Xml.Serialization;

namespace AldaRix.GameLogic
{
    public class WingSkillEffect : TableVO
    {
        public string skilltext; //技能描述
        public string keyword; //技能展示关键字
        public string keyname;//关键字代称
        public int Return;
        public int Zhanli;
        public int SkillID;

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            // Attribute names are read exactly as spelled here: "id", "return" and "skillid" are
            // lowercase while "Zhanli" is capitalised.
            ID = xml.GetAttributeInt("id", -1);
            skilltext = xml.GetAttributeStr("skilltext");
            keyword = xml.GetAttributeStr("keyword");
            keyname = xml.GetAttributeStr("keyname");
            Return = xml.GetAttributeInt("return", -1);
            Zhanli = xml.GetAttributeInt("Zhanli", -1);
            SkillID = xml.GetAttributeInt("skillid", -1);
        }

        public string GetSkillText_Language()
        {
            return MultiLangModule.GetLangConfig(skilltext);
        }
    }
}
