/*
 * Opens treasure-map views and passes treasure-map actions to the hotfix TreasureMapModule by
 * method name, holding no state of its own.
 */
using Framework.Hotfix;
using Server.Data;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server;

namespace AldaRix.GameLogic
{
    public class TreasureMapHotfixGameInterface
    {
        //打开藏宝图界面，已迁移到热更UI

        public static void OpenTreasureMap()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TreasureMapModule", "OpenTreasureMap");
        }

        public static void EndOfPathfindingExecuteAction()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TreasureMapModule", "EndOfPathfindingExecuteAction");
        }

        public static void OpenAgencyNpcDialog()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TreasureMapModule", "OpenAgencyNpcDialog");
        }

        public static void OpenTreasureMapAgency()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TreasureMapModule", "OpenTreasureMapAgency");
        }

        public static void OpenTreasureMapAgencyInBag()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TreasureMapModule", "OpenTreasureMapAgencyInBag");
        }

        public static bool DetectionNpcVisible(NpcSprite tNpcSprite)
        {
            // The NPC sprite is passed as a bare argument, and the module decides visibility. The
            // result must be a boxed bool.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TreasureMapModule", "DetectionNpcVisible",tNpcSprite);
        }

        public static void UseTreasureMap_UpMsg(long nGoodsDBId, int nGoodsID)
        {
            // The database id and the goods id are passed as two separate arguments, in that
            // order.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TreasureMapModule", "UseTreasureMap_UpMsg", nGoodsDBId, nGoodsID);
        }


    }
}
