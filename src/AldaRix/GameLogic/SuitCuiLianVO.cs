/*
 * Holds one suit quenching row read from XML after the base parse. The integer levels and score
 * fall back to -1, Return is a float, and Expend is split on "|" into an array. The other cost and
 * icon attributes are kept as raw strings for callers to parse.
 */
using AldaRix.GameFramework;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class SuitCuiLianVO : TableVO
    {
        public int SuitGroupID;
        public int QuenchingLv;
        public string SkillIcons;
        public int EquipLv;
        public int QuenchingScore;
        public string[] Expend;
        public string TotalExpend;
        public string ExpendMoney;
        public float Return;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            SuitGroupID = xml.GetAttributeInt("SuitGroupID", -1);
            QuenchingLv = xml.GetAttributeInt("QuenchingLv", -1);
            SkillIcons = xml.GetAttributeStr("SkillIcon");
            EquipLv = xml.GetAttributeInt("EquipLv", -1);
            QuenchingScore = xml.GetAttributeInt("QuenchingScore", -1);
            ExpendMoney = xml.GetAttributeStr("ExpendMoney");
            Expend = xml.GetAttributeStringArray("Expend", '|');
            TotalExpend = xml.GetAttributeStr("ExpendTotalItems");
            Return = xml.GetAttributeFloat("Return", -1);
        }
    }
}
