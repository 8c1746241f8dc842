using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The meditation module: whether the leader meditates and how far the meditation has run.
    /// </summary>
    public class MingXiangModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the leader meditates; not until the server starts a meditation.
        /// </summary>
        public bool IsMingXianging
        {
            get { return false; }
        }

        /// <summary>
        /// How far the meditation has run, the fill of the main UI's meditation icon; none without one.
        /// </summary>
        public float GetCurrentMingXiangTime()
        {
            return 0f;
        }
    }
}
