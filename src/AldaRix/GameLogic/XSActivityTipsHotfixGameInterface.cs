/*
 * Exposes one static call that runs the hotfix XSActivityTips.GetXueSeTimesID and unboxes its
 * result as an int.
 */
using Framework.Hotfix;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class XSActivityTipsHotfixGameInterface
    {
        public static int GetXueSeTimesID()
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XSActivityTips", "GetXueSeTimesID");
        }
    }
}
