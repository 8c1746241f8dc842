/*
 * Forwards login, server-switching and reconnection steps to the hotfix LoginLogic type by name
 * through HotfixGameInterface. Most calls use InvokeModuleStatic. The privacy acknowledgment uses
 * InvokeModuleMethod instead, and one query reads a flag from MUPrivateHomeModule.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class LoginHotfixGameInterface
    {
        public static void OpenLoginUI()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LoginLogic", "OpenLoginUI");
        }
        public static void LoginToSelectRoleUI()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LoginLogic", "LoginToSelectRoleUI");
        }
        public static void RecordPrivacyAcknowledged(bool agreed)
        {
            // Unlike its neighbours, this call goes through InvokeModuleMethod rather than
            // InvokeModuleStatic, with the agreed flag as its only argument.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LoginLogic", "RecordPrivacyAcknowledged", agreed);
        }
        public static void GameServerToKuaFuServer()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LoginLogic", "GameServerToKuaFuServer");
        }
        public static void KuaFuServerToGameServer()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LoginLogic", "KuaFuServerToGameServer");
        }
        public static void InitGame_Connection_Closing3()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LoginLogic", "InitGame_Connection_Closing3");
        }
        public static bool PrivateHomeIsShow()
        {
            // isShow is looked up by that exact lowercase name, and the reply is unboxed to bool,
            // so a null reply throws.
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MUPrivateHomeModule", "isShow");
        }

        public static void AutoLogin(int applicationPlatform, int userPlatform)
        {
            // The two platform ints are forwarded by position, application platform first.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LoginLogic", "AutoLogin", applicationPlatform, userPlatform);
        }
    }
}
