/*
 * Forwards a view-open check by view ID to a class named HotfixSystemUIManager, given without a
 * namespace. isHint is passed as true unless the caller gives false.
 */
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class SystemUIHotfixGameInterface
    {
        #region IsCanOpenOpenView
        public static bool IsCanOpenOpenView(int uiviewID, bool isHint = true)
        {
            return (bool) HotfixManager.Instance.InvokeStatic("HotfixSystemUIManager", "IsCanOpenOpenView", uiviewID, isHint);
        } 
        #endregion

    }
}
