/*
 * Fills a credit relation row from XML: the base fields first, then four integer fields.
 */
using Mellalia.Contract;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class CreditRelationsVO : TableVO
    {
        public int Key;
        public int RelationID;
        public int RelationLevel;
		public CreditRelationsVO() { }
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            // The attributes cross over here: Key fills ID and ID fills Key.
            xml.ParseInt("Key", ref this.ID);
            xml.ParseInt("ID", ref this.Key);
            xml.ParseInt("RelationID", ref this.RelationID);
            xml.ParseInt("RelationLevel", ref this.RelationLevel);
        }
    }
}
