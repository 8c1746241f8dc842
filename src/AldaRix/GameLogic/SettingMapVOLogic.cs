using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Lookups on the map table (SettingMapVO) by map code. A negative code means the current map.
    /// </summary>
    public class SettingMapVOLogic
    {
        private static SettingMapVO GetVO(int code)
        {
            if (code < 0)
            {
                if (Global.Data == null || Global.Data.roleData == null)
                {
                    return null;
                }
                code = Global.Data.roleData.MapCode;
            }
            return FlatBufferVO<SettingMapVO>.Instance.GetData(code);
        }

        /// <summary>
        /// The map's name; with isLevel the map's level is shown after it as on the world map.
        /// </summary>
        public static string GetMapNameByCode(int code, bool isLevel = true)
        {
            SettingMapVO vo = GetVO(code);
            if (vo == null)
            {
                return string.Empty;
            }
            if (!isLevel)
            {
                return vo.GetName_Language();
            }
            return string.Format(Global.GetLang("WorldMap_MapNameFormat"), vo.GetName_Language(), Global.GetShowLevel(vo.OccupationLevel, vo.Level));
        }

        public static string GetMapNameByCodeEx(int code, bool isLevel = true)
        {
            return GetMapNameByCode(code, isLevel);
        }

        public static int GetMapPicCodeByCode(int code)
        {
            SettingMapVO vo = GetVO(code);
            return vo != null ? vo.PicCode : 0;
        }

        /// <summary>
        /// Scale of the mini map image; 1 for an unknown map.
        /// </summary>
        public static float GetMapBeiShuByCode(int code)
        {
            SettingMapVO vo = GetVO(code);
            return vo != null ? vo.BeiShu : 1f;
        }

        public static float GetMapRotateByCode(int code)
        {
            SettingMapVO vo = GetVO(code);
            return vo != null ? vo.UIRotate : 0f;
        }

        /// <summary>
        /// A map served by the cross server (ServerType above 0).
        /// </summary>
        public static bool IsKuaFuMap(int mapCode = -1)
        {
            SettingMapVO vo = GetVO(mapCode);
            return vo != null && vo.ServerType > 0;
        }

        public static string GetMap3DResNameByCode(int code)
        {
            SettingMapVO vo = GetVO(code);
            return vo != null ? vo.ResName : string.Empty;
        }

        public static string GetMapMusicFileByCode(int code)
        {
            SettingMapVO vo = GetVO(code);
            return vo != null ? vo.Music : string.Empty;
        }

        public static string GetEnvironmentMusicByCode(int code)
        {
            SettingMapVO vo = GetVO(code);
            return vo != null ? vo.EnvironmentMusic : string.Empty;
        }

        public static bool IsDuoRenFuBenFollow(int mapCode)
        {
            SettingMapVO vo = GetVO(mapCode);
            return vo != null && vo.IsDuoRenFuBenFollow();
        }

        /// <summary>
        /// The sequence the map plays on the first visit (IsPlayMoive, as MapSequenceView plays it); 0 for none.
        /// </summary>
        public static int GetSequenceByCode(int code)
        {
            SettingMapVO vo = GetVO(code);
            return vo != null ? vo.IsPlayMoive : 0;
        }
    }
}
