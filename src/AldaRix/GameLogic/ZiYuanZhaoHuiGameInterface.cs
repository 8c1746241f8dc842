/*
 * Asks the hotfix ZiYuanZhaoHuiModule, named without a namespace, to request its list through
 * InvokeModuleMethod.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class ZiYuanZhaoHuiGameInterface
    {
        public static void RequestZiYuanList()
        {
            HotfixGameInterface.InvokeModuleMethod("ZiYuanZhaoHuiModule", "RequestZiYuanList");
        }
    }
}
