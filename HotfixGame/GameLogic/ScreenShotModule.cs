using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The screenshot module: the photo mode, in which clicks on the scene select nothing.
    /// </summary>
    public class ScreenShotModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the photo mode is on; not until the player turns it on.
        /// </summary>
        public bool GetIsInScreenShot()
        {
            return false;
        }
    }
}
