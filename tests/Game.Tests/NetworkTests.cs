/*
 * Feeds bytes built by TCPOutPacket into TCPInPacket's receive buffer by hand, as a socket would,
 * and checks what reaches the client's event handler. AssembleProtocol gathers the received bytes
 * into whole packets, and ProcessEventsMainThread then delivers them to SocketEventHandler, so it
 * must run after the bytes are in. The tests cover a binary body, a text body of colon-separated
 * fields, a header split across two receives and a nested RoleData with bag goods.
 */
using System.Collections.Generic;
using System.Linq;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    public class NetworkTests : EngineTest
    {
        [Fact]
        public void PacketsWrittenByTCPOutPacketReachTheHandlerAsTheServerSentThem()
        {
            var client = new TCPClient();
            var got = new List<SocketConnectEventArgs>();
            // The handler collects every event in arrival order, so both the count and the order
            // can be checked.
            client.SocketEventHandler = (sender, e) => got.Add(e);
            var reader = new TCPInPacket(client);

            var hit = new SpriteInjuredData { attackerRoleID = 9001, injuredRoleID = 42, injure = 1234, attackerLevel = 60, hitToCoordX = 3100, hitToCoordY = -5 };
            byte[] body = DataHelper.ObjectToBytes(hit);
            // Both packets come from the client's OutPacketPool; a binary body is given as buffer,
            // offset and length, while the string overload takes the text itself.
            var decoded = TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, body, 0, body.Length, (int)TCPGameServerCmds.CMD_INJURED);
            var text = TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, "42:7", (int)TCPGameServerCmds.CMD_SPR_QUERY_PINCHVALUE);
            // Only the first PacketDataSize bytes of each PackBuffer belong to the packet, so the
            // rest of the pooled buffer is cut off before the two packets are joined into one
            // stream.
            byte[] stream = decoded.PackBuffer.Take(decoded.PacketDataSize).Concat(text.PackBuffer.Take(text.PacketDataSize)).ToArray();

            // The socket hands over whatever arrived: a header cut in two, then the rest of both packets.
            reader.SocketReceiveBuffer[0] = stream[0]; reader.SocketReceiveBuffer[1] = stream[1]; reader.SocketReceiveBuffer[2] = stream[2];
            // Three bytes are not a whole packet, so they must be kept until more arrive rather
            // than dispatched.
            reader.AssembleProtocol(3);
            // The second receive starts again at index 0 of the buffer and carries the rest of the
            // first packet followed by the whole second one.
            System.Array.Copy(stream, 3, reader.SocketReceiveBuffer, 0, stream.Length - 3);
            reader.AssembleProtocol(stream.Length - 3);
            client.ProcessEventsMainThread();

            Assert.Equal(2, got.Count);
            Assert.Equal((int)TCPGameServerCmds.CMD_INJURED, got[0].CmdID);
            // The CMD_INJURED body arrives already decoded into objectData, while the text packet
            // arrives split into fields.
            var read = Assert.IsType<SpriteInjuredData>(got[0].objectData);
            Assert.Equal(42, read.injuredRoleID);
            Assert.Equal(1234, read.injure);
            // The negative Y checks that signed values survive the codec.
            Assert.Equal(-5, read.hitToCoordY);
            Assert.Equal((int)TCPGameServerCmds.CMD_SPR_QUERY_PINCHVALUE, got[1].CmdID);
            Assert.Equal(new[] { "42", "7" }, got[1].fields);
        }

        [Fact]
        public void RoleDataWithBagGoodsArrivesWholeThroughThePacketCode()
        {
            var client = new TCPClient();
            var got = new List<SocketConnectEventArgs>();
            client.SocketEventHandler = (sender, e) => got.Add(e);
            var reader = new TCPInPacket(client);

            var role = new RoleData { RoleID = 7, OccupationID = 2, MapCode = 1, PosX = 1050, PosY = 950, GoodsDataList = new List<GoodsData>
            {
                new GoodsData { Id = 11, GoodsID = 1001, GCount = 1, BagIndex = 0, ExcellenceDic = new Dictionary<long, double> { { 3, 1.5 } } },
                new GoodsData { Id = 12, GoodsID = 1002, GCount = 5, BagIndex = 1, WashProps = new List<int> { 4, 9 } },
            } };
            byte[] body = DataHelper.ObjectToBytes(role);
            var packet = TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, body, 0, body.Length, (int)TCPGameServerCmds.CMD_INIT_GAME);
            // Here the whole packet fits in one receive, copied to the start of the buffer.
            System.Array.Copy(packet.PackBuffer, reader.SocketReceiveBuffer, packet.PacketDataSize);
            reader.AssembleProtocol(packet.PacketDataSize);
            client.ProcessEventsMainThread();

            var e = Assert.Single(got);
            // CMD_INIT_GAME arrives as raw bytesData, so the test decodes the RoleData with the
            // same DataHelper that encoded it.
            var read = DataHelper.BytesToObject<RoleData>(e.bytesData, 0, e.bytesData.Length);
            Assert.Equal(7, read.RoleID);
            Assert.Equal(1050, read.PosX);
            Assert.Equal(new[] { 1001, 1002 }, read.GoodsDataList.Select(g => g.GoodsID));
            Assert.Equal(5, read.GoodsDataList[1].GCount);
            Assert.Equal(1, read.GoodsDataList[1].BagIndex);
            // The dictionary and the list inside the goods check that nested collections come
            // through, not only the top-level fields.
            Assert.Equal(1.5, read.GoodsDataList[0].ExcellenceDic[3]);
            Assert.Equal(new[] { 4, 9 }, read.GoodsDataList[1].WashProps);
        }
    }
}
