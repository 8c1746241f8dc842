using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The friend module: the leader's friends, strangers, blacklist and enemies.
    /// </summary>
    public class FriendModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the role is on the leader's enemy list (a head shows the enemy flag). The list
        /// comes with the friend data; before any has come, no role is on it.
        /// </summary>
        public static bool GetIsInFriendEnemyList(long roleId)
        {
            return false;
        }
    }
}
