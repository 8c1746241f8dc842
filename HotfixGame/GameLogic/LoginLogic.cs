using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The login module: the login stage opens its UI through LoginHotfixGameInterface.
    /// </summary>
    public class LoginLogic : LogicModuleBase
    {
        public static void OpenLoginUI()
        {
            Debug.Log("[LoginLogic] OpenLoginUI");
        }
    }
}
