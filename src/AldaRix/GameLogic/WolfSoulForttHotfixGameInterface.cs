/*
 * Wraps calls to AldaRix.GameLogic.WolfSoulFortModule, all through
 * HotfixGameInterface.InvokeModuleStatic with arguments passed directly. Int and bool results are
 * unboxed, so a null result throws. The class keeps no state and asks the module again on each
 * call.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class WolfSoulForttHotfixGameInterface
    {  
        /// <summary>
        /// 狼魂堡垒npc副本
        /// </summary> 
        public static bool IsWolfSoulFortNpc(int npcID)
        {
            return (bool) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "IsWolfSoulFortNpc", npcID);
        }

        /// <summary>
        /// 狼魂堡垒队伍类型转FuBenID
        /// </summary> 
        public static int GetFuBenIDByTeamType(int teamType)
        {
            // The team-type-to-FuBenID mapping happens inside the module. This differs from
            // WorldBossHotfixGameInterface, which maps activity IDs itself.
            return (int) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "GetFuBenIDByTeamType", teamType);
        }

        /// <summary>
        /// 进入副本
        /// </summary> 
        public static void ServerIntoFight(int level)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "ServerIntoFight", level);
        }

        /// <summary>
        /// 查询排名时间
        /// </summary> 
        public static int GetRankingTimeSeconds()
        {
            return (int) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "GetRankingTimeSeconds");
        }
        /// <summary>
        /// 当前完成狼魂领域次数
        /// </summary> 
        public static int GetCurDoNum()
        {
            // GetCurDoNum and GetMaxNum are separate calls, so the two counts are not read
            // together.
            return (int) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "GetCurDoNum");
        }
        /// <summary>
        /// 总次数
        /// </summary> 
        public static int GetMaxNum()
        {
            return (int) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "GetMaxNum");
        }

        /// <summary>
        /// 不显示某npc
        /// </summary>
        /// <param name="npcID"></param>
        /// <returns></returns>
        public static bool CanShowNpc(int npcID)
        {
            // npcID is forwarded as is; the bool unboxing throws on null.
            return (bool) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "CanShowNpc", npcID);
        }

        /// <summary>
        /// 狼魂词汇
        /// </summary>
        public static void OpenWolfSoulVocabulary()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "OpenWolfSoulVocabulary");
        }

        /// <summary>
        /// 通知队员
        /// </summary>
        /// <param name="npcID"></param>
        /// <param name="open"></param>
        public static void NotifyTeamMember(int npcID, int open)
        {
            // open is an int, not a bool, and is forwarded unchanged after npcID.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WolfSoulFortModule", "NotifyTeamMember", npcID, open);
        }
    }

}
