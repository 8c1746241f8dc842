/*
 * Loads one objective row from XML: IDs and names come through the Parse helpers, plus four Type
 * strings and four Target strings split on commas into arrays. GetLastTime reads the third part of
 * such an array. The Type*_Language properties translate the Type strings on every access rather
 * than caching them.
 */
namespace AldaRix.GameLogic
{
    using Mellalia.Xml;

    public class FuBenMubiaoVO : TableVO
    {
        public int FuBenID;
        public int MuBiaoID;
        public string Name;
        public string MuBiaoPoint;
        public string MuBiaoCanShu;
        public string Type1;
        public string[] Target1;
        public string Type2;
        public string[] Target2;
        public string Type3;
        public string[] Target3;
        public string Type4;
        public string[] Target4;

        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            xml.ParseInt("FuBenID", ref FuBenID);
            xml.ParseStr("Name", ref Name);
            xml.ParseInt("MuBiaoID", ref MuBiaoID);

            xml.ParseStr("MuBiaoCanShu", ref MuBiaoCanShu);
            xml.ParseStr("MuBiaoPoint", ref MuBiaoPoint);

            xml.ParseStr("Type1", ref Type1);
            xml.ParseStr("Type2", ref Type2);
            xml.ParseStr("Type3", ref Type3);
            xml.ParseStr("Type4", ref Type4);
            // A value such as "a,b,c" becomes three items; a value with no comma becomes a
            // one-item array.
            Target1 = xml.GetAttributeStr("Target1").Split(',');
            Target2 = xml.GetAttributeStr("Target2").Split(',');
            Target3 = xml.GetAttributeStr("Target3").Split(',');
            Target4 = xml.GetAttributeStr("Target4").Split(',');
        }

        /// <summary>
        /// Returns the third element, converted with SafeConvertToInt32, when the array has at
        /// least three parts, and 0 otherwise. For example, {"1","2","30"} gives 30, while
        /// {"1","2"} gives 0.
        /// </summary>
        public static int GetLastTime(string[] s)
        {
            if (s.Length >= 3)
                return s[2].SafeConvertToInt32();
            return 0;
        }

        #region 配置语言

        public string Type1_Language { get => MultiLangModule.GetLangConfig(Type1); }
        public string Type2_Language { get => MultiLangModule.GetLangConfig(Type2); }
        public string Type3_Language { get => MultiLangModule.GetLangConfig(Type3); }
        public string Type4_Language { get => MultiLangModule.GetLangConfig(Type4); }
        #endregion
    }
}
