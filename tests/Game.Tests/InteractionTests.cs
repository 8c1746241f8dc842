/*
 * Drives the in-process game server's interaction handlers over a real loopback socket and reads
 * each answer back from the client end of that socket. One role on one connection goes through
 * five steps in turn: entering the game, reordering its action ring, saving an action's lines,
 * unlocking an action with goods and resetting. Each step relies on the state the previous one
 * left in the world, so the order of the calls matters.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    public class InteractionTests
    {
        [Fact]
        public void TheServerKeepsTheRingsOrderAndAnActionsLinesUnlocksWithGoodsAndPutsTheRingBack()
        {
            // Port 0 lets the system pick a free port, and the actual port is read back from
            // LocalEndpoint when the client connects.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                var world = new GameServer.World(1);
                var role = new GameServer.Role { RoleID = 1, MapCode = 1, PosX = 1050, PosY = 1050 };
                // AcceptSocket blocks until a client connects, so Connect must come first; the
                // server writes its answers to the accepted socket and the client reads them from
                // answers.
                var c = new GameServer.Connection(listener.AcceptSocket(), world) { Role = role };
                Stream answers = client.GetStream();
                // Each read waits at most 5 s, so a missing answer fails the test instead of
                // hanging it.
                answers.ReadTimeout = 5000;
                // A new role uses the table's actions 1 and 2, both on its ring.
                SCSendInteraction told = Enter(world, c, answers);
                Assert.Equal(new[] { 1, 2 }, told.actions.Select(a => a.id));
                Assert.Equal(new[] { 1, 2 }, told.FirstTenActions);

                // The new order is kept and told again; one naming an action the role does not use is refused.
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX, DataHelper.ObjectToBytes(new CSChangeActionIndex { roleID = 1, actionids = new List<int> { 2, 1 } }));
                // A change of order is answered twice: first the result, with error code 0, then
                // an interaction message carrying the new ring, so the two reads must follow that
                // order.
                Assert.Equal(0, ServerAnswers.Read<SCChangeActionIndex>(answers, TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX).errorCode);
                Assert.Equal(new[] { 2, 1 }, ServerAnswers.Read<SCSendInteraction>(answers, TCPGameServerCmds.CMD_SPR_SEND_INTERACTION).FirstTenActions);
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX, DataHelper.ObjectToBytes(new CSChangeActionIndex { roleID = 1, actionids = new List<int> { 1, 3 } }));
                // Action 3 is not yet on the role's ring, so the list 1, 3 is refused with a
                // negative code, and the later entry still reports the order 2, 1.
                Assert.True(ServerAnswers.Read<SCChangeActionIndex>(answers, TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX).errorCode < 0);

                // An action's lines are kept and answered; the next entry carries them and the order.
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT, DataHelper.ObjectToBytes(new CSChangeActionContent { roleID = 1, actionid = 1, actionstr = "Hello all", interactstr = "Hello you" }));
                var content = ServerAnswers.Read<SCChangeActionContent>(answers, TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT);
                Assert.Equal(new object[] { 0, 1, "Hello all", "Hello you" }, new object[] { content.errorCode, content.actionid, content.actionstr, content.interactstr });
                told = Enter(world, c, answers);
                Assert.Equal(new[] { 2, 1 }, told.FirstTenActions);
                // actions[0] is action 1 here, because the action list stays in id order while
                // FirstTenActions carries the ring order.
                Assert.Equal(new[] { "Hello all", "Hello you" }, new[] { told.actions[0].actionstr, told.actions[0].interactstr });

                // Action 3 is unlocked by one of goods 2003: refused without, unlocked with, the goods taken.
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION, DataHelper.ObjectToBytes(new CSUnlockAction { roleID = 1, actionid = 3 }));
                Assert.True(ServerAnswers.Read<SCUnlockAction>(answers, TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION).errorCode < 0);
                // Puts one of goods 2003 straight into the server-side role's bag, so the second
                // unlock has what it takes.
                role.Goods.Add(new GoodsData { Id = 1, GoodsID = 2003, GCount = 1 });
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION, DataHelper.ObjectToBytes(new CSUnlockAction { roleID = 1, actionid = 3 }));
                var unlocked = ServerAnswers.Read<SCUnlockAction>(answers, TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION);
                Assert.Equal(new[] { 0, 3 }, new[] { unlocked.errorCode, unlocked.actionid });
                Assert.Equal(new[] { 1, 2, 3 }, ServerAnswers.Read<SCSendInteraction>(answers, TCPGameServerCmds.CMD_SPR_SEND_INTERACTION).actions.Select(a => a.id));
                // With GCount 1, unlocking removes the whole entry rather than leaving it at zero.
                Assert.Empty(role.Goods);

                // The reset puts the ring back to the table's and tells it.
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_RESET_INTERACTION, new byte[0]);
                Assert.Equal(new[] { 1, 2 }, ServerAnswers.Read<SCSendInteraction>(answers, TCPGameServerCmds.CMD_SPR_SEND_INTERACTION).FirstTenActions);
            }
            listener.Stop();
        }

        /// <summary>
        /// Enters the game as role 1 and reads the interaction message the server sends for it,
        /// which carries both the action list and the ring order.
        /// </summary>
        static SCSendInteraction Enter(GameServer.World world, GameServer.Connection c, Stream answers)
        {
            world.Handle(c, (int)TCPGameServerCmds.CMD_PLAY_GAME, DataHelper.ObjectToBytes(new CSPlayGameReq { roleId = 1 }));
            return ServerAnswers.Read<SCSendInteraction>(answers, TCPGameServerCmds.CMD_SPR_SEND_INTERACTION);
        }
    }
}
