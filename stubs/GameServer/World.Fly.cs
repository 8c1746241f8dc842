// Stands in for the game server's relay of a role's fly states (a jump, its fall and landing, a
// glide, a sprint, back on the ground), in the protocol's protobuf form:
//   CMD_SPR_FLY_STATE  client: SpriteFlyStateData {roleID, mapCode, posX, posY, posZ, flyState, realFly}
//                      server: the same, with the role's map, to the other roles on the role's map;
//                      not back to the role's own client, whose handler would set the state again on
//                      its leader (a jump that starts itself over)
using System.Linq;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public partial class World
    {
        /// <summary>
        /// A role's fly state goes to the other roles on its map.
        /// </summary>
        private void RelayFlyState(Connection c, SpriteFlyStateData state)
        {
            if (c.Role == null || state.roleID != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_FLY_STATE of role " + state.roleID + " from connection " + c.ID);
                return;
            }
            state.mapCode = c.Role.MapCode;
            byte[] bytes = DataHelper.ObjectToBytes(state);
            var to = InView(c).ToList();
            foreach (var other in to)
                other.Send(TCPGameServerCmds.CMD_SPR_FLY_STATE, bytes);
            Answered(c, TCPGameServerCmds.CMD_SPR_FLY_STATE, "role " + state.roleID + " fly state " + (FlyState)state.flyState + " at " + state.posX + "," + state.posY + "," + state.posZ
                + ", relayed to " + to.Count + " clients");
        }
    }
}
