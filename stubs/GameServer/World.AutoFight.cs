// Stands in for the game server's auto-fight switch: which roles fight on their own, kept in memory,
// and the answer to a role's start and end. The fight itself is the client's: it casts as a player
// does, and each cast is answered as any other (World.Monsters.cs). In the protocol's protobuf form:
//   CMD_SPR_AUTOFIGHT  client: CSAutoFight {roleID, fightType: 1 starts, 3 (AUTOFIGHT_PEACE) ends}
//                      server: SCAutoFight {State: 1 while the role fights on its own, else 0; RoleID;
//                      FightType: AUTOFIGHT_NORMAL while it fights, AUTOFIGHT_PEACE once it has ended;
//                      Tag: the fightType asked}
using System.Collections.Generic;
using AldaRix.GameLogic;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public partial class World
    {
        /// <summary>
        /// The roles fighting on their own, by role id.
        /// </summary>
        private readonly HashSet<long> mAutoFighting = new HashSet<long>();

        private void AutoFight(Connection c, CSAutoFight req)
        {
            if (c.Role == null || req.roleID != c.Role.RoleID || (req.fightType != 1 && req.fightType != (int)AutoFightTypes.AUTOFIGHT_PEACE))
            {
                Log("not answered: CMD_SPR_AUTOFIGHT of role " + req.roleID + ", fight type " + req.fightType + ", from connection " + c.ID);
                return;
            }
            if (req.fightType == 1)
                mAutoFighting.Add(c.Role.RoleID);
            else
                mAutoFighting.Remove(c.Role.RoleID);
            bool fighting = mAutoFighting.Contains(c.Role.RoleID);
            var rsp = new SCAutoFight
            {
                State = fighting ? 1 : 0, RoleID = c.Role.RoleID, Tag = req.fightType,
                FightType = (int)(fighting ? AutoFightTypes.AUTOFIGHT_NORMAL : AutoFightTypes.AUTOFIGHT_PEACE),
            };
            c.Send(TCPGameServerCmds.CMD_SPR_AUTOFIGHT, DataHelper.ObjectToBytes(rsp));
            Answered(c, TCPGameServerCmds.CMD_SPR_AUTOFIGHT, "role " + rsp.RoleID + (fighting ? " fights on its own" : " ends its auto-fight")
                + " on map " + c.Role.MapCode + " at " + c.Role.PosX + "," + c.Role.PosY + ", state " + rsp.State + ", " + (AutoFightTypes)rsp.FightType + ", tag " + rsp.Tag);
        }
    }
}
