/*
 * Reads and writes screenshot settings, and makes two other screenshot calls, on the class named
 * AldaRix.GameLogic.ScreenShotModule through HotfixManager.Instance. Setting calls pack an integer
 * key with Global.CreateParams, and setters add the value after it. The getter and setter for one
 * setting share a key, 10 or 2, so changing the key on only one side would point them at different
 * settings. Boolean results are unboxed with a cast, which throws on a null result.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class CameraHotfixGameInterface
    { 

        public static void SetOtherVisibleSetttingBool(bool value)
        {
            // Key 10 must stay equal to the key read in GetOtherVisibleSettingBool.
            int key = 10;
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ScreenShotModule", "StaticSetSettingBool", Global.CreateParams(key,value));
        }
        public static bool GetOtherVisibleSettingBool()
        {
            int key = 10;
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ScreenShotModule", "StaticGetSettingBool", Global.CreateParams(key));
        }

        public static void SetEOFSetttingBool(bool value)
        {
            int key = 2;
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ScreenShotModule", "StaticSetSettingBool", Global.CreateParams(key, value));
        }
        public static bool GetEOFSettingBool()
        {
            int key = 2;
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ScreenShotModule", "StaticGetSettingBool", Global.CreateParams(key));
        }
        public static bool GetAutoShotSettingBool()
        {
            int key = 4;
            // Key 4 has only a getter; no wrapper in this class writes it.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ScreenShotModule", "StaticGetSettingBool", Global.CreateParams(key));
        }
        public static void ExitScreenShotSettings()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ScreenShotModule", "StaticExitSetting", Global.CreateParams());
            
        }
        public static bool GetIsHaveFashionWingInPreview()
        {
            // Calls the property's accessor by its compiled method name, get_IsHaveFashionWing,
            // instead of a plain method name.
            bool value = (bool)HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.ScreenShotModule", "get_IsHaveFashionWing"); 
            return value;
        }
        public static void ClosePaiZhaoWindowInInterAction()
        {
            HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.ScreenShotModule", "ClosePaiZhaoWindowInInterAction");
        }
    }

}
