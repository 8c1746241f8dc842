using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The castle siege module: the siege and the NPCs it holds.
    /// </summary>
    public class LuoLanChengZhanModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the siege lets the NPC show; every NPC shows before the server tells of a siege.
        /// </summary>
        public static bool CanShowNpc(int npcID)
        {
            return true;
        }
    }
}
