/*
 * Loads the talk line records in TalkLines.xml from streaming assets into two static lookups. One
 * maps each record's ID attribute to its record. The other groups records by TalkID into arrays,
 * in file order. Init must run before either lookup returns data.
 */
using System.Text;
using System.Collections.Generic;
using ZalbeRia;
using Mellalia.Xml;

#pragma warning disable 1591,0436
namespace AldaRix.GameLogic
{
    public class TalkLinesVOLogic
    {
        private static Dictionary<int, TalkLineVO[]> TalkConversations = new Dictionary<int, TalkLineVO[]>();
        public static void Init()
        {
            TalkConversations.Clear();
            // The path is fixed under the streaming assets folder.
            StringBuilder strBuilder = new StringBuilder(Application.streamingAssetsPath).Append("/GameRes_HK/Config/TalkLines.xml");
            string fileContent = AssetManager.LoadTextFromFile(strBuilder.ToString());
            XElement xmlTalkLine = XElement.Parse(fileContent);
            Dictionary<int, List<TalkLineVO>> _LineDict = new Dictionary<int, List<TalkLineVO>>();
            List<XElement> list = xmlTalkLine.ElementsList("TalkLines");
            for (int i = 0; i < list.Count; i++)
            {
                TalkLineVO tlVo = new TalkLineVO();
                tlVo.CopyFrom(list[i]);
                // A missing ID attribute becomes -1; indexer assignment means duplicate IDs keep
                // the last record.
                AllTalkDict[list[i].GetAttributeInt("ID", -1)] = tlVo;

                List<TalkLineVO> lineList;
                bool success = _LineDict.TryGetValue(tlVo.TalkID, out lineList);
                if (!success)
                {
                    lineList = new List<TalkLineVO>();
                    _LineDict.Add(tlVo.TalkID, lineList);
                }
                lineList.Add(tlVo);
            }

            var enumrator = _LineDict.GetEnumerator();
            while (enumrator.MoveNext())
            {
                // Each TalkID's list is frozen into an array in file order.
                TalkConversations.Add(enumrator.Current.Key, enumrator.Current.Value.ToArray());
            }
            _LineDict.Clear();
        }
        private static Dictionary<int, TalkLineVO> AllTalkDict = new Dictionary<int, TalkLineVO>();

        public static TalkLineVO[] GetConversation(int talkID)
        {
            // An unknown talkID logs an error and returns null, so callers must handle null.
            TalkLineVO[] linesList = null;
            TalkConversations.TryGetValue(talkID, out linesList);
            if (linesList == null)
            {
                Debug.LogError("策划配置问题,客户端在TalkLines.xml表中未找到talkID:" + talkID + " 数据", false, false);
            }
            return linesList;
        }

        public static TalkLineVO GetConversationOneByID(int ID)
        {
            TalkLineVO oneVO = null;
            AllTalkDict.TryGetValue(ID, out oneVO);
            return oneVO;
        }
    }
}
