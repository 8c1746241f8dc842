using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The legion module.
    /// </summary>
    public class JunTuanModule : LogicModuleBase
    {
        /// <summary>
        /// Whether a role of the legion shows the demon-king legion's tag over its head; a role in
        /// no legion (0) shows none.
        /// </summary>
        public bool IsNeedShowMoWangJunTuanTag(int legionId)
        {
            return false;
        }
    }
}
