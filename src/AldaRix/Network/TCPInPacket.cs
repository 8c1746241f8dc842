/*
 * The caller fills SocketReceiveBuffer and then calls AssembleProtocol with the byte count. That
 * call copies the bytes onto the end of mPacketBytes and dispatches every complete packet from the
 * front. It then shifts any trailing partial packet down to index 0 for the next call.
 * SocketReceiveBuffer is read only at the start of the call, so it can be refilled once
 * AssembleProtocol returns.
 */
using System;
using ZalbeRia;

namespace AldaRix.Network
{
    /// <summary>
    /// Collects received bytes and cuts them into packets laid out as TCPOutPacket writes them:
    /// a 4-byte length (command id + body), a 2-byte command id, then the body. Each whole packet
    /// goes to TCPClient.OnPacketDataReceived.
    /// </summary>
    public class TCPInPacket
    {
        private TCPClient mClient;

        public byte[] SocketReceiveBuffer = new byte[(int)TCPCmdPacketSize.RECV_MAX_SIZE];

        private byte[] mPacketBytes = new byte[(int)TCPCmdPacketSize.RECV_MAX_SIZE];
        private int mPacketBytesSize = 0;

        public TCPInPacket(TCPClient client)
        {
            mClient = client;
        }

        public void AssembleProtocol(int count)
        {
            if (mPacketBytesSize + count > mPacketBytes.Length)
            {
                // The buffer grows to double its size, or to exactly the size needed if that is
                // larger. Pending bytes are copied across, so nothing already received is lost.
                byte[] bytes = new byte[Math.Max(mPacketBytes.Length * 2, mPacketBytesSize + count)];
                Array.Copy(mPacketBytes, 0, bytes, 0, mPacketBytesSize);
                mPacketBytes = bytes;
            }
            Array.Copy(SocketReceiveBuffer, 0, mPacketBytes, mPacketBytesSize, count);
            mPacketBytesSize += count;

            int offset = 0;
            while (mPacketBytesSize - offset >= TCPOutPacket.HEADER_SIZE)
            {
                // BitConverter reads in the machine's byte order, the same order TCPOutPacket
                // writes with.
                int length = BitConverter.ToInt32(mPacketBytes, offset);
                // Length counts the 2-byte command id plus the body, so 2 means an empty body. Any
                // value outside 2 to MAX_SIZE throws.
                if (length < 2 || length > (int)TCPCmdPacketSize.MAX_SIZE)
                {
                    throw new Exception("TCPInPacket bad packet length " + length);
                }
                // A packet takes 4 + length bytes: a length of 10 means 14 bytes on the wire and
                // an 8-byte body.
                if (mPacketBytesSize - offset < 4 + length)
                {
                    break;
                }
                int cmdID = BitConverter.ToUInt16(mPacketBytes, offset + 4);
                // The handler gets a view into mPacketBytes, which is shifted and overwritten once
                // this loop ends, so the handler must copy any bytes it keeps.
                mClient.OnPacketDataReceived(cmdID, mPacketBytes, offset + TCPOutPacket.HEADER_SIZE, length - 2);
                offset += 4 + length;
            }

            if (offset > 0)
            {
                mPacketBytesSize -= offset;
                Array.Copy(mPacketBytes, offset, mPacketBytes, 0, mPacketBytesSize);
            }
        }

        public void CheckBuffer(string checkpoint)
        {
            Debug.Log(string.Format("TCPInPacket CheckBuffer {0}: {1} bytes pending, buffer {2}", checkpoint, mPacketBytesSize, mPacketBytes.Length));
        }
    }
}
