/*
 * Forwards one notification check, with no arguments, to AldaRix.GameLogic.TenDayModule by name
 * through HotfixGameInterface.InvokeModuleStatic.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TenDayHotfixGameInterface
    { 

        /// <summary>
        /// 开服十日豪礼领取完毕则检测其他活动是否可提醒
        /// </summary> 
        public static void CheckNotifyData()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TenDayModule", "CheckNotifyData");
        }
    }

}
