/*
 * Forwards PaiMaiHang view actions to the hotfix PaiMaiHangManager by method name. IsReOpen
 * forwards its flag only while the PaiMaiHang view exists.
 */
using AldaRix.GameFramework;
using Server.Data;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class PaiMaiHangGameInterface
    {
        public static void IsReOpen(int flag)
        {
            // When UIViewManager has no PaiMaiHang view, the flag is dropped and nothing is sent.
            if (UIViewManager.Instance.GetView(UIViewID.PaiMaiHang) != null)
            {
                HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.PaiMaiHangManager","SetReopen",flag);
            }
        }
        public static void OpenView()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.PaiMaiHangManager", "OpenView");
        }

        public static void OpenDefaultUI()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.PaiMaiHangManager", "OpenDefaultUI");
        }

        public static void Clear()
        {
            // Clear is forwarded under the name ClearReopenUIData.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.PaiMaiHangManager", "ClearReopenUIData");
        }
    }
}
