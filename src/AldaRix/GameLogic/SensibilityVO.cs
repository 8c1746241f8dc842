/*
 * Table row that reads only its ID from the XML element.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class SensibilityVO : TableVO
    {
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
        }
    }
}
