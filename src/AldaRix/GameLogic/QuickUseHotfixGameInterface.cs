/*
 * Feeds goods and boss hints into the hotfix QuickUseLogic. AddGoodsData is the only member with
 * logic of its own: it decides whether changed goods get a quick-use hint or go to bag processing.
 * It then forwards to InvokeInterface with the matching QuickUseInvokeMethod selector. The other
 * members forward directly, either by method name or through that selector.
 */
using AldaRix.GameFramework;
using Server.Data;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class QuickUseHotfixGameInterface
    {
        public static void PushBoss(HintType t, int BossID, int mapinst, long monsterid)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QuickUseLogic", "PushBoss", HintType.Boss, BossID, mapinst, monsterid);
        }
        public static void Push(GoodsData g, HintType t, int zhanli = 0, bool bShowCloseBtn = false, bool bForceShowDialog = false)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QuickUseLogic", "Push", g, t, zhanli, bShowCloseBtn, bForceShowDialog);
        }
        public static void ShowAliveQuickUseData()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QuickUseLogic", "InvokeInterface", QuickUseInvokeMethod.ShowAliveQuickUseData , Global.CreateParams());
        }
        public static void ContinueQuickUse()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QuickUseLogic", "InvokeInterface", QuickUseInvokeMethod.ContinueQuickUse, Global.CreateParams());
        }
        public static void AddGoodsData(GoodsData modGoodsData, int oldGoodGCount, int newGoodGCount)
        {
            // Only goods that are non-null, have Site 0 and pass GoodIsCanQuickUse reach the
            // quick-use check; anything else, including null, falls through to ProcessBag.
            if (modGoodsData != null && modGoodsData.Site == 0 && GoodsManager.GoodIsCanQuickUse(modGoodsData.GoodsID))
            {
                int b = 0;

                // QuickCanUse fills b through ref, and the hint is shown only when it returns true
                // and b is above zero. For example, a call that returns true but leaves b at 0
                // falls through to ProcessBag.
                if (GoodsManager.QuickCanUse(modGoodsData, modGoodsData.GCount, ref b) && b > 0)
                {
                    HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QuickUseLogic", "InvokeInterface", QuickUseInvokeMethod.ShowQuickHint, Global.CreateParams(modGoodsData, oldGoodGCount, newGoodGCount));
                    // Returning here keeps hinted goods from also being sent to ProcessBag.
                    return;
                }
            }
            ProcessBag(modGoodsData, oldGoodGCount, newGoodGCount);
        }
        public static void ProcessBag(GoodsData modGoodsData, int oldGoodGCount, int newGoodGCount)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QuickUseLogic", "InvokeInterface", QuickUseInvokeMethod.ProcessBag, Global.CreateParams(modGoodsData, oldGoodGCount, newGoodGCount));
        }

        public static void ClearTouXian()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QuickUseLogic", "ClearTouXian");
        }
    }
}
