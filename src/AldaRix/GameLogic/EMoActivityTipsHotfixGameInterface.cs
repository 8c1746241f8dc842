/*
 * Exposes one static call that runs the hotfix EMoActivityTips.GetFuBenTimesID and unboxes its
 * result as an int.
 */
using Framework.Hotfix;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class EMoActivityTipsHotfixGameInterface
    {
        public static int GetFuBenTimesID()
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EMoActivityTips", "GetFuBenTimesID");
        }
    }
}
