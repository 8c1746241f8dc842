using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The unique skill module: the unique skills a role has learned and their rage.
    /// </summary>
    public class UniqueSkillModule : LogicModuleBase
    {
        /// <summary>
        /// Whether auto-fight casts unique skills (above 0); not before the server gives the role any.
        /// </summary>
        public int GetAutoUseUniqueSkillSet()
        {
            return 0;
        }
    }
}
