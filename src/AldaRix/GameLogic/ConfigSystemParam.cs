using System.Collections.Generic;
using System.Text;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// System parameters: Config/SystemParams.xml holds one element a parameter, with its Name and
    /// its Value as text; lists are separated by ',' or '|'. Read once, looked up by name.
    /// </summary>
    public class ConfigSystemParam
    {
        private static Dictionary<string, string> mParams = null;

        private static Dictionary<string, string> Params
        {
            get
            {
                if (mParams == null)
                {
                    mParams = new Dictionary<string, string>();
                    string xmlText = AssetManager.LoadTextFromFile(new StringBuilder(Application.streamingAssetsPath)
                        .Append("/GameRes_HK/Config/SystemParams.xml").ToString());
                    XElement root = string.IsNullOrEmpty(xmlText) ? null : XmlParser.Parse(xmlText);
                    if (root != null && root.Children != null)
                    {
                        foreach (XmlNode node in root.Children)
                        {
                            XElement xml = node as XElement;
                            if (xml != null)
                            {
                                mParams[xml.GetAttributeStr("Name")] = xml.GetAttributeStr("Value");
                            }
                        }
                    }
                }
                return mParams;
            }
        }

        /// <summary>
        /// The parameter's text, or "" when it is missing (logged unless canBeMissing).
        /// </summary>
        public static string GetSystemParamByName(string name, bool canBeMissing = false)
        {
            string value;
            if (Params.TryGetValue(name, out value) && value != null)
            {
                return value;
            }
            if (!canBeMissing)
            {
                Debug.LogError("SystemParam not found: " + name);
            }
            return "";
        }

        public static long GetSystemParamIntByName(string name)
        {
            long value;
            long.TryParse(GetSystemParamByName(name), out value);
            return value;
        }

        public static int GetSystemParamIntNumByName(string name)
        {
            int value;
            int.TryParse(GetSystemParamByName(name), out value);
            return value;
        }

        /// <summary>
        /// Null when the parameter is missing or empty.
        /// </summary>
        public static int[] GetSystemParamIntArrayByName(string name, char separator = ',')
        {
            string value = GetSystemParamByName(name, true);
            return string.IsNullOrEmpty(value) ? null : TMTools.ParseStringToIntArray(value, separator);
        }

        public static double[] GetSystemParamDoubleArrayByName(string name, char separator = ',')
        {
            string value = GetSystemParamByName(name, true);
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            string[] parts = value.Split(separator);
            double[] result = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                double.TryParse(parts[i], out result[i]);
            }
            return result;
        }

        /// <summary>
        /// True for the goods listed in JugeOccupationGoodsIDs: their occupation is checked even where
        /// the caller does not ask for it.
        /// </summary>
        public static bool JugeOccupationGoodsID(int goodsID)
        {
            int[] ids = GetSystemParamIntArrayByName("JugeOccupationGoodsIDs");
            return ids != null && System.Array.IndexOf(ids, goodsID) >= 0;
        }
    }
}
