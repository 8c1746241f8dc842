/*
 * Holds one skill row with a localisation key for its name and an icon name, both read from XML.
 */
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EquipSkillRegister :TableVO
    {

        public string _Skillname;
       
        public string Skillicon;

   
        public string Skillname
        {
            get { return MultiLangModule.GetLangConfig(_Skillname); }
        }


        public override void CopyFrom(XElement xml)
        {
            // The key attribute here is spelled "Id".
            ID = xml.GetAttributeInt("Id", -1);
            _Skillname = xml.GetAttributeStr("Skillname");
            Skillicon = xml.GetAttributeStr("Skillicon");
        }
    }
}
