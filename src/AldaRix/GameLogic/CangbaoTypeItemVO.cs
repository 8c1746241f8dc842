/*
 * Reads only the ID attribute of a table row, -1 when missing.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class CangbaoTypeItemVO : TableVO
    {
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
        }
    }
}
