/*
 * Asks ServerFunctionNoticeModule, through HotfixGameInterface.InvokeModuleMethod, whether its
 * main-UI icon is shown. The answer is unboxed as bool, which throws on a null result.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ServerFunctionNoticeHotfixGameInterface
    { 
        /// <summary>
        /// 功能预告新图标是否显示
        /// </summary>
        /// <returns></returns>
        public static bool MainUIIconIsShow()
        {
            return (bool) HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ServerFunctionNoticeModule", "MainUIIconIsShow");
        }
    }

}
