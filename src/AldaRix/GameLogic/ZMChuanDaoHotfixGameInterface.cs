/*
 * Sends ChuanDao invitations and queries ChuanDao state in ZMChuanDaoModule; the two members reach
 * it through different dispatchers and differently named methods.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class ZMChuanDaoHotfixGameInterface
    {
        public static void RequestChuanDao(long id, string name)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ZMChuanDaoModule", "InviteInvoke", id, name);
        }
        public static bool IsDuringChuanDao(bool hintText = true)
        {
             return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZMChuanDaoModule", "IsDuringChuanDaoInterface", hintText);
        }
    }
}
