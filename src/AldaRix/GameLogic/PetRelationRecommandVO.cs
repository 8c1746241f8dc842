/*
 * Reads a recommended pet relation row: a name key translated by GetName_Language, plus
 * '|'-separated pet IDs and group IDs.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetRelationRecommandVO : TableVO
    {
        public string Name;
        public int[] FairyID;
        public int[] GroupID;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Name = xml.GetAttributeStr("Name");
            FairyID = xml.GetAttributeIntArray("FairyID", '|');
            GroupID = xml.GetAttributeIntArray("GroupID", '|');
        }

        public string GetName_Language() { return MultiLangModule.GetLangConfig(Name); }
    }
}
