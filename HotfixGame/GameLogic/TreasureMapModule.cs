using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The treasure map module: the treasure maps a role digs and the mirrored maps they open.
    /// </summary>
    public class TreasureMapModule : LogicModuleBase
    {
        /// <summary>
        /// Whether a treasure map's mirror of the map hides the NPC; no mirror is open before the
        /// server opens one, so none is hidden.
        /// </summary>
        public static bool DetectionNpcVisible(NpcSprite npc)
        {
            return false;
        }
    }
}
