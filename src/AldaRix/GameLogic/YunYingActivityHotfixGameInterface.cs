/*
 * Gives client code access to operational-activity checks. GetActiveList reads the local
 * YunYingActivityMainModule tab table. The other members call the hotfix YunYingActivityModule by
 * name and unbox its result. Nothing is cached, so each call reflects the module's state at that
 * moment.
 */
using Framework.Hotfix;
using Server.Data;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server;

namespace AldaRix.GameLogic
{
    public class YunYingActivityHotfixGameInterface
    {
        /// <summary>
        /// 读取配置，获取UIID对应的ActivityID
        /// </summary>
        /// <param name="uiViewID">获取tab的ID</param>
        /// <returns></returns>
        public static List<int> GetActiveList(int uiViewID)
        {
            // This runs locally, not through the hotfix layer. A uiViewID of 0 or less returns the
            // open activities of every view.
            return YunYingActivityMainModule.GetActiveTabIdList(uiViewID);
        }

        public static bool CheckIsMonthCard(long zhiGouId)
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "CheckIsMonthCard", zhiGouId);
        }

        public static bool GetMonthCardIsCharge(int cardId)
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "GetMonthCardIsCharge", cardId);
        }


        public static bool CheckActivityIsOpen(int actId)
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "CheckActivityIsOpen",actId);
        }

        public static bool CheckIsYunYingActivityUI(int uiviewID)
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "CheckIsYunYingActivityUI", uiviewID);
        }

        public static bool OpenYunYingActivityView(int actId)
        {
            // Although it opens a view, it returns a bool, which must come back boxed from the
            // hotfix module.
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "OpenYunYingActivityView", actId);
        }

        public static bool CheckIsShowCumulativeLogin()
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "CheckIsShowCumulativeLogin");
        }

        public static double GetTotalPayNum()
        {
            // The result must be boxed as a double. An int or float from the module would make
            // this cast throw.
            return (double)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "GetTotalPayNum");
        }

        public static void GetChargeInfo()
        {
           
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.YunYingActivityModule", "GetChargeInfo");
        }

        /// <summary>
        /// 领取终身卡奖励
        /// </summary>
        /// <param name="dbid"></param>
        public static void RequestCMD_SPR_LIFELONG_CARD_ACTIVE(long dbid)
        {
            // This wrapper uses InvokeModuleMethod, while the other wrappers here use
            // InvokeModuleStatic.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.YunYingActivityModule", "RequestCMD_SPR_LIFELONG_CARD_ACTIVE", dbid);
        }
       
       
    }
}
