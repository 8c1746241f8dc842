// Stands in for the game server's NPCs: each NPC stands where the server's own table puts it
// (Tables/Npcs.xml); a role that enters the game is told of the NPCs of its map (CMD_SPR_NEWNPC,
// NPCRole), and its talks with them are answered, in the protocol's protobuf form:
//   CMD_SPR_SYNC_NPC_TALK         client: SyncNpcTalkReq {roleId, NpcID, Option (0 start, 1 end)}
//                                 server: SyncNpcTalkRsp {ret, NpcID, Option}
//   CMD_TASK_ZHIXIAN_FINISH_LIST  client: CSNpcZhiXianFinishData {npcId}
//                                 server: SCNpcZhiXianFinishData {errorCode, npcId, taskIds}
//   CMD_SPR_TELEPORTS_NPC         client: CS_NpcTeleportData {FormNpcID, ToNpcID, ToX, ToY, Dir}
//                                 server: CMD_SPR_CHANGEPOS ChangePosData {RoleID, toMapX, toMapY,
//                                         toMapDirection, ActionType 6}, then SC_NpcTeleportData {ErrorCode}
// Each is refused (ret -1, errorCode -1, ErrorCode -1) for an NPC that is not on the role's map. The
// branch tasks a role has finished at an NPC (taskIds) are none: the server gives no branch tasks. A
// teleport places the role where the target NPC stands in the server's table, as the client asks
// (GameScene.TeleportNpcToNpc sends that NPC's point of the map's npcs.xml), and tells the roles on
// the map of its new place; action 6 is the teleport of GameScene.ServerChangePos, which sets the
// sprite's place at once.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public partial class World
    {
        /// <summary>
        /// The NPC of the server's table with this id standing on the map, or null.
        /// </summary>
        private static XElement NpcOnMap(long npcID, int mapCode)
        {
            return Table.Rows("Npcs").FirstOrDefault(n => (long)n.Attribute("ID") == npcID && (int)n.Attribute("MapCode") == mapCode);
        }

        /// <summary>
        /// Tells the connection of each NPC on its role's map; its role's tasks, which an NPC's task
        /// marks and talk are read from, go before (SendTaskList).
        /// </summary>
        private void TellOfNpcs(Connection c)
        {
            foreach (var n in Table.Rows("Npcs").Where(n => (int)n.Attribute("MapCode") == c.Role.MapCode))
            {
                var npc = new NPCRole
                {
                    NpcID = (int)n.Attribute("ID"), MapCode = c.Role.MapCode, PosX = (int)n.Attribute("PosX"), PosY = (int)n.Attribute("PosY"),
                    Dir = (int)n.Attribute("Dir"), IsShow = true, MountStates = new Dictionary<int, long>(),
                };
                c.Send(TCPGameServerCmds.CMD_SPR_NEWNPC, DataHelper.ObjectToBytes(npc));
                Log("told connection " + c.ID + " (role " + c.Role.RoleID + ") of NPC " + npc.NpcID + " at " + npc.PosX + "," + npc.PosY + " on map " + npc.MapCode + " (CMD_SPR_NEWNPC)");
            }
        }

        /// <summary>
        /// A talk with an NPC starts or ends; the NPC must stand on the role's map.
        /// </summary>
        private void NpcTalk(Connection c, SyncNpcTalkReq req)
        {
            if (c.Role == null || req.roleId != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_SYNC_NPC_TALK of role " + req.roleId + " from connection " + c.ID);
                return;
            }
            var rsp = new SyncNpcTalkRsp { ret = NpcOnMap(req.NpcID, c.Role.MapCode) != null ? 0 : -1, NpcID = req.NpcID, Option = req.Option };
            c.Send(TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK, DataHelper.ObjectToBytes(rsp));
            Answered(c, TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK, "role " + req.roleId + (req.Option == 0 ? " starts" : " ends") + " talking with NPC " + req.NpcID + ", ret " + rsp.ret);
        }

        /// <summary>
        /// The branch tasks the role has finished at an NPC of its map.
        /// </summary>
        private void NpcFinishedTasks(Connection c, CSNpcZhiXianFinishData req)
        {
            if (c.Role == null)
            {
                Log("not answered: CMD_TASK_ZHIXIAN_FINISH_LIST from connection " + c.ID);
                return;
            }
            var rsp = new SCNpcZhiXianFinishData { errorCode = NpcOnMap(req.npcId, c.Role.MapCode) != null ? 1 : -1, npcId = req.npcId, taskIds = new List<int>() };
            c.Send(TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST, DataHelper.ObjectToBytes(rsp));
            Answered(c, TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST, "NPC " + req.npcId + " of role " + c.Role.RoleID + ", error code " + rsp.errorCode + ", " + rsp.taskIds.Count + " finished tasks");
        }

        /// <summary>
        /// A teleport from an NPC to an NPC, both on the role's map: the role stands where the target
        /// NPC does, and the roles on the map are told of its new place before the answer.
        /// </summary>
        private void TeleportNpc(Connection c, CS_NpcTeleportData req)
        {
            if (c.Role == null)
            {
                Log("not answered: CMD_SPR_TELEPORTS_NPC from connection " + c.ID);
                return;
            }
            XElement to = NpcOnMap(req.ToNpcID, c.Role.MapCode);
            var rsp = new SC_NpcTeleportData { ErrorCode = to != null && NpcOnMap(req.FormNpcID, c.Role.MapCode) != null ? 0 : -1 };
            int told = 0;
            if (rsp.ErrorCode == 0)
            {
                c.Role.PosX = (int)to.Attribute("PosX");
                c.Role.PosY = (int)to.Attribute("PosY");
                c.Role.Direction = req.Dir;
                c.Role.Moving = null;
                byte[] bytes = DataHelper.ObjectToBytes(new ChangePosData { RoleID = c.Role.RoleID, toMapX = c.Role.PosX, toMapY = c.Role.PosY, toMapDirection = req.Dir, ActionType = 6 });
                foreach (var other in new[] { c }.Concat(InView(c)))
                {
                    other.Send(TCPGameServerCmds.CMD_SPR_CHANGEPOS, bytes);
                    told++;
                }
            }
            c.Send(TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC, DataHelper.ObjectToBytes(rsp));
            Answered(c, TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC, rsp.ErrorCode == 0
                ? "role " + c.Role.RoleID + " teleported from NPC " + req.FormNpcID + " to NPC " + req.ToNpcID + ", now at " + c.Role.PosX + "," + c.Role.PosY + ", sent CMD_SPR_CHANGEPOS (160) to " + told + " clients"
                : "role " + c.Role.RoleID + " not teleported from NPC " + req.FormNpcID + " to NPC " + req.ToNpcID + ", error code " + rsp.ErrorCode);
        }
    }
}
