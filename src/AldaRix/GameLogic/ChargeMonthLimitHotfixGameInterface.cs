/// ChargeMonthLimit界面
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class ChargeMonthLimitHotfixGameInterface
    {
        public static bool GetChargeMonthLimit(int charge)
        {
            // charge is forwarded as the only argument, and the bool cast throws if the hotfix
            // call returns null or a non-bool.
            return (bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChargeMonthLimitModule", "ChargeMonthLimit", charge);
        }
    }
}
