/*
 * Fetches the survey URL to show from WenJuanDiaoChaModule through
 * HotfixGameInterface.InvokeModuleStatic. The string cast yields null if the call returns null.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// 临时用于热更调用需要反射进来的其他类静态方法，如果bug比较简单，方便多次编译，建议直接注释倒dll中修复（前提：不影响主包逻辑）
    /// </summary>
    public class WenJuanDiaoChaInterface
    { 


        public static string GetNowShowWenJuanUrl()
        {
            return (string)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.WenJuanDiaoChaModule", "GetNowShowWenJuanUrl");
        }
    }

}
