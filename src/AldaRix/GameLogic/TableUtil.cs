using System.Collections.Generic;
using System.IO;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Reads config files into rows: every element named tag under the file's root becomes one
    /// record through its CopyFrom. Attribute strings have the form "id,value|id,value".
    /// </summary>
    public class TableUtil
    {
        public static List<T> ParseXMLToVOList<T>(string path, string tag) where T : TableVO, new()
        {
            List<T> list = new List<T>();
            XElement root = XmlParser.Parse(AssetManager.LoadTextFromFile(path));
            if (root == null)
            {
                return list;
            }
            List<XElement> nodes = root.ElementsList(tag);
            for (int i = 0; i < nodes.Count; i++)
            {
                T vo = new T();
                vo.CopyFrom(nodes[i]);
                list.Add(vo);
            }
            return list;
        }

        /// <summary>
        /// Rows keyed by ID; a later row with the same ID replaces the earlier one.
        /// </summary>
        public static Dictionary<int, T> ParseXMLToVODict<T>(string path, string tag) where T : TableVO, new()
        {
            List<T> list = ParseXMLToVOList<T>(path, tag);
            Dictionary<int, T> dict = new Dictionary<int, T>(list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                dict[list[i].ID] = list[i];
            }
            return dict;
        }

        /// <summary>
        /// Each "SplitInfo" element (XmlTag, SplitName, MinID, MaxID) adds one id range under its tag.
        /// loadFromFile reads the file straight from disk instead of through the asset manager.
        /// </summary>
        public static void ParseConfigSplitInfo(string path, Dictionary<string, List<SplitInfo>> dict, bool loadFromFile)
        {
            string xmlText = loadFromFile ? (File.Exists(path) ? File.ReadAllText(path) : null) : AssetManager.LoadTextFromFile(path);
            if (string.IsNullOrEmpty(xmlText))
            {
                return;
            }
            XElement root = XmlParser.Parse(xmlText);
            if (root == null)
            {
                return;
            }
            List<XElement> nodes = root.ElementsList("SplitInfo");
            for (int i = 0; i < nodes.Count; i++)
            {
                string xmlTag = nodes[i].GetAttributeStr("XmlTag");
                SplitInfo info = new SplitInfo();
                info.SplitName = nodes[i].GetAttributeStr("SplitName");
                info.MinID = nodes[i].GetAttributeInt("MinID", -1);
                info.MaxID = nodes[i].GetAttributeInt("MaxID", -1);
                List<SplitInfo> infoList;
                if (!dict.TryGetValue(xmlTag, out infoList))
                {
                    infoList = new List<SplitInfo>();
                    dict.Add(xmlTag, infoList);
                }
                infoList.Add(info);
            }
        }

        /// <summary>
        /// "id,value|id,value" to pairs.
        /// </summary>
        public static List<KeyValuePair<int, float>> ParseAttribute(string str)
        {
            return TMTools.ParseStringToPropertyPairList(str);
        }

        /// <summary>
        /// "id,count|id,count" to goods; parts that are not a pair are skipped.
        /// </summary>
        public static List<NeedGood> ParseNeedGoods(string str)
        {
            List<NeedGood> list = new List<NeedGood>();
            if (string.IsNullOrEmpty(str))
            {
                return list;
            }
            string[] items = str.Split('|');
            for (int i = 0; i < items.Length; i++)
            {
                string[] parts = items[i].Split(',');
                if (parts.Length == 2)
                {
                    list.Add(new NeedGood(parts[0].SafeConvertToInt32(), parts[1].SafeConvertToInt32()));
                }
            }
            return list;
        }

        /// <summary>
        /// The attribute's display name from the RoleTip table.
        /// </summary>
        public static string ParseAttributeName(int attributeId)
        {
            return RoleTipVO.GetNameByID(attributeId);
        }
    }
}
