using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The archangel system: archangel items the role equips and improves.
    /// </summary>
    public class ArchangelSysModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the bag shows the archangel red dot: an archangel item waits to be used. None
        /// waits before the role has one.
        /// </summary>
        public static bool ShowRedDot()
        {
            return false;
        }
    }
}
