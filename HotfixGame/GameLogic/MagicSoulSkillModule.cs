using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The magic soul module: the magic souls a role transforms into and their skills.
    /// </summary>
    public class MagicSoulSkillModule : LogicModuleBase
    {
        /// <summary>
        /// Whether a press of the fly button goes on to flying; a magic soul the server has given
        /// may take it instead. It goes on before the server gives one.
        /// </summary>
        public static bool IsMagicSoulHandle()
        {
            return true;
        }
    }
}
