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
            client.SocketEventHandler = (sender, e) => got.Add(e);
            var reader = new TCPInPacket(client);

            var hit = new SpriteInjuredData { attackerRoleID = 9001, injuredRoleID = 42, injure = 1234, attackerLevel = 60, hitToCoordX = 3100, hitToCoordY = -5 };
            byte[] body = DataHelper.ObjectToBytes(hit);
            var decoded = TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, body, 0, body.Length, (int)TCPGameServerCmds.CMD_INJURED);
            var text = TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, "42:7", (int)TCPGameServerCmds.CMD_SPR_QUERY_PINCHVALUE);
            byte[] stream = decoded.PackBuffer.Take(decoded.PacketDataSize).Concat(text.PackBuffer.Take(text.PacketDataSize)).ToArray();

            // The socket hands over whatever arrived: a header cut in two, then the rest of both packets.
            reader.SocketReceiveBuffer[0] = stream[0]; reader.SocketReceiveBuffer[1] = stream[1]; reader.SocketReceiveBuffer[2] = stream[2];
            reader.AssembleProtocol(3);
            System.Array.Copy(stream, 3, reader.SocketReceiveBuffer, 0, stream.Length - 3);
            reader.AssembleProtocol(stream.Length - 3);
            client.ProcessEventsMainThread();

            Assert.Equal(2, got.Count);
            Assert.Equal((int)TCPGameServerCmds.CMD_INJURED, got[0].CmdID);
            var read = Assert.IsType<SpriteInjuredData>(got[0].objectData);
            Assert.Equal(42, read.injuredRoleID);
            Assert.Equal(1234, read.injure);
            Assert.Equal(-5, read.hitToCoordY);
            Assert.Equal((int)TCPGameServerCmds.CMD_SPR_QUERY_PINCHVALUE, got[1].CmdID);
            Assert.Equal(new[] { "42", "7" }, got[1].fields);
        }
    }
}
