/*
 * Forwards two purchase-related calls to AldaRix.GameLogic.ZhiGouModule by name. RemovePayLock
 * goes through InvokeModuleStatic with a long ID, and MainUIIconWidget goes through
 * InvokeModuleMethod with an activity ID; neither returns a value.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ZhiGouHotfixGameInterface
    { 
        /// <summary>
        /// 弹出制起回执之后，解锁
        /// </summary>
        public static void RemovePayLock(long zhiGouID)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ZhiGouModule", "RemovePayLock", zhiGouID);
        }


        /// <summary>
        /// 更新主UI上的活动类ICON 
        /// </summary>

        public static void MainUIIconWidget(int ActId)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ZhiGouModule", "MainUIIconWidget", ActId);
        }
   
    }

}
