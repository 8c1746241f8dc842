/*
 * Forwards a request to send system settings to GameSettingModule.SendSetting through
 * HotfixGameInterface.InvokeModuleStatic.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class GameSettingHotfixGameInterface
    {
        public static void SendSysSetting()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.GameSettingModule", "SendSetting");
        }
    }
}
