using AldaRix.GameFramework;
using System.Collections.Generic;
namespace AldaRix.GameLogic
{
    public class ConfigMap
    {
        /// <summary>
        /// Map code to teleport entries, keyed by each entry's Key.
        /// </summary>
        private static Dictionary<int, Dictionary<int, TeleportVO>> AllMapTeleports = new Dictionary<int, Dictionary<int, TeleportVO>>();

        private static Dictionary<int, Dictionary<int, MapNPCVO>> AllMapNpcs = new Dictionary<int, Dictionary<int, MapNPCVO>>();

        /// <summary>
        /// Map code to monster ID to every spawn entry for that monster on the map, in file order.
        /// </summary>
        private static Dictionary<int, Dictionary<int, MapMonsterVO[]>> AllMapMonsters = new Dictionary<int, Dictionary<int, MapMonsterVO[]>>();

        private static Dictionary<int, MapConfigVO> AllMapConfigs = new Dictionary<int, MapConfigVO>();
        /// <summary>
        /// Objects handed out before the clear stay with their callers; only later lookups reload
        /// from disk.
        /// </summary>
        public static void InitAllMapData()
        {
            AllMapTeleports.Clear();
            AllMapNpcs.Clear();
            AllMapMonsters.Clear();
            AllMapConfigs.Clear();
        }

