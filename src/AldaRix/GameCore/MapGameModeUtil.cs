/*
 * Answers per-map questions about the current scene by reading the map's SettingMapVO or FuBenVO
 * row. Each query falls back to the player's current map when the map code passed in is zero or
 * negative. Nothing is read unless Global.Data and its roleData exist; otherwise each query
 * returns its default. Only the map-mode lookup is cached, in a dictionary shared across calls.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using System.Collections.Generic;

namespace AldaRix.GameCore
{
	public static class MapGameModeUtil
	{

        /// <summary>
        /// Cache from map code to raw map type, filled lazily by GetMapSceneUIClass and never
        /// cleared here.
        /// </summary>
        public static Dictionary<int, int> MapSceneUIClassDict = new Dictionary<int, int>();
		/// <summary>
		/// A miss reads the config once and caches the result, even when no row exists (it caches
		/// 0), so later calls for that map skip the config lookup.
		/// </summary>
		public static MapGameMode GetMapSceneUIClass(int mapCode = -1)
		{
			int gameMode = 0;
			if (Global.Data != null 
				&& Global.Data.roleData != null) 
			{
				if (mapCode <= 0)
				{
					mapCode = Global.Data.roleData.MapCode;
				}

                if (!MapSceneUIClassDict.TryGetValue(mapCode, out gameMode))
                {
                    SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
                    if (settingMapVO != null)
                        gameMode = settingMapVO.MapType;
                    MapSceneUIClassDict.Add(mapCode, gameMode);
                }
			}
			// Returns (MapGameMode)0 when Global.Data or roleData is null, and this result is not
			// cached.
			return (MapGameMode)gameMode;
		}

		public static bool GetMapSceneIsNeedTeam(int mapCode = -1)
		{
			if (Global.Data != null 
				&& Global.Data.roleData != null) 
			{
				if (mapCode <= 0)
				{
					mapCode = Global.Data.roleData.MapCode;
				}

				SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
				if (settingMapVO != null)
				{
					return settingMapVO.IsNeedTeam;
				}
			}
			return false;
		}


        /// <summary>
        /// With one configured target type it returns that entry. With two or more it returns entry
        /// 1 when Global.IsKuaFuMap(mapCode) is true, else entry 0. For example, {3, 7} gives 7 on
        /// such a map and 3 elsewhere.
        /// </summary>
        public static int GetMapSceneTeamTargetType(int mapCode = -1)
		{
			if (Global.Data != null 
				&& Global.Data.roleData != null) 
			{
				if (mapCode <= 0)
				{
					mapCode = Global.Data.roleData.MapCode;
				}

				SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
                if (settingMapVO != null && settingMapVO.IsNeedTeam)
				{
                    if (settingMapVO.TeamTargetTypes != null)
                    {
                        if (settingMapVO.TeamTargetTypes.Length == 1)
                        {
                            return settingMapVO.TeamTargetTypes[0];
                        }
                        else if (settingMapVO.TeamTargetTypes.Length >= 2)
                        {
                            int target = (Global.IsKuaFuMap(mapCode)) ? 1 : 0;
                            return settingMapVO.TeamTargetTypes[target];
                        }
                    }
                    // -10 is returned when team play is required but no target types are set, when
                    // the array is empty, and also below when the map needs no team or has no row.
                    return -10;
				}
			}
            return -10;
        }

        /// <summary>
        /// 是否为宝箱副本
        /// </summary>
        public static bool IsBoxFuben(int mapCode = -1)
        {
            if (Global.Data != null
                && Global.Data.roleData != null)
            {
                if (mapCode <= 0)
                {
                    mapCode = Global.Data.roleData.MapCode;
                }

                FuBenVO fuBenVO = FuBenVO.GetFuBenVOByMapCode(mapCode);
                if (fuBenVO != null && fuBenVO.isBoxFuben)
                {
                    return true;
                }
            }
            return false;
        }

		public static bool GetMapSceneIsCanChangePKMode(int mapCode = -1)
		{
			if (Global.Data != null 
				&& Global.Data.roleData != null) 
			{
				if (mapCode <= 0)
				{
					mapCode = Global.Data.roleData.MapCode;
				}

				SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
				if (settingMapVO != null)
				{
					return settingMapVO.IsCanChangePkMode;
				}
			}
			return false;
		}

		public static bool GetMapSceneIsNeedHideWorldMapBtn(int mapCode = -1)
		{
			if (Global.Data != null 
				&& Global.Data.roleData != null) 
			{
				if (mapCode <= 0)
				{
					mapCode = Global.Data.roleData.MapCode;
				}
                
				SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
				if (settingMapVO != null)
				{
					// The world-map button is hidden exactly when the map's IsFuben flag is set.
					return settingMapVO.IsFuben;
				}
			}
			return false;
		}

		public static bool InLostCity(MapGameMode gameMode)
		{
			// Inclusive range test, so it relies on every lost-city mode being declared between
			// WarningForCool and LostCity_BossWait in the enum.
			return (gameMode >= MapGameMode.WarningForCool && gameMode <= MapGameMode.LostCity_BossWait);
		}
		
		/// <summary>
		/// 是否能显示宝珠可杀标记
		/// </summary>
		public static bool CanShowBaoHuiEmemyFlag()
		{
			// Uses the current map's mode, since no map code is passed.
			MapGameMode mapGameMode = GetMapSceneUIClass();
			return (mapGameMode == MapGameMode.Normal || mapGameMode == MapGameMode.BossFamily);
		}

		public static bool IsNormalScene()
		{
			MapGameMode mapGameMode = GetMapSceneUIClass();
			return (mapGameMode == MapGameMode.Normal || mapGameMode == MapGameMode.ZhanMengLingDi);
		}

		public static bool IsZQLuoLanChengZhanNew()
		{
			return GetMapSceneUIClass() == MapGameMode.ZQLuoLanChengZhanNew;
		}
	}
}
