using System.Text;
using System.Collections.Generic;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Loads LoadingMsg.xml: tips shown on the loading screen, grouped by the loading picture
    /// (Pic) they go with; a tip without Pic goes with any picture.
    /// </summary>
    public class LoadingMsgVOLogic
    {
        private static Dictionary<string, List<string>> MsgDict = new Dictionary<string, List<string>>();

        public static void Init()
        {
            MsgDict.Clear();
            StringBuilder strBuilder = new StringBuilder(Application.streamingAssetsPath).Append("/GameRes_HK/Config/LoadingMsg.xml");
            XElement xmlMsg = XElement.Parse(AssetManager.LoadTextFromFile(strBuilder.ToString()));
            List<XElement> list = xmlMsg.ElementsList("LoadingMsg");
            for (int i = 0; i < list.Count; i++)
            {
                string pic = list[i].GetAttributeStr("Pic");
                List<string> msgList;
                if (!MsgDict.TryGetValue(pic, out msgList))
                {
                    msgList = new List<string>();
                    MsgDict.Add(pic, msgList);
                }
                msgList.Add(list[i].GetAttributeStr("Msg"));
            }
        }

        /// <summary>
        /// A random tip of the picture, else of the tips for any picture; empty when there is none.
        /// </summary>
        public static string GetRandomMessage(string pic)
        {
            List<string> msgList;
            if (!MsgDict.TryGetValue(pic ?? "", out msgList) && !MsgDict.TryGetValue("", out msgList))
            {
                return string.Empty;
            }
            return MultiLangModule.GetLangConfig(msgList[Random.Range(0, msgList.Count)]);
        }
    }
}
