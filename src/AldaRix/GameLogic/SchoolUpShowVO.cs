/*
 * Table row whose ShowSchool list comes from a comma-separated attribute, so "1,3,5" gives [1, 3,
 * 5]; GetVoById fetches a loaded row by ID from the ConfigVO singleton.
 */
using AldaRix.GameLogic;
using WELDAZO;
using Mellalia.Contract;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class SchoolUpShowVO:TableVO
    {
        public int[] ShowSchool;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.ShowSchool = xml.GetAttributeIntArray("ShowSchool", ',');
        }

        public static SchoolUpShowVO GetVoById(int id)
        {
            return ConfigVO<SchoolUpShowVO>.Instance.GetData(id);
        }
    }
}
