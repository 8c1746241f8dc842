/*
 * Holds one row of special buff act config read from XML: Type selects the act class in
 * GetBuffSpecialAct, and Para1 to Para3 are strings each act reads in its own way.
 */
namespace AldaRix.GameLogic
{
    using System;
    using Mellalia.Xml;

    public class SpecialBuffActVO : TableVO
    {
        public int type;
        public string Para1;
        public string Para2;
        public string Para3;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            // Defaults to -1 when the attribute is absent, which matches no act type.
            this.type = xml.GetAttributeInt("Type", -1);
            this.Para1 = xml.GetAttributeStr("Para1");
            this.Para2 = xml.GetAttributeStr("Para2");
            this.Para3 = xml.GetAttributeStr("Para3");
        }
    }
}
