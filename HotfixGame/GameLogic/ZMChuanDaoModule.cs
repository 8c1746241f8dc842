using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The alliance teaching module: the teaching sessions the server runs for an alliance.
    /// </summary>
    public class ZMChuanDaoModule : LogicModuleBase
    {
        /// <summary>
        /// Whether a teaching session is running, during which the leader neither walks a path nor
        /// joins another activity; with hintText the player is told so. None runs until the server
        /// starts one.
        /// </summary>
        public static bool IsDuringChuanDaoInterface(bool hintText)
        {
            return false;
        }
    }
}
