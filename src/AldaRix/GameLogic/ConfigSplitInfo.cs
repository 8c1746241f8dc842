/*
 * Loads a table of ID ranges for each XML tag from a file under the streaming assets folder, then
 * tells which range, and so which split entry, a given ID falls into. Init fills
 * ConfigSplitInfoDic once through TableUtil and raises XmlDataManager.SpInitDone. The lookup
 * methods only read the dictionary, so they return null for every tag until Init has run.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using System.Text;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class SplitInfo
    {
        public int MinID;
        public int MaxID;
        public string SplitName;
    }

    public class ConfigSplitInfo
    {
        public readonly static int SPLIT_LINE_NUM = 500;
        public readonly static string SPLIT_INFO_NAME = "Config/ConfigSplitInfo.xml";
        public static string prefixPath = ZalbeRia.Application.streamingAssetsPath;

        /// <summary>
        /// 存储ConfigSplitInfo所有的XML标签以及配置
        /// </summary>
        public Dictionary<string, List<SplitInfo>> ConfigSplitInfoDic = new Dictionary<string, List<SplitInfo>>();

        public void Init(bool loadFromFile = false)
        {
            // The early return makes Init parse at most once per instance. If parsing leaves the
            // dictionary empty, the next call parses again.
            if (ConfigSplitInfoDic.Count > 0)
                return;
            StringBuilder sbPath = new StringBuilder(prefixPath).Append("/GameRes_HK/").Append(SPLIT_INFO_NAME);
            TableUtil.ParseConfigSplitInfo(sbPath.ToString(), ConfigSplitInfoDic, loadFromFile);

            XmlDataManager.SpInitDone = true;
        }

        public SplitInfo GetSplitInfoByXmlTag(string xmlTag, int id)
        {
            List<SplitInfo> sInfoList = new List<SplitInfo>();
            if (ConfigSplitInfoDic.TryGetValue(xmlTag, out sInfoList))
            {
                if (sInfoList == null)
                    return null;
                for (int i = 0; i < sInfoList.Count; i++)
                {
                    if (sInfoList[i] == null)
                        continue;
                    // Both bounds are inclusive and the first matching entry wins. With ranges
                    // 1–500 and 500–1000, id 500 returns the first entry.
                    if (id >= sInfoList[i].MinID && id <= sInfoList[i].MaxID)
                        return sInfoList[i];
                }
            }
            return null;
        }

        public bool ContainsSplitInfo(string tagName)
        {
            return ConfigSplitInfoDic.ContainsKey(tagName);
        }

        public List<SplitInfo> GetSplitAllInfoByXmlTag(string xmlTag)
        {
            if (ConfigSplitInfoDic.ContainsKey(xmlTag))
            {
                return ConfigSplitInfoDic[xmlTag];
            }

            return null;
        }
    }
}
