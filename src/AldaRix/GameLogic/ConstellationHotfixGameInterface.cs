/*
 * Forwards constellation and related dungeon requests from game code to hotfix modules named by
 * string, through HotfixManager.InvokeStatic. Most calls target ConstellationModule. The NPC
 * dialog and dialog-id methods switch to GoldenArmyCSModule when Global.IsKuaFuMap() returns true,
 * and the golden-army goods and dungeon-reset calls always go there. Arguments are wrapped with
 * Global.CreateParams, and replies are unboxed to the value type the caller expects. No state is
 * kept here.
 */
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class ConstellationHotfixGameInterface
    {
        public static void OpenConstellationListUI(int vActivityId)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ConstellationModule", "OpenConstellationUI", Global.CreateParams(vActivityId));
        }

        public static void Constellation_NpcDialog(long nMonsterId)
        {
            // The call uses the same method name, NPCDialog_UpMsg, on whichever module the map
            // check selects, and the monster id is wrapped the same way in both branches.
            if (Global.IsKuaFuMap())
            {
                HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GoldenArmyCSModule", "NPCDialog_UpMsg", Global.CreateParams(nMonsterId));
            }
            else
            {
                HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ConstellationModule", "NPCDialog_UpMsg", Global.CreateParams(nMonsterId));
            }
        }

        public static void UseGoodsOfConstellation(long lGoodsDBId, int nGoodsId)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ConstellationModule", "UseGoodsOfConstellation",Global.CreateParams(lGoodsDBId,nGoodsId));
        }

        public static long GetAotoRoadPointId()
        {

            // The boxed reply is unboxed straight to long, so a null reply throws
            // NullReferenceException and a boxed int or other type throws InvalidCastException
            // here.
            return (long)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ConstellationModule", "GetAotoRoadPointId");
        }

        public static void UseGoodsOfBigAngelProof(long lGoodsDBId, int nGoodsId)
        {
        }

        static public void ConstellationStartFighting()
        {
        }

        public static bool WhetherShowObject()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ConstellationModule", "GetObjectShowLevel");
        }

        public static void SetConstellationMonsterVisibility(MonsterSprite vMonsterSprite)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ConstellationModule", "SetConstellationMonsterVisibility",Global.CreateParams(vMonsterSprite));
        }

        static public void SetNPCDialogId(int vMonsterId)
        {
            // Routing mirrors Constellation_NpcDialog, but the method names differ per module:
            // SetGoldenArmyNPCDialogId on KuaFu maps and SetNPCDialogId otherwise.
            if (Global.IsKuaFuMap())
                HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GoldenArmyCSModule", "SetGoldenArmyNPCDialogId",Global.CreateParams(vMonsterId));
            else
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ConstellationModule", "SetNPCDialogId", Global.CreateParams(vMonsterId));
        }

        public static void UseGoodsOfGoldenArmy(long lGoodsDBId, int nGoodsId)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GoldenArmyCSModule", "UseGoodsOfGoldenArmy", Global.CreateParams(lGoodsDBId, nGoodsId));
        }

        public static void ResetDungeonData()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GoldenArmyCSModule", "ResetDungeonData");
        }
    }
}
