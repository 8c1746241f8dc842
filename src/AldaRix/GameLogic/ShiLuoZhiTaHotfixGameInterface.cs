/*
 * Routes tower calls from the client to the hotfix ShiLuoZhiTaModule, wrapping each argument in a
 * new object array and keeping no state.
 */
namespace AldaRix.GameLogic
{
    using Framework.Hotfix;
    using Server.Data;
    using AldaRix.GameFramework;
    using Server;
    public class ShiLuoZhiTaHotfixGameInterface
    {
        public static void Send_CMD_SPR_TOWER_GET_UI_INFO(TowerType type)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ShiLuoZhiTaModule", 
                                                   "Send_CMD_SPR_TOWER_GET_UI_INFO", new object[] { type });
        }

        /// <summary>
        /// The pass data object is forwarded as it is, for the hotfix module to handle.
        /// </summary>
        public static void FUBENPASSNOTIFYRespond(FuBenTongGuanData fuBenPassData)
        {
             HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ShiLuoZhiTaModule",
                                                   "FUBENPASSNOTIFYRespond", new object[] { fuBenPassData });
        }

        public static bool GetCurrentLayerIsPlayBirthAnim()
        {
            // The hotfix method must return a boxed bool, or this cast throws.
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ShiLuoZhiTaModule", 
                                                                "GetCurrentLayerIsPlayBirthAnim");
        }

        public static void UpdateHongDian()
        {
            // The wrapper name and the target name differ: this calls RefreshShiLuoZhiTaRed.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ShiLuoZhiTaModule", 
                                                   "RefreshShiLuoZhiTaRed");
        }
    }
}
