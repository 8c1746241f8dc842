using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The title module: the titles a role owns and wears.
    /// </summary>
    public class TitleModule : LogicModuleBase
    {
        /// <summary>
        /// Whether an owned title is worth wearing; with no titles (until the server sends the
        /// role's) none is.
        /// </summary>
        public static bool HaveCanUseTitleStatic()
        {
            return false;
        }
    }
}
