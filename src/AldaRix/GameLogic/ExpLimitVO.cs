/*
 * Loads one row mapping an ID to a long experience limit; a missing attribute becomes -1.
 */
namespace AldaRix.GameLogic
{
    using Mellalia.Xml;

    public class ExpLimitVO : TableVO
    {
        public long Explimit;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Explimit = xml.GetAttributeLong("Explimit", -1);
        }
    }
}
