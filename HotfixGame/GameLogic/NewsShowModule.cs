using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The news module: the update notices the server announces, shown from the main UI's button.
    /// </summary>
    public class NewsShowModule : LogicModuleBase
    {
        /// <summary>
        /// Whether there is news to show; there is none until the server announces some.
        /// </summary>
        public bool GetIsHave()
        {
            return false;
        }

        /// <summary>
        /// Whether a news reward waits to be claimed; none without news.
        /// </summary>
        public bool GetIsReward()
        {
            return false;
        }
    }
}
