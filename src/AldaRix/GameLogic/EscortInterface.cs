/*
 * Forwards escort actions and queries to the hotfix EscortModule through
 * HotfixGameInterface.InvokeModuleMethod, each wrapper calling a module method whose name starts
 * with Static. No state is kept here; every call reads the module's current answer, and the
 * value-returning wrappers unbox or cast the result directly, so a null or mismatched result
 * throws.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class EscortInterface
    {

        public static void OpenNPCView(int npcID)
        {
            // npcID goes through Global.CreateParams before forwarding; the parameterless wrappers
            // below use the two-argument overload instead.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticOpenNPCView", Global.CreateParams(npcID));
        }

        public static void GoToNpc()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticGoToNpc");
        }

        public static void ShowHUDView()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticShowHUDView");
        }

        public static int GetVehicleRadius()
        {
            // Plain int unboxing: the module must return a boxed int, since a boxed long or other
            // numeric type throws here.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticGetRadius");
        }

        public static string GetLegionName(int id)
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticGetLegionName", Global.CreateParams(id));
        }

        public static string GetStateName()
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticGetStateName");
        }

        public static string GetStateImage()
        {
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticGetStateImage");
        }

        public static int GetEscortTimes()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticGetEscortTimes");
        }
        public static bool IsEscorting()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticIsEscorting");
        }

        public static bool IsShowingHUD()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.EscortModule", "StaticIsShowingHUD");
        }

    }
}
