/*
 * Reads a formation tab row: a name key, a formation level, a comma list of formation IDs and two
 * display strings. GetName_Language translates the name key on each call.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetFormationTabVO : TableVO
    {
        public string Name;
        public int FairyArrayLv;

        public int[] FairyArrayID;

        public string ArrayTimePic;

        public string ArrayTimeEffect;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Name = xml.GetAttributeStr("Name");
            FairyArrayLv = xml.GetAttributeInt("FairyArrayLv", -1);
            FairyArrayID = xml.GetAttributeIntArray("FairyArrayID", ',');
            ArrayTimePic = xml.GetAttributeStr("ArrayTimePic");
            ArrayTimeEffect = xml.GetAttributeStr("ArrayTimeEffect");
        }

        public string GetName_Language() { return MultiLangModule.GetLangConfig(Name); }

    }
}
