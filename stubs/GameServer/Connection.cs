// Stands in for the game's login and game server: one client connection. What the client sends is
// scrambled as Server.Tools.DataHelper.SortBytes does it, with a key that starts at 0 on each
// connection; unscrambled, it is packets of an int32 length (command id + body), a uint16 command id
// and the body. What goes back is the same packet layout, plain.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using AldaRix.Network;

namespace GameServer
{
    public class Connection
    {
        private static int sLastID;

        private readonly Socket mSocket;
        private readonly World mWorld;
        private byte mKey;

        public readonly int ID = ++sLastID;

        /// <summary>
        /// The account this connection signed in to the game server with (CMD_LOGIN_ON), or null.
        /// </summary>
        public Account Account;

        /// <summary>
        /// The role this connection entered the game with (CMD_INIT_GAME), or null.
        /// </summary>
        public Role Role;

        /// <summary>
        /// Set once the role is in the game on this connection (CMD_PLAY_GAME); moves and chat go to
        /// such connections.
        /// </summary>
        public bool Playing;

        public Connection(Socket socket, World world)
        {
            mSocket = socket;
            mWorld = world;
        }

        public void Run()
        {
            World.Log("connection " + ID + " opened from " + mSocket.RemoteEndPoint);
            var pending = new MemoryStream();
            var buffer = new byte[65536];
            try
            {
                int count;
                while ((count = mSocket.Receive(buffer)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        byte plain = (byte)(buffer[i] ^ mKey);
                        mKey = (byte)(mKey + plain);
                        pending.WriteByte(plain);
                    }
                    byte[] data = pending.GetBuffer();
                    int size = (int)pending.Length, offset = 0;
                    while (size - offset >= TCPOutPacket.HEADER_SIZE)
                    {
                        int length = BitConverter.ToInt32(data, offset);
                        if (length < 2 || length > (int)TCPCmdPacketSize.MAX_SIZE)
                            throw new InvalidDataException("bad packet length " + length);
                        if (size - offset < 4 + length)
                            break;
                        int cmd = BitConverter.ToUInt16(data, offset + 4);
                        var body = new byte[length - 2];
                        Array.Copy(data, offset + TCPOutPacket.HEADER_SIZE, body, 0, body.Length);
                        mWorld.Handle(this, cmd, body);
                        offset += 4 + length;
                    }
                    var rest = new MemoryStream();
                    rest.Write(data, offset, size - offset);
                    pending = rest;
                }
            }
            catch (Exception e) when (e is SocketException || e is InvalidDataException || e is ObjectDisposedException)
            {
                World.Log("connection " + ID + ": " + e.Message);
            }
            mWorld.Closed(this);
            mSocket.Close();
        }

        public void Send(TCPGameServerCmds cmd, byte[] body)
        {
            var packet = new byte[TCPOutPacket.HEADER_SIZE + body.Length];
            BitConverter.GetBytes(body.Length + 2).CopyTo(packet, 0);
            BitConverter.GetBytes((ushort)cmd).CopyTo(packet, 4);
            body.CopyTo(packet, TCPOutPacket.HEADER_SIZE);
            try
            {
                lock (mSocket)
                    mSocket.Send(packet);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                World.Log("connection " + ID + ": " + cmd + " not sent: " + e.Message);
            }
        }

        public void Send(TCPGameServerCmds cmd, string text)
        {
            Send(cmd, new UTF8Encoding(false).GetBytes(text));
        }
    }
}
