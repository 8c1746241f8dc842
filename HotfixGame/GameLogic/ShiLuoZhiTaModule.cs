using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The lost tower module: the role's tower floors and their rewards.
    /// </summary>
    public class ShiLuoZhiTaModule : LogicModuleBase
    {
        /// <summary>
        /// Sets the tower's red dot after the role's attributes change; no reward waits before
        /// the server sends the role's tower.
        /// </summary>
        public static void RefreshShiLuoZhiTaRed()
        {
        }
    }
}
