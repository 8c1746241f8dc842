/*
 * Skill display rows from XML. CopyFrom stores name and description keys, an icon, an element type
 * and a comma-separated tag list. The *_Language methods resolve the keys through MultiLangModule
 * on each call, and GetVoById fetches a loaded row from the ConfigVO singleton.
 */
using WELDAZO;

namespace AldaRix.GameLogic
{
    using ZalbeRia;
    using global::AldaRix.GameFramework;
    using FlatBuffers;

    public class SkillShowVO : TableVO
    {
        public int ElementType;
        public int[] ActionTags;
        public string Name;
        public string MagicIcon;
        public string Des;

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            base.CopyFrom(xml);
            this.Name = xml.GetAttributeStr("Name");
            this.MagicIcon = xml.GetAttributeStr("MagicIcon");
            this.Des = xml.GetAttributeStr("Des");
            // A missing ElementType falls back to -1.
            this.ElementType = xml.GetAttributeInt("ElementType", -1);
            this.ActionTags = xml.GetAttributeIntArray("ActionTags", ',');
        }

        public string GetDes_Language()
        {
            return MultiLangModule.GetLangConfig(Des);
        }

        public string GetName_Language()
        {
            return MultiLangModule.GetLangConfig(Name);
        }

        public static SkillShowVO GetVoById(int id)
        {
            return ConfigVO<SkillShowVO>.Instance.GetData(id);
        }
    }
}
