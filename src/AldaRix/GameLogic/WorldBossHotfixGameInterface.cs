/*
 * Wraps boss features of AldaRix.GameLogic.BossModule, mostly through
 * HotfixGameInterface.InvokeModuleMethod; OpenBossModule uses HotfixManager.Instance.InvokeStatic
 * instead. Belong counts, ticks and CD times are keyed by an integer type. Five ByActivityID
 * helpers turn an activity ID into that type with the same fixed chain, then call the matching
 * type-based wrapper. Value-type results are unboxed and throw on null, list and dictionary casts
 * pass null through, and GetNearBossInfoConfigVO uses as.
 */
using System;
using Framework.Hotfix;
using AldaRix.GameFramework;
using  AldaRix.Grid;
namespace AldaRix.GameLogic
{
    public class WorldBossHotfixGameInterface
    { 

        public static void OpenBossModule()
        {
            // Uses HotfixManager.Instance.InvokeStatic, unlike every other BossModule call in this
            // class, which goes through HotfixGameInterface.InvokeModuleMethod.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.BossModule", "OpenBossModule");
        }

        /// <summary>
        /// 当前地图的id
        /// </summary> 
        public static int CurMapCode()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "CurMapCode");
        }


        #region GetBelongTimeByActivityID
        public static int GetBelongTimeByActivityID(int activityid)
        {
            // Type stays 0 for any activity ID other than 7, 45 and 46; for example 12 gives 0,
            // while 7 gives 1, 45 gives 2 and 46 gives 3. The same chain appears in all five
            // ByActivityID methods and must match across them.
            int Type = 0;//加(默认)如果活动是世界BOSS
            if (activityid == 7)
                Type = 1;//如果活动是精英BOSS
            else if (activityid == 45)
                Type = 2;
            else if (activityid == 46)//如果活动是赤月恶魔
                Type = 3;

            // Only the derived type reaches BossModule, never the activity ID itself.
            return GetBossBelongTimesFromServer(Type);
        } 
        #endregion

        #region GetTodayCDBelongTimeByActivityID
        public static int GetTodayCDBelongTimeByActivityID(int activityid)
        {
            // Same mapping; for example 45 gives type 2, which is passed to
            // GetTodayCDGotBelongTimesFromServer.
            int Type = 0;//加(默认)如果活动是世界BOSS
            if (activityid == 7)
                Type = 1;//如果活动是精英BOSS
            else if (activityid == 45)
                Type = 2;
            else if (activityid == 46)//如果活动是赤月恶魔
                Type = 3;

            return GetTodayCDGotBelongTimesFromServer(Type);
        }
        #endregion

        #region GetLastGotBelongTicksByActivityID
        public static long GetLastGotBelongTicksByActivityID(int activityid)
        {
            // Same mapping; for example 46 gives type 3, and the result is a long of ticks.
            int Type = 0;//加(默认)如果活动是世界BOSS
            if (activityid == 7)
                Type = 1;//如果活动是精英BOSS
            else if (activityid == 45)
                Type = 2;
            else if (activityid == 46)//如果活动是赤月恶魔
                Type = 3;

            return GetLastGotBelongTicksFromServer(Type);
        }
        #endregion


        #region GetTodayCDGotBelongTimesFromServer

        public static int GetTodayCDGotBelongTimesFromServer(int type)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetTodayCDGotBelongTimesFromServer", type);
        }

        #endregion

        #region GetLastGotBelongTicksFromServer
        public static long GetLastGotBelongTicksFromServer(int type)
        {
            // Unboxed as long, so the module must return a boxed long; a boxed int would throw
            // InvalidCastException here.
            return (long)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetLastGotBelongTicksFromServer", type);
        }
        #endregion

        #region GetBossBelongTimesFromServer
        public static int GetBossBelongTimesFromServer(int type)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetBossBelongTimesFromServer", type);
        }
        #endregion 

        #region GetBossBelongTimesConfig
        public static int GetBossBelongTimesConfig(int type)
        {
            // Config getters take the type directly. Of them, only GetBossBelongCDTimeConfig has
            // an ActivityID helper.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetBossBelongTimesConfig", type);
        }
        #endregion

        #region GetBossMaxBelongTimesConfig
        public static int GetBossMaxBelongTimesConfig(int type)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetBossMaxBelongTimesConfig", type);
        }
        #endregion

        #region GetBossBelongCDTimeConfig
        public static int GetBossBelongCDTimeConfig(int type)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetBossBelongCDTimeConfig", type);
        }
        #endregion


        #region GetBossBelongCDTimeConfigByActivityID
        public static int GetBossBelongCDTimeConfigByActivityID(int activityid)
        {
            // Lower-case type, but the same mapping as the other helpers; unknown IDs fall to 0.
            int type = 0;//加(默认)如果活动是世界BOSS
            if (activityid == 7)
                type = 1;//如果活动是精英BOSS
            else if (activityid == 45)
                type = 2;
            else if (activityid == 46)//如果活动是赤月恶魔
                type = 3;

            // Returns the configured CD time. GetBossBelongCDTimeByActivityID uses the same type
            // but calls GetBossBelongCDTime instead.
            return GetBossBelongCDTimeConfig(type);
        }
        #endregion


        #region GetCurKillBossNum
        public static int GetCurKillBossNum()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetCurKillBossNum");
        }
        #endregion

        #region GetCurLeftBossNum
        public static int GetCurLeftBossNum()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetCurLeftBossNum");
        }
        #endregion


        #region GetCurrentDieBossList
        public static System.Collections.Generic.Dictionary<int, int> GetCurrentDieBossList()
        {
            // Dictionary cast; a null from BossModule comes back as null instead of throwing.
            return (System.Collections.Generic.Dictionary<int, int>)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetCurrentDieBossList");
        }
        #endregion

        #region GetCurrentBossDeathList
        public static System.Collections.Generic.List<int> GetCurrentBossDeathList()
        {
            return (System.Collections.Generic.List<int>)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetCurrentBossDeathList");
        }
        #endregion

        #region GetTotleEnemys
        public static System.Collections.Generic.List<long> GetTotleEnemys()
        {
            // List cast keeps a null result as null.
            return (System.Collections.Generic.List<long>)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetTotleEnemys");
        }
        #endregion

        #region NearBossIsDie
        public static bool NearBossIsDie()        
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "NearBossIsDie");
        }
        #endregion

        #region GetRadius
        public static int GetRadius()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetRadius");
        }
        #endregion

        #region  GetBossBelongCDTimeByActivityID
        public static int GetBossBelongCDTimeByActivityID(int activityid)
        {
            int Type = 0;//加(默认)如果活动是世界BOSS
            if (activityid == 7)
                Type = 1;//如果活动是精英BOSS
            else if (activityid == 45)
                Type = 2;
            else if (activityid == 46)//如果活动是赤月恶魔
                Type = 3;

            // Same type as GetBossBelongCDTimeConfigByActivityID, but a different target: the CD
            // time instead of its config value.
            return GetBossBelongCDTime(Type);
        } 
        #endregion

        #region GetBossBelongCDTime
        public static int GetBossBelongCDTime(int type)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetBossBelongCDTime", type);
        }
        #endregion

        #region SetCurMapCodeData
        public static void SetCurMapCodeData(int mapcode)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "SetCurMapCodeData", mapcode);
        }
        #endregion

        #region OnClickHelpMsg
        public static void OnClickHelpMsg(int mapCode, int MapInstID, Point pt, long monsterRoleID, long FromRoleid, int bossid)
        {
            // Six arguments in the order mapCode, MapInstID, pt, monsterRoleID, FromRoleid,
            // bossid; pt is a Point boxed as is.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "OnClickHelpMsg", mapCode, MapInstID, pt, monsterRoleID, FromRoleid, bossid);
        }
        #endregion


        #region CloseBossHpInfo
        public static void CloseBossHpInfo(long roleId, bool isClose = false)
        {
            // isClose defaults to false when omitted.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "CloseBossHpInfo", roleId, isClose);
        }
        #endregion

        #region GetNearBossInfoConfigVO
        public static BossInfoConfigVO GetNearBossInfoConfigVO()
        {
            // The as yields null for a null or differently typed result, so callers must check
            // before use.
            return HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetNearBossInfoConfigVO") as BossInfoConfigVO;
        }
        #endregion


        #region GetDeleteGuiShuList
        public static System.Collections.Generic.List<long> GetDeleteGuiShuList()
        {
            return (System.Collections.Generic.List<long>)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetDeleteGuiShuList");
        }
        #endregion


        #region GetCurrenBossRoleID
        public static long GetCurrenBossRoleID()
        {
            // Unboxed as long; a boxed int result would throw InvalidCastException.
            return (long)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "GetCurrenBossRoleID");
        }
        #endregion

        #region CheckWhenMonsterDelete
        public static void CheckWhenMonsterDelete(int ExtensionID)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "CheckWhenMonsterDelete", ExtensionID);
        }
        #endregion

        #region CheckBossArea
        public static void CheckBossArea(bool check = false)
        {
            // check defaults to false when omitted.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "CheckBossArea", check);
        }
        #endregion

        #region RequestWORLDBOSS_INFO_BY_ID
        public static void RequestWORLDBOSS_INFO_BY_ID(int bossid, int code)
        {
            // bossid then code, both boxed and forwarded unchanged.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "RequestWORLDBOSS_INFO_BY_ID", bossid, code);
        }
        #endregion

        #region ClearObjWhenChangeMap
        public static void ClearObjWhenChangeMap()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "ClearObjWhenChangeMap");
        }
        #endregion


        #region CanOpenZhanQuBossView
        public static bool CanOpenZhanQuBossView()
        {
           return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "CanOpenZhanQuBossView");
        }
        #endregion


        #region RequestQUERYWORLDBOSSINFO 
        public static void RequestQUERYWORLDBOSSINFO()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "RequestQUERYWORLDBOSSINFO");
        } 
        #endregion

        #region CheckWhenMonsterSpawn
        public static void CheckWhenMonsterSpawn(int ExtensionID)
        {
            // Like CheckWhenMonsterDelete, this forwards only the extension ID.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "CheckWhenMonsterSpawn", ExtensionID );
        }
        #endregion
    }

}
