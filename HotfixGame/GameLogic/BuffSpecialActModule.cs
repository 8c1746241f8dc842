using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The buff special-act module: the special acts that a sprite's buffs play.
    /// </summary>
    public class BuffSpecialActModule : LogicModuleBase
    {
        /// <summary>
        /// Stops the special acts of the sprite RID's buffs; a sprite the server sent no buffs
        /// for plays none.
        /// </summary>
        public static void RemoveBuffSpecialActByRID(long RID)
        {
        }
    }
}
