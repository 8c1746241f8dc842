/*
 * Holds one boss row: its map, language keys for names, award display strings with their parsed
 * goods arrays, and spawn and display settings. Static queries scan every entry of
 * ConfigVO<BossInfoConfigVO> and group rows by three tests: IsGold, IsGuideBoss, and whether
 * SettingMapVOLogic.IsKuaFuMap accepts the row's mapid. World bosses fail all three tests, while
 * ZhanQu bosses are non-gold, non-guide rows on maps IsKuaFuMap accepts. The team-view lists also
 * filter by the current role's Level and SchoolID, read from Global.Data.roleData. Lookups by ID
 * or map return the first match in enumeration order.
 */
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class BossInfoConfigVO : TableVO
    {
        public int mapid;
        public string m_BOSSName;
        public string BOSSName
        {
            get
            {
                // Name properties resolve their key on every read, so they follow the current
                // language without a cache.
                return MultiLangModule.GetLangConfig(m_BOSSName);
            }
        }
        public string BOSSIcon;
        public int UIBossID;
        public int BOSSLv;
        public int MinLv;
        public string m_MapName;
        public string MapName
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_MapName);
            }
        }
        public string GSAwardShow;
        public string CJAwardShow;
        public int Score;
        public int ReLifePX;
        public int ReLifePY;
        public string BirthAct;
        public int[] GSAwardGoods;
        public int[] CJAwardGoods;
        public string BOSSPoint;
        public bool IsGuideBoss;
        public bool IsGold;
        public Vector2 Transform;
        public int Stars;
        public int MinSchool;
        public int ShowLevel;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            mapid = xml.GetAttributeInt("mapid", -1);
            m_BOSSName = xml.GetAttributeStr("BOSSName");
            BOSSIcon = xml.GetAttributeStr("BOSSIcon");
            BOSSLv = xml.GetAttributeInt("BOSSLv", -1);
            UIBossID = xml.GetAttributeInt("UIBossID", -1);
            MinLv = xml.GetAttributeInt("MinLv", -1);
            m_MapName = xml.GetAttributeStr("MapName");
            GSAwardShow = xml.GetAttributeStr("GSAwardShow");
            CJAwardShow = xml.GetAttributeStr("CJAwardShow");
            Score = xml.GetAttributeInt("Score", -1);
            ReLifePX = xml.GetAttributeInt("ReLifePX", -1);
            ReLifePY = xml.GetAttributeInt("ReLifePY", -1);
            BirthAct = xml.GetAttributeStr("BirthAct");
            BOSSPoint = xml.GetAttributeStr("BOSSPoint");
            // The same attributes stored as strings in GSAwardShow and CJAwardShow are parsed
            // again here as '|'-separated int arrays, so both forms come from one source value.
            GSAwardGoods = xml.GetAttributeIntArray("GSAwardShow", '|');
            CJAwardGoods = xml.GetAttributeIntArray("CJAwardShow", '|');
            // True only for attribute values above zero; a missing attribute reads as false.
            IsGuideBoss = xml.GetAttributeInt("IsGuideBoss", -1) > 0;
            IsGold = xml.GetAttributeInt("IsGold", -1) > 0;
            // Transform is parsed from "x,y" text using ',' as the separator.
            Transform = XElement.String2Vector2(xml.GetAttributeStr("Transform"), ',');
            Stars = xml.GetAttributeInt("Stars", -1);
            MinSchool = xml.GetAttributeInt("MinSchool", -1);
            ShowLevel = xml.GetAttributeInt("ShowLevel", -1);
        }


        /// <summary>
        /// 玩家当前地图是否世界BOSS地图
        /// </summary>
        /// <param name="mapCode"></param>
        /// <returns></returns>
        public static bool CurrentIsInWorldBossMap(int mapCode = -1)
        {
            // The default of -1 means "use the role's current map code".
            if (mapCode == -1)
            {
                mapCode = Global.Data.roleData.MapCode;
            }
            var dic = ConfigVO<BossInfoConfigVO>.Instance.GetData();

            // True when at least one row uses the map. A map shared by several rows still counts,
            // and GetIsInBossMapVO logs it.
            if (GetIsInBossMapVO(mapCode).Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 玩家是否在区服世界boss地图
        /// </summary>
        public static bool IsInZhanQuBossMap(int bossid)
        {
            // True when a row with this ID sits on a map that IsKuaFuMap accepts. Guide and gold
            // flags are not checked here.
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (one.Value.ID == bossid)
                {
                    if (SettingMapVOLogic.IsKuaFuMap(one.Value.mapid))
                    {
                        return true;
                    }

                }
            }
            return false;
        }
        /// <summary>
        /// 玩家是否在世界boss地图
        /// </summary>
        public static bool IsInWorldBossMap(int bossid)
        {
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                // Uses the same tests as GetWorldBossVO: not guide, not gold, and, checked next,
                // not on a map that IsKuaFuMap accepts.
                if (one.Value.ID == bossid && !one.Value.IsGuideBoss && !one.Value.IsGold)
                {
                    if (!SettingMapVOLogic.IsKuaFuMap(one.Value.mapid))
                    {
                        return true;
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// 判断是否是黄金boss地图
        /// </summary>
        /// <param name="bossid"></param>
        /// <returns></returns>
        public static bool IsGlodenBoss(int bossid)
        {
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                // Only IsGold is tested; the map type is not considered.
                if (one.Value.ID == bossid && one.Value.IsGold)
                {
                    return true;
                }
            }
            return false;
        }

        public static BossInfoConfigVO GetFirstVo()
        {
            // The GuideBossId setting is a boss ID, so it is matched against the rows' ID.
            var bossid = UnifiedConfig.SpecialPara.GetIntData("GuideBossId");
            // Returns null when no row has the configured ID.
            return GetBossInfoByBossId(bossid);
        }

        /// <summary>
        /// 获取Team显示界面要显示的 地图名-Boss名字
        /// </summary>
        /// <param name="bossid"></param>
        /// <returns></returns>
        public static string GetShowTeamName(int bossid)
        {
            var temp = GetBossInfoByBossId(bossid);
            if (temp != null)
            {
                // Joins the localized map and boss names with a dash, so map "Forest" and boss
                // "Ogre" give "Forest-Ogre". An unknown ID gives an empty string.
                return string.Format("{0}-{1}", temp.MapName, temp.BOSSName);
            }
            return string.Empty;
        }

        /// <summary>
        /// 世界boss队伍界面只显示 非黄金 非向导  非区服排行boss / 等级大于最低等级 / 
        /// </summary>
        /// <returns></returns>
        public static List<BossInfoConfigVO> GetWorldBossTeamNeedShowVo()
        {
            List<BossInfoConfigVO> worldBoss = new List<BossInfoConfigVO>();
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (!SettingMapVOLogic.IsKuaFuMap(one.Value.mapid) && one.Value.IsGuideBoss == false && one.Value.IsGold == false)
                {
                    var temp = one.Value;
                    // Both limits are inclusive. SchoolID / 100 is integer division, so SchoolID
                    // 205 compares as 2 against MinSchool.
                    if (temp.MinLv <= Global.Data.roleData.Level && temp.MinSchool <= Global.Data.roleData.SchoolID / 100)
                    {
                        worldBoss.Add(temp);
                    }
                }
            }
            return worldBoss;
        }
        /// <summary>
        /// 黄金boss队伍界面只显示 黄金boss
        /// </summary>
        /// <returns></returns>
        public static List<BossInfoConfigVO> GetGoldBossTeamNeedShowVo()
        {
            List<BossInfoConfigVO> worldBoss = new List<BossInfoConfigVO>();
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                // Gold rows skip the map-type and guide tests and are filtered only by the role's
                // level and SchoolID / 100.
                if (one.Value.IsGold == true && one.Value.MinLv <= Global.Data.roleData.Level && one.Value.MinSchool <= Global.Data.roleData.SchoolID / 100)
                {
                    worldBoss.Add(one.Value);
                }
            }
            return worldBoss;
        }

        public static BossInfoConfigVO GetBossInfoByBossId(int bossId)
        {
            // Linear scan comparing the row's ID field and returning the first match, or null.
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (one.Value.ID == bossId)
                {
                    return one.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// GetGoldenBossVO, GetZhanQuBossVO and GetWorldBossVO apply the same grouping tests as the
        /// team lists, but without the role's level or school filter.
        /// </summary>
        public static List<BossInfoConfigVO> GetGoldenBossVO()
        {
            List<BossInfoConfigVO> bosslist = new List<BossInfoConfigVO>();
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (one.Value.IsGold)
                {
                    bosslist.Add(one.Value);
                }
            }
            return bosslist;
        }
        /// <summary>
        /// Copies every row into a new list, so callers can change the list without touching the
        /// table.
        /// </summary>
        public static List<BossInfoConfigVO> GetAllBossVO()
        {
            List<BossInfoConfigVO> bosslist = new List<BossInfoConfigVO>();
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                bosslist.Add(one.Value);
            }
            return bosslist;
        }

        public static List<BossInfoConfigVO> GetZhanQuBossVO()
        {
            List<BossInfoConfigVO> bosslist = new List<BossInfoConfigVO>();
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (SettingMapVOLogic.IsKuaFuMap(one.Value.mapid) && one.Value.IsGuideBoss == false && one.Value.IsGold == false)
                {
                    bosslist.Add(one.Value);
                }
            }
            return bosslist;
        }

        public static List<BossInfoConfigVO> GetWorldBossVO()
        {
            List<BossInfoConfigVO> bosslist = new List<BossInfoConfigVO>();
            foreach (var one in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (!SettingMapVOLogic.IsKuaFuMap(one.Value.mapid) && one.Value.IsGuideBoss == false && one.Value.IsGold == false)
                {
                    bosslist.Add(one.Value);
                }
            }
            return bosslist;
        }

        public static BossInfoConfigVO GetCurMapBossVO(int mapcode)
        {
            // Returns only the first row on the map. GetIsInBossMapVO returns all of them.
            foreach (var item in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (item.Value.mapid == mapcode)
                {
                    return item.Value;
                }
            }
            return null;
        }

        public static List<BossInfoConfigVO> GetIsInBossMapVO(int mapcode)
        {
            List<BossInfoConfigVO> boss = new List<BossInfoConfigVO>();
            foreach (var item in ConfigVO<BossInfoConfigVO>.Instance.GetData())
            {
                if (item.Value.mapid == mapcode)
                {
                    boss.Add(item.Value);
                }
            }
            // More than one row for the same map is logged through WorldBossDebug, but all
            // matching rows are still returned.
            if (boss.Count > 1)
            {
                WorldBossDebug.Instance.LogBossDebug("地图表配置了相同地图，检查。");
            }
            return boss;
        }
    }

}
