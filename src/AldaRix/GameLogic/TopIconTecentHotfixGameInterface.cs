/*
 * Sends a platform activity request with its ID to HotfixTopIconTecentPrivilegeModule. It calls
 * HotfixManager.Instance.InvokeModuleMethod directly instead of going through HotfixGameInterface.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TopIconTecentHotfixGameInterface
    { 


        /// <summary>
        /// 领取腾讯专属礼包(特权礼包)
        /// </summary>
        /// <param name="id"></param>
        public static void RequestClickPlatActivity(int id)
        {
            HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.HotfixTopIconTecentPrivilegeModule", "RequestClickPlatActivity", id);
        }
    }

}
