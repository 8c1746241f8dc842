/*
 * Reads score rows from XML and, as each row is parsed, files its score into a static
 * map-to-monster-to-score dictionary shared by all instances. GetUnderCityMonster answers lookups
 * from that dictionary, using the player's current map code to choose the inner table.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class DXCPointConfigVO : TableVO
    {
        //地图ID
        public int MapID;
        //怪物ID
        public int MonsterID;
        //获得分数
        public int Score;

        public override void CopyFrom(XElement xml)
        {
            // ID is not read for this table; rows are found through the static dictionary instead.
            MapID = xml.GetAttributeInt("MapID", -1);
            MonsterID = xml.GetAttributeInt("MonsterID", -1);
            Score = xml.GetAttributeInt("Score", -1);

            // The dictionary is created lazily by the first parsed row.
            if (DXCPointConfigVODict == null)
            {
                DXCPointConfigVODict = new Dictionary<int, Dictionary<int, int>>();
            }

            Dictionary<int, int> mapScoreList = null;

            // A repeated map and monster pair overwrites the earlier score, while the first
            // monster seen for a map creates that map's inner dictionary.
            if (DXCPointConfigVODict.TryGetValue(MapID, out mapScoreList) == true)
            {
                mapScoreList[MonsterID] = Score;
            }
            else
            {
                //直接建新列表
                mapScoreList = new Dictionary<int, int>();
                mapScoreList.Add(MonsterID, Score);
                DXCPointConfigVODict.Add(MapID, mapScoreList);
            }
        }

        /// <summary>
        /// Map ID to (monster ID to score); it stays null until a row has been parsed.
        /// </summary>
        public static Dictionary<int, Dictionary<int, int>> DXCPointConfigVODict = null;

        //根据怪物ID 获得 对应分数
        public static int GetUnderCityMonster(int monsterId)
        {
            // If no row has been parsed yet, the table's Init is run first so that the lookup
            // below reads a loaded table.
            if (DXCPointConfigVODict == null)
            {
                ConfigVO<DXCPointConfigVO>.Instance.Init();
            }

            // Both levels are checked before indexing. For example, with map 5 holding monster
            // 1001 at score 20, a player on map 5 gets 20 for 1001 and 0 for any unlisted monster,
            // as does a player on an unlisted map.
            if (!DXCPointConfigVODict.ContainsKey(Global.Data.roleData.MapCode) || !DXCPointConfigVODict[Global.Data.roleData.MapCode].ContainsKey(monsterId))
            {
                return 0;
            }
            else
            {
                return DXCPointConfigVODict[Global.Data.roleData.MapCode][monsterId];
            }
        }        
    }

}
