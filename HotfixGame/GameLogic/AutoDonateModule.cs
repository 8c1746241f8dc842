using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The donation module: equipment in the bag that the role may donate to its faction.
    /// </summary>
    public class AutoDonateModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the bag's donation red dot shows: something in the bag may be donated. Nothing
        /// may be until the role's faction asks for donations.
        /// </summary>
        public static bool DetectionJuanxianRedDot()
        {
            return false;
        }
    }
}
