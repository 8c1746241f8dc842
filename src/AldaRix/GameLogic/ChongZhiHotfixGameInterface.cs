/*
 * Sends two recharge calls by class name through HotfixGameInterface.InvokeModuleStatic: the
 * reminder toggle goes to ChongZhiModule and the charge check goes to ShouChongModule.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ChongZhiHotfixGameInterface
    { 
        /// <summary>
        /// 当日已充值时，礼包图标崔单
        /// </summary>
        /// <param name="isShowCuiDanHint"></param>
        public static void ChargeReminder(bool isShowCuiDanHint)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ChongZhiModule", "ChargeReminder",isShowCuiDanHint);
        }

        /// <summary>
        /// 邀请码升级礼包充值检查
        /// </summary>
        /// <returns></returns>
        public static bool HasCharge()
        {
            // The (bool) unboxing throws if the call returns null or any value that is not a bool.
            return (bool) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ShouChongModule", "HasCharge");
        }
    }

}
