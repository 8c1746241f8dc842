/*
 * Forwards camera-perspective setup and a guide-open query to SettingCameraPerspectiveModule, each
 * with an argument-less Global.CreateParams call; the query unboxes its reply to bool.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class SettingCameraPerspectiveHotfixGameInterface
    {
        public static void Init()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.SettingCameraPerspectiveModule", "Init", Global.CreateParams());
        }
        public static bool SettingCameraPerGuideIsOpen()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.SettingCameraPerspectiveModule", "SettingCameraPerGuideIsOpen", Global.CreateParams());
        }
    }
}
