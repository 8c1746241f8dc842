/*
 * Holds one skill-relation row. The row is keyed by its MainSkill attribute and has partial and
 * level requirements plus three related AoYi skill ids.
 */
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;


namespace AldaRix.GameLogic
{
    public class SkillRelateVO : TableVO
    {
        public int MainSkill;
        public string Partial;
        public int ONeedPartialNum;
        public int TNeedPartialNum;
        public int Olevel;
        public int TLevel;
        public int[] AoYiSkills = new int[3];

        public override void CopyFrom(XElement xml)
        {
            // The table key comes from MainSkill, not from an ID attribute.
            ID = xml.GetAttributeInt("MainSkill", -1);
            MainSkill = ID;
            this.ONeedPartialNum = xml.GetAttributeInt("ONeedPartialNum", -1);
            this.TNeedPartialNum = xml.GetAttributeInt("TNeedPartialNum", -1);
            Olevel = xml.GetAttributeInt("Olevel", -1);
            Partial = xml.GetAttributeStr("Partial");
            TLevel = xml.GetAttributeInt("TLevel", -1);

            // Each slot becomes -1 when its attribute is missing. The array always has exactly
            // three entries.
            AoYiSkills[0] = xml.GetAttributeInt("PrintSkillOne", -1);
            AoYiSkills[1] = xml.GetAttributeInt("PrintSkillTwo", -1);
            AoYiSkills[2] = xml.GetAttributeInt("PrintSkillThree", -1);
        }
    }
}
