using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The team module: the leader's dungeon team and its members.
    /// </summary>
    public class TeamModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the role is a member of the leader's dungeon team; with no team (until the
        /// server forms one) no role is.
        /// </summary>
        public static bool IsPlayerInCopyTeam(long roleId)
        {
            return TeamHotfixGameInterface.GetCopyMemberTeamData(roleId) != null;
        }
    }
}