        /// <summary>
        /// 获得地图传送点
        /// </summary>
        public static Dictionary<int, TeleportVO> GetMapTeleportConfigs(int mapCode)
        {
            Dictionary<int, TeleportVO> ret;
            if (AllMapTeleports.TryGetValue(mapCode, out ret))
                return ret;
            // The new dictionary is cached before the file is read, so each map's teleport file is
            // read at most once until InitAllMapData runs, even if parsing fails partway.
            ret = new Dictionary<int, TeleportVO>();
            AllMapTeleports.Add(mapCode, ret);
            var path = new System.Text.StringBuilder(ZalbeRia.Application.streamingAssetsPath)
                .Append("/GameRes_HK/MapConfigs/").Append(mapCode).Append("/teleports.xml");
            var xmlStr = ZalbeRia.AssetManager.LoadTextFromFile(path.ToString());
            if (string.IsNullOrEmpty(xmlStr))
            {
                ZalbeRia.Debug.LogError("策划同学请看这里!!!!!!地图传送点内容是空的。文件路径:" + path.ToString());
            }
            var xml = Mellalia.Xml.XmlParser.Parse(xmlStr);
            var xeles = XmlManager.GetXElementList(xml, "Teleport");
            if (xeles == null)
                return ret;
            for (int i = 0; i < xeles.Count; i++)
            {
                var node = xeles[i];
                var vo = new TeleportVO();
                vo.CopyFrom(node);
                // Dictionary.Add throws if two Teleport elements share the same Key.
                ret.Add(vo.Key, vo);
            }
            return ret;
        }
        /// <summary>
        /// 获得地图NPC配置
        /// </summary>
        public static Dictionary<int, MapNPCVO> GetMapNPCConfigs(int mapCode)
        {
            Dictionary<int, MapNPCVO> ret;
            if (AllMapNpcs.TryGetValue(mapCode, out ret))
                return ret;
            ret = new Dictionary<int, MapNPCVO>();
            AllMapNpcs.Add(mapCode, ret);
            var path = new System.Text.StringBuilder(ZalbeRia.Application.streamingAssetsPath)
                .Append("/GameRes_HK/MapConfigs/").Append(mapCode).Append("/npcs.xml");
            var xmlStr = ZalbeRia.AssetManager.LoadTextFromFile(path.ToString());
            // The first call for a map with an empty file returns null, but the empty dictionary
            // stays cached from the step above.
            if (string.IsNullOrEmpty(xmlStr))
                return null;
            var xml = Mellalia.Xml.XmlParser.Parse(xmlStr);
            var xeles = XmlManager.GetXElementList(xml, "NPC");
            if (xeles == null)
                return null;
            for (int i = 0; i < xeles.Count; i++)
            {
                var node = xeles[i];
                var vo = new MapNPCVO();
                vo.CopyFrom(node);

                // Duplicate NPCID values in one file make Add throw.
                ret.Add(vo.NPCID, vo);
            }
            return ret;
        }
        /// <summary>
        /// 获得地图Monster配置
        /// </summary>
        public static Dictionary<int, MapMonsterVO[]> GetMapMonsterConfigs(int mapCode)
        {
            Dictionary<int, MapMonsterVO[]> ret;
            if (AllMapMonsters.TryGetValue(mapCode, out ret))
                return ret;
            ret = new Dictionary<int, MapMonsterVO[]>();
            AllMapMonsters.Add(mapCode, ret);
            var path = new System.Text.StringBuilder(ZalbeRia.Application.streamingAssetsPath)
                .Append("/GameRes_HK/MapConfigs/").Append(mapCode).Append("/Monsters.xml");
            var xmlStr = ZalbeRia.AssetManager.LoadTextFromFile(path.ToString());
            if (string.IsNullOrEmpty(xmlStr))
                return null;
            var xml = Mellalia.Xml.XmlParser.Parse(xmlStr);
            var xeles = XmlManager.GetXElementList(xml, "Monster");
            if (xeles == null)
                return null;
            // Groups spawn entries by MonsterID first, because one monster can appear at several
            // spawn spots on the same map.
            var dict = new Dictionary<int, List<MapMonsterVO>>();
            for (int i = 0; i < xeles.Count; i++)
            {
                var node = xeles[i];
                var vo = new MapMonsterVO();
                vo.CopyFrom(node);
                List<MapMonsterVO> list;
                if (!dict.TryGetValue(vo.MonsterID, out list))
                {
                    list = new List<MapMonsterVO>();
                    dict.Add(vo.MonsterID, list);
                }
                list.Add(vo);
            }
            // Converts each group to an array, keeping XML order, so index 0 is the first spawn
            // entry listed for that monster.
            var enumerator = dict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var value = enumerator.Current.Value;
                ret.Add(key, value.ToArray());
            }
            return ret;
        }
        /// <summary>
        /// 获得地图配置
        /// </summary>
        public static MapConfigVO GetMapConfig(int mapCode)
        {
            MapConfigVO ret;
            if (AllMapConfigs.TryGetValue(mapCode, out ret))
                return ret;
            ret = new MapConfigVO();
            AllMapConfigs.Add(mapCode, ret);
            var path = new System.Text.StringBuilder(ZalbeRia.Application.streamingAssetsPath)
                .Append("/GameRes_HK/MapConfigs/").Append(mapCode).Append("/MapConfig.xml");
            var xmlStr = ZalbeRia.AssetManager.LoadTextFromFile(path.ToString());
            if (string.IsNullOrEmpty(xmlStr))
                return null;
            var xml = Mellalia.Xml.XmlParser.Parse(xmlStr);
            // Only the single "config" element is read; its fields fill the cached MapConfigVO in
            // place.
            var node = XmlManager.GetXElement(xml, "config");
            if (node == null)
                return null;
            ret.CopyFrom(node);
            return ret;
        }
        /// <summary>
        /// 获得地图NPC
        /// </summary>
        public static MapNPCVO GetMapNPC(int mapCode, int npcID)
        {
            MapNPCVO ret = null;
            var dict = GetMapNPCConfigs(mapCode);
            if (dict != null)
            {
                if (!dict.TryGetValue(npcID, out ret))
                {
                    // An ID missing from the map file is logged, and null is returned.
                    ZalbeRia.Debug.LogError($"目标NPC ID={npcID} 不在 " + $"/GameRes_HK/MapConfigs/{mapCode}/npcs.xml 里，请检查配置");
                }
            }
            return ret;
        }
        /// <summary>
        /// 获得地图里的NPC所在点
        /// </summary>
        public static Grid.Point GetNPCPointByID(int mapCode, int npcID)
        {
            var mapNpc = GetMapNPC(mapCode, npcID);
            var npc = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcID);
            // A point is returned only when the NPC is placed on this map and also has global NPC
            // info; otherwise (-1, -1) means not found.
            if (mapNpc == null || npc == null)
                return new Grid.Point(-1, -1);
            return new Grid.Point(mapNpc.CoordX, mapNpc.CoordY);
        }

        public static Grid.Point GetTargetOnlyMonsterPointByID(int mapCode, int monsterID)
        {
            var dict = GetMapMonsterConfigs(mapCode);
            if (dict == null)
                return new Grid.Point(-1, -1);
            MapMonsterVO[] list;
            // Each group holds at least one entry, so list[0] exists and is the first spawn entry
            // from the file.
            if (dict.TryGetValue(monsterID, out list))
                return new Grid.Point(list[0].CoordX, list[0].CoordY);

            return new Grid.Point(-1, -1);
        }
        /// <summary>
        /// 获得地图里的Monster所在点
        /// </summary>
        public static Grid.Point GetMonsterPointByID(int mapCode, int monsterID)
        {
            var dict = GetMapMonsterConfigs(mapCode);
            if (dict == null)
                return new Grid.Point(-1, -1);
            MapMonsterVO[] list;
            if (!dict.TryGetValue(monsterID, out list))
                return new Grid.Point(-1, -1);

            var time = ZalbeRia.Time.ticksSinceStartup;
            // The seed merges the low and high 32 bits of the tick count with a bitwise OR.
            var random = new System.Random((int)(time & 0xFFFFFFFF) | (int)(time >> 32));
            var points = new Grid.Point[list.Length];
            for (int i = 0; i < list.Length; i++)
            {
                // The coordinate offset is half the spawn radius, rounded down by the shift. For
                // example, Radius 10 gives rad 5, so CoordX 100 yields x in 95..104, because
                // Random.Next excludes its upper bound. With Radius 0 or 1, rad is 0 and Next(100,
                // 100) returns exactly 100.
                var rad = list[i].Radius >> 1;
                points[i] = new Grid.Point(random.Next(list[i].CoordX - rad, list[i].CoordX + rad),
                    random.Next(list[i].CoordY - rad, list[i].CoordY + rad));
            }
            // One random point is made for every spawn entry, and one of those points is then
            // chosen with equal chance.
            return points[random.Next(0, points.Length)];
        }
        /// <summary>
        /// 获得地图类型
        /// </summary>
        public static MapTypes GetMapType(int mapCode)
		{
			// Maps without a readable config are treated as Normal; otherwise the stored integer
			// is cast straight to MapTypes.
			var mapCfg = GetMapConfig(mapCode);
			if (mapCfg == null)
				return MapTypes.Normal;
			return (MapTypes)mapCfg.MapType;
		}
        /// <summary>
        /// 获得地图类型[玩法]、[拾取]
        /// </summary>
        public static string GetMapTypeStr(int mapCode)
        {
            // The label depends on the pair (PKMode, NotLostEquip). The pairs (1,0) and (3,0) give
            // the color-tagged PK text, (1,1) and (2,1) each use their own string ID, and every
            // other pair, or a missing config, gets the STR_101460 text.
            var mapCfg = GetMapConfig(mapCode);
            if (mapCfg == null)
                return Localization.Get(Global.GetLang("STR_101460"));
            var pkMode = mapCfg.PKMode;
            var notLostEquip = mapCfg.NotLostEquip;
            if (pkMode == 0 && notLostEquip == 0)
            {
                return Localization.Get(Global.GetLang("STR_101460"));
            }
            else if (pkMode == 1 && notLostEquip == 0)
            {
                return Localization.Get("[d02929]P K[-]");
            }
            else if (pkMode == 1 && notLostEquip == 1)
            {
                return Localization.Get(Global.GetLang("STR_101461"));
            }
            else if (pkMode == 2 && notLostEquip == 1)
            {
                return Localization.Get(Global.GetLang("STR_101462"));
            }
            else if (pkMode == 3 && notLostEquip == 0)
            {
                return Localization.Get("[d02929]P K[-]");
            }
            else
            {
                return Localization.Get(Global.GetLang("STR_101460"));
            }
        }
        /// <summary>
        /// 获得地图复活方式
        /// </summary>
        public static int GetMapRealiveMode(int mapCode)
		{
			// Returns 0 when the map config cannot be loaded.
			var mapCfg = GetMapConfig(mapCode);
			if (mapCfg == null)
				return 0;
			return mapCfg.RealiveMode;
		}
        /// <summary>
        /// The setting comes from the FlatBuffer SettingMapVO table, not from the map XML. The
        /// result stays 0 when the map has no entry or its VIP value is negative.
        /// </summary>
        public static void GetMapMinVIPLevel(int mapCode, out int vipLevel)
		{
			vipLevel = 0;
            var mapSetData = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
            if (mapSetData != null)
			{
				if (mapSetData.VIP >= 0)
				{
					vipLevel = mapSetData.VIP;
				}
			}
		}
        /// <summary>
        /// Passes straight through to XmlManager, with no caching in this class.
        /// </summary>
        public static Mellalia.Xml.XElement GetGameMapSettingsXml(int mapCode, string xmlName)
        {
            return XmlManager.GetGameMapSettingsXml(mapCode, xmlName);
        }
    }
}
