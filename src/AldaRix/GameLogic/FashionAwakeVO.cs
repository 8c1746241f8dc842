/*
 * Holds the awake data of a fashion, found by Fashion3DVO under the fashion's own ID. It keeps
 * ability strings for stars 0 to 5, a power bonus array indexed by star count, and per-sex awake
 * resources, all read from XML in CopyFrom.
 */
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ICSharpCode.SharpZipLib.GZip;

namespace AldaRix.GameLogic
{
    public class FashionAwakeVO : TableVO
    {
        public string Ability0;
        public string Ability1;
        public string Ability2;
        public string Ability3;
        public string Ability4;
        public string Ability5;
        /// <summary>
        /// Comma-separated "Zhanli" values; Fashion3DVO.GetZhanLI indexes this by the item's star
        /// count.
        /// </summary>
        public int[] ZhanLi;
        public string[] AwakeResource; // 觉醒资源性别1|性别2
        public int AwakeTime; // 觉醒特效时间
        /// <summary>
        /// Returns the entry for this sex, the first entry for an out-of-range sex, and an empty
        /// string when nothing is configured.
        /// </summary>
        public string GetAwakeResource(int sex)
        {
            if (AwakeResource == null || AwakeResource.Length == 0)
                return string.Empty;
            if (sex >= 0 && sex < AwakeResource.Length)
                return AwakeResource[sex];
            return AwakeResource[0];
        }

        /// <summary>
        /// Maps stars 0 to 5 onto the six ability columns; any other star falls back to Ability0.
        /// </summary>
        public string GetAbility(int star)
        {
            switch (star)
            {
                case 0:
                    return Ability0;
                case 1:
                    return Ability1;
                case 2:
                    return Ability2;
                case 3:
                    return Ability3;
                case 4:
                    return Ability4;
                case 5:
                    return Ability5;
                default:
                    return Ability0;
            }
        }
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Ability0 = xml.GetAttributeStr("Ability0");
            Ability1 = xml.GetAttributeStr("Ability1");
            Ability2 = xml.GetAttributeStr("Ability2");
            Ability3 = xml.GetAttributeStr("Ability3");
            Ability4 = xml.GetAttributeStr("Ability4");
            Ability5 = xml.GetAttributeStr("Ability5");
            ZhanLi = xml.GetAttributeIntArray("Zhanli", ',');
            AwakeResource = xml.GetAttributeStringArray("AwakeResource", '|');
            AwakeTime = xml.GetAttributeInt("AwakeTime", -1);

        }
    }
}
