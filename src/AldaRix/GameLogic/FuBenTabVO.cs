/*
 * Loads one tab row from XML, taking the row ID from the TabID attribute, along with a type, a
 * name, two texts, a bool flag and a limit.
 */
namespace AldaRix.GameLogic
{
    using Mellalia.Xml;

    public class FuBenTabVO : TableVO
    {
        public int FuBenType;
        public string Name;
        public string Preview;
        public string RewardExplain;
        public bool Form;
        public int NumLimit;

        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("TabID", ref ID);
            xml.ParseInt("FuBenType", ref FuBenType);
            xml.ParseStr("Name", ref Name);
            xml.ParseStr("Preview", ref Preview);
            xml.ParseStr("RewardExplain", ref RewardExplain);
            xml.ParseBool("Form", ref Form);
            xml.ParseInt("NumLimit", ref NumLimit);
        }
    }
}
