/// 军团界面
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Forwards legion queries, UI setup and KuaFu map changes to the hotfix JunTuanModule by
    /// string name through InvokeModuleMethod, with IsInLegion the one call routed to
    /// LegionInfoConfigVO through InvokeStatic. Arguments go in wrapper parameter order, and value
    /// results are cast directly, so a null result from a bool or int method throws.
    /// </summary>
    public class JunTuanHotfixGameInterface
    {
        public static bool OpenLegionMainUI()
        {
            // Returns the hotfix call's bool, unlike the void Open wrappers in the other interface
            // classes.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "OpenLegionMainUI");
        }

        public static bool IsLegion(int legionId)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "IsLegion", legionId);
        }

        public static bool IsInLegion(int legionId, int mapid)
        {
            // Goes through HotfixManager.InvokeStatic on the LegionInfoConfigVO type, not through
            // JunTuanModule.
            return (bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("LegionInfoConfigVO", "IsInLegion", legionId, mapid);
        }

        public static string GetLegionColorSprite(int legionId)
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetLegionColorSprite", legionId);
        }

        public static bool GetIsAssignServerByLegionId(int legionId)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetIsAssignServerByLegionId", legionId);
        }

        public static string GetServerNameByLegionId(int legionId, bool isAddHead = true)
        {
            // isAddHead defaults to true at the call site and is always forwarded, so the hotfix
            // method receives both values even when callers omit the flag.
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetServerNameByLegionId", legionId, isAddHead);
        }

        public static string GetServerNameByMapId(int mapId, bool isAddHead = true)
        {
            // Same shape as the legion-id variant but keyed by map id.
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetServerNameByMapId", mapId, isAddHead);
        }

        public static string XuanYan()
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "XuanYan");
        }

        public static string GetJunTuanTagImagePath(int id)
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetJunTuanTagImagePath", id);
        }

        public static string GetJunTuanChatNpcName(int id)
        {
            // Chat NPC name, head icon and chat title each make their own hotfix call with the
            // same id.
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetJunTuanChatNpcName", id);
        }

        public static string GetJunTuanChatNpcHeadIcon(int id)
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetJunTuanChatNpcHeadIcon", id);
        }

        public static int GetLegionIdByMapId(int mapId)
        {
            // Unboxed as int, so the hotfix method must return a boxed int.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetLegionIdByMapId", mapId);
        }

        /// <summary>
        /// 当前玩家所在的军团地图的地图风格ID
        /// </summary>
        /// <returns></returns>
        public static int GetMapStyleId()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetMapStyleId");
        }

        public static bool ChangeToKuaFuServerMap(int mapId, bool isCloseFullScreenUI, Point3D targetCoord, ExtActionTypes extActionType = ExtActionTypes.EXTACTION_NONE, int MapInstID = 0)
        {
            // All five values, including EXTACTION_NONE and 0 when callers omit them, are
            // forwarded in order; the bool result is unboxed.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "ChangeToKuaFuServerMap", mapId, isCloseFullScreenUI, targetCoord, extActionType, MapInstID);
        }

        public static int ChangeToKuaFuServerBirthMap()
        {
            // Despite the Change prefix this returns an int from the hotfix method, unboxed here.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "ChangeToKuaFuServerBirthMap");
        }

        public static void KuaFuWorldMapGoToKuaFuMap(int mapId)
        {
            // mapId is forwarded and no result is read.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "KuaFuWorldMapGoToKuaFuMap", mapId);
        }

        public static string GetJunTuanChatTitle(int id)
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetJunTuanChatTitle", id);
        }

        //军团切服
        public static void OnClickLegionChangeServer()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "OnClickLegionChangeServer");
        }

        //是否拥有军团
        public static bool IsHaveJunTuan()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "IsHaveJunTuan");
        }

        //军团名字
        public static string GetJunTuanName()
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "GetJunTuanName");
        }

        public static bool IsLegionLeader()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "IsLegionLeader");
        }

        /// <summary>
        /// 热更，军团任命UI代理逻辑
        /// </summary>
        public static void InitLegionAppointUI(VerticalBox itemList, long roleId, string roleName, int zhiWei, bool isJieChuRenMing)
        {
            // The VerticalBox is handed to the hotfix method along with the appointment values;
            // this wrapper does nothing else with it.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "InitLegionAppointUI", itemList, roleId, roleName, zhiWei, isJieChuRenMing);
        }

        public static void RenMingRun(long roleId, string roleName, int zhiWei, bool isJieChuRenMing)
        {
            // Same appointment values as InitLegionAppointUI without the item list, in the same
            // order.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "RenMingRun", roleId, roleName, zhiWei, isJieChuRenMing);
        }
        public static bool IsMoWangJunTuan(int legionId)
        {
            // IsMoWangJunTuan and IsNeedShowMoWangJunTuanTag are separate hotfix calls with the
            // same legionId; this class does not combine them.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "IsMoWangJunTuan", legionId);
        }
        public static bool IsNeedShowMoWangJunTuanTag(int legionId)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.JunTuanModule", "IsNeedShowMoWangJunTuanTag", legionId);
        }
    }
}
