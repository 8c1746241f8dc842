using System.Collections.Generic;
using System.Text;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Shared state of the config tables: the dirty flag that makes each ConfigVO reload its file
    /// once (DirtyTagList holds the tags already reloaded), the split-table info, and plain XML
    /// files read as node trees, cached by path.
    /// </summary>
    public class XmlDataManager
    {
        public static bool isDirty = false;
        public static List<string> DirtyTagList = new List<string>();
        public static ConfigSplitInfo ConfigSpInfo = null;
        public static bool SpInitDone = false;

        private static Dictionary<string, XmlNodeData> xmlDataDict = new Dictionary<string, XmlNodeData>();

        public static void SetDataDirty()
        {
            isDirty = true;
            DirtyTagList.Clear();
            xmlDataDict.Clear();
        }

        /// <summary>
        /// path is under streamingAssetsPath + "/GameRes_HK/", e.g. "Config/SettingsConfig.xml".
        /// Null when the file is missing or empty.
        /// </summary>
        public static XmlNodeData GetXmlData(string path)
        {
            XmlNodeData data;
            if (xmlDataDict.TryGetValue(path, out data))
            {
                return data;
            }
            string xmlText = AssetManager.LoadTextFromFile(new StringBuilder(Application.streamingAssetsPath)
                .Append("/GameRes_HK/").Append(path).ToString());
            if (string.IsNullOrEmpty(xmlText))
            {
                return null;
            }
            XElement root = XmlParser.Parse(xmlText);
            if (root == null)
            {
                return null;
            }
            data = new XmlNodeData(root);
            xmlDataDict[path] = data;
            return data;
        }
    }
}
