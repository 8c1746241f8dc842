using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// A random property by ID: Property names the attribute field (as RoleTipVO.ZiDuan).
    /// </summary>
    public class RandomPropertyVO : TableVO
    {
        public string Property;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Property = xml.GetAttributeStr("Property");
        }
    }
}
