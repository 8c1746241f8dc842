/*
 * Forwards guild calls from the client to hotfix modules by name through
 * HotfixGameInterface.InvokeModuleMethod and unboxes their results. Most calls target
 * ZhanMengModule by its short name. The standard-bearer region targets QSSModule, and the
 * recruit-assistant opener uses the namespace-qualified ZhanMengAssistModule name. No state is
 * kept here, so every read goes back to the hotfix module. Reference results are read with 'as'
 * and become null on a type mismatch. Value results are unboxed, so they need exactly the boxed
 * type they are cast to.
 */
using Framework.Hotfix;
using AldaRix.Grid;
using Server.Data;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server;

namespace AldaRix.GameLogic
{
    public class ZhanMengHotfixGameInterface
    {
        public static List<int> GetStayTime()
        {
            // Returns null if the module gives anything other than a List<int>.
            return HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetStayTime") as List<int>;
        }

        public static List<List<Point>> GetPattolPointList()
        {
            // Returns a list of point lists, or null if the result has another shape.
            return HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetPattolPointList") as List<List<Point>>;
        }

        // 举旗人的场景表现
        public static string GetPRE_ITEM_PATH()
        {
            return HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetPRE_ITEM_PATH") as string;
        }

        //举旗
        public static bool IsLeaderHaveQuanXian(ZMQuanXian type)
        {
            // The permission enum value is boxed and passed as the single argument.
            return (bool)HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "IsLeaderHaveQuanXian", type);
        }

        public static void ZhanMengTabType(int tab)
        {
            // The wrapper name and the target name differ: this calls SetZhanMengTabType.
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "SetZhanMengTabType", tab);
        }


        public static void EnterZhanMengLingDi()
        {

            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "EnterZhanMengLingDi");
        }

        //加载旗帜
        public static void LoadZhanMengQiZhi()
        {
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "LoadZhanMengQiZhi");
        }

        public static void DestorySceneAssetQiZhi()
        {
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "DestorySceneAssetQiZhi");
        }

        /// <summary>
        /// //移除成员
        /// </summary>
        /// <param name="bhid"></param>
        /// <param name="otherRoleID"></param>
        /// <param name="otherRoleName"></param>
        public static void SpriteRemoveBHMember(long bhid, long otherRoleID, string otherRoleName)
        {

            // The guild id, role id and role name are passed as separate arguments, in that order.
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "SpriteRemoveBHMember", bhid, otherRoleID, otherRoleName);
        }
        /// <summary>
        /// //修改成员职位
        /// </summary>
        /// <param name="bhid"></param>
        /// <param name="otherRoleID"></param>
        /// <param name="zhiWu"></param>
        public static void SpriteChangeBHMemberZhiWu(long bhid, long otherRoleID, int zhiWu)
        {
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "SpriteChangeBHMemberZhiWu", bhid, otherRoleID, zhiWu);
        }

        /// <summary>
        /// //获取职位名称
        /// </summary>
        /// <param name="zhiWu"></param>
        public static string GetZhanMengZhiWuName(int zhiWu)
        {
            // Returns null if the module gives back something other than a string.
            return HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetZhanMengZhiWuName", zhiWu) as string;
        }

        /// <summary>
        /// //申请加入战盟
        /// </summary>
        /// <param name="bhid"></param>
        /// <param name="bhName"></param>
        public static void SpriteApplyToBHMember(long bhid, string bhName)
        {
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "SpriteApplyToBHMember", bhid, bhName);
        }
        #region 战盟职务接口 [ZhanMengModule]

        public static int GetTotalMemberNum()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetTotalMemberNum");
        }

        public static int GetTotalMemberNumByType(int type)
        {
            // The type is passed as the single argument, and the count must come back as a boxed
            // int.
            return (int)HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetTotalMemberNumByType", type);
        }

        /// <summary>
        /// 打开战盟
        /// </summary>
        /// <param name="bhID">0为自己战盟</param>
        public static void OpenZhanMengInfo(long bhID = 0)
        {
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "OpenZhanMengInfo", bhID);
        }

        public static void SpriteGetBangHuiMemberDataList(long bhID, int search = 0)
        {
            // search defaults to 0 and is passed after the guild id.
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "SpriteGetBangHuiMemberDataList", bhID, search);

        }
        #endregion

        #region 搜索

        public static void SpriteFuLiData()
        {
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "SpriteFuLiData");
        }

        #endregion

        #region  捐赠 [ZhanMengModule]
        public static void RequestJuanXianDataCmd()
        {
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "RequestJuanXianDataCmd");
        }
        #endregion

        #region  战盟旗手
        public static void OpenQSSMain()
        {
            HotfixGameInterface.InvokeModuleMethod("QSSModule", "OpenQSSMain");
        }

        public static bool IsAuctionTime()
        {
            // This calls the Static-prefixed variant on QSSModule, as the activity-time check
            // below also does.
            return (bool)HotfixGameInterface.InvokeModuleMethod("QSSModule", "StaticIsAuctionTime");
        }

        public static bool IsActivityTime()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("QSSModule", "StaticIsActivityTime");
        }

        public static void UpdateAward(List<Server.Data.GoodsData> datas)
        {
            HotfixGameInterface.InvokeModuleMethod("QSSModule", "UpdateAward", datas);
        }
        #endregion

        #region 战盟招募助手

        public static void OpenZhanMengAssistMain()
        {
            // This is the only call in the file that names its module with the full namespace.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ZhanMengAssistModule", "OpenZhanMengAssistMain");
        }

        public static void CancelRecruit()
        {
            // Cancelling recruitment goes to ZhanMengModule, not to the assistant module opened
            // above.
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "CancelRecruit");
        }
        #endregion

        #region 战盟全局缓存服务器达到的 绝对时间 [ZhanMengModule]

        public static long GetJoinBangHuiCanDoActTick()
        { 
            // The result must be a boxed long, so an int from the module would make this cast
            // throw.
            return (long)HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetJoinBangHuiCanDoActTick");
        }

        #endregion


        #region  [ZhanMengModule]
        /// <summary>
        /// 邀请玩家加入战盟
        /// </summary>
        /// <param name="otherRoleID"></param>
        public static void InviteOtherJoinZhanMeng(long otherRoleID)
        {
            // The wrapper name differs from its target: this calls CMD_SPR_ADDBHMEMBERRequest with
            // the invited role id.
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "CMD_SPR_ADDBHMEMBERRequest", otherRoleID);
        }
        /// <summary>
        /// 招纳助手招纳成员
        /// </summary>
        /// <param name="activityID"></param>
        public static void ClickZhaoJi(int activityID)
        {
            // The activity id is passed as the single argument.
            HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "ClickZhaoJi", activityID);
        }

        public static long GetZhaoJiCDRemainTime()
        {
            // The remaining cooldown is unboxed as a long, so the module must return exactly that
            // type.
            return (long)HotfixGameInterface.InvokeModuleMethod("ZhanMengModule", "GetZhaoJiCDRemainTime");
        }
        #endregion
    }
   
}
