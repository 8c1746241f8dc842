/*
 * Each static method forwards to the same-named static method of
 * AldaRix.GameLogic.ArchangelSysModule in the hot-update assembly through
 * HotfixManager.InvokeStatic. It packs the arguments with Global.CreateParams and casts the
 * returned object. The type and method names are plain strings, so the compiler does not check
 * them against the hot-update code.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the archangel system of the hot-update assembly (ArchangelSysModule).
    /// </summary>
    public class ArchangelHotfixGameInterface
    {
        public static int GetNormalArchangelFragementId()
        {
            // The unboxing cast throws if the call returns null or anything but a boxed int.
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "GetNormalArchangelFragementId");
        }

        public static void OpenArchangelSysModule()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "OpenArchangelSysModule");
        }

        public static void OpenArchangelDevelopUI(int type)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "OpenArchangelDevelopUI", Global.CreateParams(type));
        }

        public static void OpenOtherArchangelDevelopUI(RoleData roleData)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "OpenOtherArchangelDevelopUI", Global.CreateParams(roleData));
        }

        public static void OpenArchangelFragmentExchangeUI(int goodsId)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "OpenArchangelFragmentExchangeUI", Global.CreateParams(goodsId));
        }

        public static string GetSlotName(int type)
        {
            // A null result stays null, while a non-string result makes the cast throw.
            return (string)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "GetSlotName", Global.CreateParams(type));
        }

        /// <summary>
        /// The archangel worn in a slot, or null.
        /// </summary>
        public static GoodsData GetHasWearArchangel(int type)
        {
            // The as cast turns null and any non-GoodsData result into null instead of throwing.
            return HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "GetHasWearArchangel", Global.CreateParams(type)) as GoodsData;
        }

        public static void UnWearArchangel_Evt(long goodsDbId)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "UnWearArchangel_Evt", Global.CreateParams(goodsDbId));
        }
    }
}
