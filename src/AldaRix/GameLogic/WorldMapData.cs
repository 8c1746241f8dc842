/*
 * Holds the data behind the world map screen: pin records for regular maps, for maps with
 * ShowEntry 2 and for world bosses, plus the era title and server-level text shown with them. The
 * list-building methods rebuild these lists from the SettingMapVO and BossInfoConfigVO config
 * tables and from role state. Each Collect method also refreshes the shared title, serverLevel and
 * panel flags from the current era. Boss kill counts are filled in two steps:
 * CollectWorldBossItemDataList builds the list, and UpdateWorldBossItemDataList then overwrites
 * each count per map. The update therefore has to run after a collect.
 */
using System.Collections.Generic;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Base for anything placed on the map; WorldMapItemView.UpdateUI uses worldPosition as the
    /// widget's local position.
    /// </summary>
    public class WorldMapPinData
    {
        public Vector3 worldPosition;
    }
    /// <summary>
    /// One map entry; limitLevel holds the config Level as text and is parsed back to an int when
    /// the name is drawn.
    /// </summary>
    public class WorldMapItemData : WorldMapPinData
    {
        public bool isOpened;
        public string mapImagePathFilename = null;
        public string imgFrame = null;
        public bool mapImageIsGray;
        public string mapName;
        public string limitLevel;
        public string mNextOpenString;
        public string textColor;
        public int code;
        public bool isRecommend = false;
        public float delayTime = 0;
        public bool isKuaFuWorldMap = false;
        /// <summary>
        /// Set only for entries built by CollectKuaFuWorldMapItemData, from the map-id pair list;
        /// it stays 0 otherwise.
        /// </summary>
        public int legionId = 0;

        public int OccupationLevel = 0;
    }

    /// <summary>
    /// One boss entry; killNum first holds the value from GetCurKillBossNum and later the per-map
    /// count from UpdateWorldBossItemDataList.
    /// </summary>
    public class WorldBossItemData : WorldMapPinData
    {
        public BossInfoConfigVO bossInfoConfigVO = null;
        public int killNum;
        public bool locked = false;
        public long refreshTime;
    }

    public class WorldMapData 
	{
        public List<WorldMapItemData> worldMapItemDataList = new List<WorldMapItemData>();
        public List<WorldBossItemData> worldBossItemDataList = new List<WorldBossItemData>();
        /// <summary>
        /// 所有跨服地图的地图数据
        /// </summary>
        public List<WorldMapItemData> kuaFuWorldMapItemDataList = new List<WorldMapItemData>();
        /// <summary>
        /// Linear search by the boss config's mapid; returns the first match or null. It finds
        /// nothing until CollectWorldBossItemDataList has filled the list.
        /// </summary>
        public WorldBossItemData GetWorldBossItemData(int mapid)
        {
            for (int i = 0; i < worldBossItemDataList.Count; ++i)
            {
                if (worldBossItemDataList[i].bossInfoConfigVO.mapid == mapid)
                {
                    return worldBossItemDataList[i];
                }
            }
            return null;
        }
        public int startPinItemId = -1;

        public bool showTitleCanvasPanel;
        public string title;
        public string serverLevel;
        public bool isNeedShowEraTimePanel = false;

        /// <summary>
        /// Only entries with ShowEntry 1 are listed, and isLieMo also drops maps of type
        /// MAP_ARG_LIEMO.
        /// </summary>
        public void CollectWorldMapItemData(bool isLieMo = false)
        {
            // The list is cleared first, so repeated calls rebuild it instead of appending
            // duplicates.
            worldMapItemDataList.Clear();
            isNeedShowEraTimePanel = true;
            showTitleCanvasPanel = false;
            showTitleCanvasPanel = true;

            // Without a current era, the title is empty and the level text is the one for level 0.
            EraVO eraVO = EraHotfixGameInterface.GetCurrentRoleEraVo();
            if (eraVO != null)
            {
                this.title = eraVO.EraName;
                this.serverLevel = eraVO.GetShowLevel();
            }
            else
            {
                this.title = string.Empty;
                this.serverLevel = Global.GetShowLevel(0);
            }

            // Config rows are visited in the order GetDataList returns them, and that order
            // carries into the pin list.
            List<SettingMapVO> sortData = FlatBufferVO<SettingMapVO>.Instance.GetDataList(true);
            if (sortData != null)
            {
                for (int i = 0; i < sortData.Count; i++)
                {
                    if (sortData[i] == null)
                        continue;
                    if (sortData[i].ShowEntry != 1)
                        continue;
                    if (isLieMo && sortData[i].MapType == (int)eMapType.MAP_ARG_LIEMO)
                        continue;
                    // A map opens when the role's Zhuan is above the map's OccupationLevel, or
                    // equal to it with the role's Level at least the map Level modulo 100. For
                    // Level 215 and OccupationLevel 2, a Zhuan 2 role needs level 15, and Zhuan 3
                    // opens it at any level.
                    WorldMapItemData worldMapItemData = new WorldMapItemData();
                    //判断地图是否开启
                    if (Global.Data.roleData.Zhuan > sortData[i].OccupationLevel)
                    {
                        worldMapItemData.isOpened = true;
                    }
                    else if (Global.Data.roleData.Zhuan == sortData[i].OccupationLevel && Global.Data.roleData.Level >= sortData[i].Level % 100)
                    {
                        worldMapItemData.isOpened = true;
                    }


                    else
                        worldMapItemData.isOpened = false;
                    worldMapItemData.mapImagePathFilename = sortData[i].EntryPic;
                    worldMapItemData.mapName = sortData[i].GetName_Language();
                    worldMapItemData.limitLevel = sortData[i].Level + "";
                    worldMapItemData.code = sortData[i].ID;
                    worldMapItemData.OccupationLevel = sortData[i].OccupationLevel;


                    // Open maps get the hex colour FFFFFF for their name; closed ones get
                    // Super.RED_COLOR.
                    if (worldMapItemData.isOpened)
                        worldMapItemData.textColor = "FFFFFF";
                    else
                        worldMapItemData.textColor = Super.RED_COLOR;

                    // ButtonPos is a comma-separated list such as "120,340", giving the position
                    // (120, 340). With fewer than two numbers, worldPosition keeps its default.
                    float[] posArray = TMTools.ParseStringToFloatArray(sortData[i].ButtonPos, ',');
                    if (posArray != null && posArray.Length >= 2)
                        worldMapItemData.worldPosition = new Vector3(posArray[0], posArray[1]);
                    worldMapItemDataList.Add(worldMapItemData);
                }
            }
        }

        /// <summary>
        /// 收集所有的跨服地图数据
        /// </summary>
        public void CollectKuaFuWorldMapItemData()
        {
            // Uses its own list, so the regular map list is left untouched.
            kuaFuWorldMapItemDataList.Clear();
            isNeedShowEraTimePanel = true;
            showTitleCanvasPanel = false;
            showTitleCanvasPanel = true;
            
            EraVO eraVO = EraHotfixGameInterface.GetCurrentRoleEraVo();
            if (eraVO != null)
            {
                this.title = eraVO.EraName;
                this.serverLevel = eraVO.GetShowLevel();
            }
            else
            {
                this.title = string.Empty;
                this.serverLevel = Global.GetShowLevel(0);
            }
            // Each pair is (map id, legion id). A configured map appears only if its ID matches
            // some Key, and the first match supplies legionId.
            List<KeyValuePair<int, int>> allOpenMapIdList = KuaFuHotfixGameInterface.GetAllKuaFuMapIds();
            List<SettingMapVO> mapVOList = FlatBufferVO<SettingMapVO>.Instance.GetDataList(true);
            if (mapVOList != null && mapVOList.Count > 0)
            {
                for (int i = 0; i < mapVOList.Count; i++)
                {
                    if (mapVOList[i] == null)
                        continue;
                    // Only rows with ShowEntry 2 are candidates here, the counterpart of ShowEntry
                    // 1 for regular maps.
                    if (mapVOList[i].ShowEntry != 2)
                        continue;
                    //确认哪些跨服地图是开启的
                    bool isOpen = false;
                    int legionId = 0;
                    int mapId = mapVOList[i].ID;
                    for (int j = 0; j < allOpenMapIdList.Count; j++)
                    {
                        if (allOpenMapIdList[j].Key == mapId)
                        {
                            isOpen = true;
                            legionId = allOpenMapIdList[j].Value;
                            break;
                        }
                    }
                    if (!isOpen)
                        continue;
                    WorldMapItemData worldMapItemData = new WorldMapItemData();
                    worldMapItemData.isOpened = true;
                    worldMapItemData.mapImagePathFilename = mapVOList[i].EntryPic;
                    worldMapItemData.mapName = mapVOList[i].GetName_Language();
                    worldMapItemData.limitLevel = mapVOList[i].Level + "";
                    worldMapItemData.OccupationLevel = mapVOList[i].OccupationLevel;
                    worldMapItemData.code = mapVOList[i].ID;
                    worldMapItemData.isKuaFuWorldMap = true;
                    worldMapItemData.legionId = legionId;
                    // isOpened was set true just above, so this picks FFFFFF.
                    if (worldMapItemData.isOpened)
                        worldMapItemData.textColor = "FFFFFF";
                    else
                        worldMapItemData.textColor = Super.RED_COLOR;

                    float[] posArray = TMTools.ParseStringToFloatArray(mapVOList[i].ButtonPos, ',');
                    if (posArray != null && posArray.Length >= 2)
                        worldMapItemData.worldPosition = new Vector3(posArray[0], posArray[1]);
                    kuaFuWorldMapItemDataList.Add(worldMapItemData);
                }
            }
        }

        /// <summary>
        /// Refreshes only the era title, the level text and the panel flags; the boss list itself
        /// is built by CollectWorldBossItemDataList.
        /// </summary>
        public void CollectWorldBossItemData()
        {
            
            isNeedShowEraTimePanel = true;
            showTitleCanvasPanel = false;
            showTitleCanvasPanel = true;

            EraVO eraVO = EraHotfixGameInterface.GetCurrentRoleEraVo();
            if (eraVO != null)
            {
                this.title = eraVO.EraName;
                this.serverLevel = eraVO.GetShowLevel();
            }
            else
            {
                this.title = string.Empty;
                this.serverLevel = Global.GetShowLevel(0);
            }
        }

        public List<WorldBossItemData> CollectWorldBossItemDataList()
        {
            // One item per BossInfoConfigVO entry; each one starts with the same killNum from
            // GetCurKillBossNum.
            worldBossItemDataList.Clear();
            Dictionary<int, BossInfoConfigVO> worldBossData = ConfigVO<BossInfoConfigVO>.Instance.GetData();
            foreach (var item in worldBossData)
            {
                WorldBossItemData worldBossItemData = new WorldBossItemData();
                worldBossItemData.bossInfoConfigVO = item.Value;
                worldBossItemData.killNum = WorldBossHotfixGameInterface.GetCurKillBossNum();
                if (!worldBossItemDataList.Contains(worldBossItemData))
                {
                    worldBossItemDataList.Add(worldBossItemData);
                }
            }
            return worldBossItemDataList;
        }

        public void UpdateWorldBossItemDataList()
        {
            for (int i = 0; i < worldBossItemDataList.Count; ++i)
            {
                if (worldBossItemDataList[i] != null)
                {
                    int killNum = 0;
                    // Maps whose id is absent from the died-boss dictionary get 0, because
                    // TryGetValue sets killNum to the default on a miss. Entries are looked up by
                    // bossInfoConfigVO.mapid, so every non-null item needs its config set.
                    WorldBossHotfixGameInterface.GetCurrentDieBossList().TryGetValue(worldBossItemDataList[i].bossInfoConfigVO.mapid, out killNum);
                    worldBossItemDataList[i].killNum = killNum;
                }
            }
        }
    }
}
