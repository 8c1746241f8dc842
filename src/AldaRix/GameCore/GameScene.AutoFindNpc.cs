/*
 * Sends the leader straight to a task NPC that walks along a path, using the NPC sprite's live
 * position instead of a fixed point. It applies only to NPC-dialog actions whose task target NPC
 * has a configured move path and is currently loaded as a sprite.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// 同地图寻路找NPC：任务目标NPC沿路径移动时，直接寻路到它当前的位置（见CheckIsLeaderMoveToNpc）。
        /// Returns false when the target is not such an NPC, so the caller routes to target itself.
        /// </summary>
        private bool AutoFindNpc(Point target, ExtActionTypes extActionType)
        {
            if (extActionType != ExtActionTypes.EXTACTION_NPCDLG)
                return false;

            int npcID = GameInstance.LocalData.TaskTargetNpcID;
            // A negative id means there is no current task target NPC.
            if (npcID < 0)
                return false;

            NPCInfoVO infoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcID);
            // NPCs without a move path stay at their configured point, so the caller's own target
            // works for them and this method declines.
            if (infoVO == null || infoVO.MovePath.Length <= 0)
                return false;

            // NPC sprites are registered under NPC_ROLE_BEGIN plus the config id, so the same
            // offset must be added here.
            NpcSprite npcSprite = ObjectsManager.FindSprite(ObjectsManager.NPC_ROLE_BEGIN + npcID) as NpcSprite;
            if (npcSprite == null)
                return false;

            // The pending action is recorded before pathing starts, so it is already set when the
            // leader arrives. The return value is the path request's result, so a failed path also
            // lets the caller fall back.
            TargetExtActionType = extActionType;
            return LeaderFind2DPathAndMove(npcSprite.Coordinate, 2, (int)extActionType);
        }
    }
}
