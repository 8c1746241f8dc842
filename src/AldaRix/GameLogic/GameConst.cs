namespace AldaRix.GameLogic
{
    /// <summary>
    /// Game constants.
    /// </summary>
    public class GameConst
    {
        /// <summary>
        /// Keys of RoleData.RoleCommonUseIntPamams for the leader's task conditions.
        /// </summary>
        public enum LeaderTaskConditionType
        {
            FightState,
        }
    }
}
