// Stands in for the game server's interaction actions: the actions a role can use are the rows of the
// server's own table (Tables/Interactions.xml), in the protocol's protobuf form:
//   CMD_SPR_SEND_INTERACTION  server: SCSendInteraction {roleID, actions, FirstTenActions (the first
//                             ten)}, sent after CMD_PLAY_GAME's answer
//   CMD_SPR_USE_INTERACTION   client: CSUseInteraction {roleID, actionid (-1 stops), otherRoleid}
//                             server: SCUseInteraction {roleID, actionid} to the roles on the user's
//                             map; an action the role cannot use is not relayed.
using System.Linq;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public partial class World
    {
        private static int[] Interactions()
        {
            return Table.Rows("Interactions").Select(row => (int)row.Attribute("ID")).ToArray();
        }

        /// <summary>
        /// The actions the role can use, as the client reads them on entering the game.
        /// </summary>
        private void SendInteractions(Connection c)
        {
            int[] ids = Interactions();
            var msg = new SCSendInteraction { roleID = c.Role.RoleID, actions = ids.Select(id => new InteractionInfo { id = id }).ToList(), FirstTenActions = ids.Take(10).ToList() };
            c.Send(TCPGameServerCmds.CMD_SPR_SEND_INTERACTION, DataHelper.ObjectToBytes(msg));
            Answered(c, TCPGameServerCmds.CMD_SPR_SEND_INTERACTION, "role " + c.Role.RoleID + "'s actions: " + string.Join(", ", ids));
        }

        /// <summary>
        /// A role plays an action it can use, or stops one (-1); the roles on its map are told.
        /// </summary>
        private void UseInteraction(Connection c, CSUseInteraction req)
        {
            if (c.Role == null || req.roleID != c.Role.RoleID || (req.actionid != -1 && !Interactions().Contains(req.actionid)))
            {
                Log("not answered: CMD_SPR_USE_INTERACTION of role " + req.roleID + ", action " + req.actionid + " from connection " + c.ID);
                return;
            }
            byte[] bytes = DataHelper.ObjectToBytes(new SCUseInteraction { roleID = req.roleID, actionid = req.actionid });
            var to = InGame().Where(x => x.Role.MapCode == c.Role.MapCode).ToList();
            foreach (var other in to)
                other.Send(TCPGameServerCmds.CMD_SPR_USE_INTERACTION, bytes);
            Answered(c, TCPGameServerCmds.CMD_SPR_USE_INTERACTION, "role " + req.roleID + " plays action " + req.actionid + ", relayed to " + to.Count + " clients");
        }
    }
}
