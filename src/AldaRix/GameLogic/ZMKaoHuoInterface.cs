/*
 * Forwards calls by name to the "ZMKaoHuoModule" hotfix module through HotfixGameInterface. Calls
 * that need a result or goods ids use InvokeModuleStatic, and the others use InvokeModuleMethod.
 */
namespace AldaRix.GameLogic
{
    public class ZMKaoHuoInterface
    {
        public static void OnOpenKaoHuoBox(int BoxType)
        {
            HotfixGameInterface.InvokeModuleMethod("ZMKaoHuoModule", "OnOpenKaoHuoBox", BoxType);
        }

        public static void UpdateKaoHuoBox()
        {
            HotfixGameInterface.InvokeModuleMethod("ZMKaoHuoModule", "UpdateKaoHuoBox");
        }

        public static void ShowConfirmView()
        {
            HotfixGameInterface.InvokeModuleMethod("ZMKaoHuoModule", "ShowConfirmView");
        }

        public static void NoticeJustChangeMap()
        {
            HotfixGameInterface.InvokeModuleMethod("ZMKaoHuoModule", "NoticeJustChangeMap");
        }
        
        public static int GetExpIntervalTime()
        {
            // The (int) cast unboxes the returned object, so the module method must return an int
            // or the cast throws.
            return (int)HotfixGameInterface.InvokeModuleStatic("ZMKaoHuoModule", "GetExpIntervalTime");
        }

        public static void UseZMFire(long lGoodsDBId, int nGoodsId)
        {
            // Passes the goods database id and goods id on unchanged, and any return value is
            // discarded.
            HotfixGameInterface.InvokeModuleStatic("ZMKaoHuoModule", "UseZMFire", lGoodsDBId, nGoodsId);
        }
    }
}
