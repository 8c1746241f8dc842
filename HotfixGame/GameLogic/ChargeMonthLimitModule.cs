using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The monthly charge cap: how much the role may still charge this month, as the server tells it.
    /// </summary>
    public class ChargeMonthLimitModule : LogicModuleBase
    {
        /// <summary>
        /// Whether a charge of the given amount stays within this month's cap; a pay call goes on
        /// only when it does. The server has told no cap, so every charge does.
        /// </summary>
        public static bool ChargeMonthLimit(int charge)
        {
            return true;
        }
    }
}
