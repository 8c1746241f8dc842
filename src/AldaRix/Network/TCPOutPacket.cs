/*
 * Builds one outgoing packet. MakeTCPOutPacket takes an instance from the pool, or creates one,
 * sets PacketCmdID and calls FinalWriteData. FinalWriteData writes the header and body into
 * PackBuffer and keeps a separate copy of the body as SendData. PackBuffer is regrown only when it
 * is too small, so it can be longer than the packet. Only its first PacketDataSize bytes are the
 * packet.
 */
using System;
using System.Text;

namespace AldaRix.Network
{
    /// <summary>
    /// One packet to send: a 4-byte length (command id + body), a 2-byte command id, then the
    /// body. PackBuffer[0 .. PacketDataSize) is what goes on the wire.
    /// </summary>
    public class TCPOutPacket
    {
        public const int HEADER_SIZE = 6;

        public int PacketCmdID;

        private byte[] mPackBuffer = null;
        private int mPacketDataSize = 0;
        private byte[] mSendData = null;

        public byte[] PackBuffer
        {
            get { return mPackBuffer; }
        }

        public int PacketDataSize
        {
            get { return mPacketDataSize; }
        }

        /// <summary>
        /// The body as written, before the send encodes PackBuffer in place.
        /// </summary>
        public byte[] SendData
        {
            get { return mSendData; }
        }

        public bool FinalWriteData(byte[] buffer)
        {
            // A null buffer gives a count of 0, which makes a header-only packet.
            return FinalWriteData(buffer, 0, buffer != null ? buffer.Length : 0);
        }

        public bool FinalWriteData(byte[] buffer, int offset, int count)
        {
            // MAX_SIZE bounds the header plus the body. A refused write returns false and changes
            // nothing on the packet.
            if (count < 0 || HEADER_SIZE + count > (int)TCPCmdPacketSize.MAX_SIZE)
            {
                return false;
            }
            int total = HEADER_SIZE + count;
            if (mPackBuffer == null || mPackBuffer.Length < total)
            {
                mPackBuffer = new byte[total];
            }
            // The length field is the body size plus 2 for the command id: a 10-byte body writes
            // 12 and fills 16 bytes in all.
            BitConverter.GetBytes(count + 2).CopyTo(mPackBuffer, 0);
            // The id is cut to 16 bits, so 70000 is written as 4464.
            BitConverter.GetBytes((ushort)PacketCmdID).CopyTo(mPackBuffer, 4);
            mSendData = new byte[count];
            if (count > 0)
            {
                Array.Copy(buffer, offset, mPackBuffer, HEADER_SIZE, count);
                Array.Copy(buffer, offset, mSendData, 0, count);
            }
            mPacketDataSize = total;
            return true;
        }

        public void Reset()
        {
            // PackBuffer is left in place, so a pooled packet reuses its array on the next write.
            PacketCmdID = 0;
            mPacketDataSize = 0;
            mSendData = null;
        }

        public static TCPOutPacket MakeTCPOutPacket(TCPOutPacketPool pool, string data, int cmd)
        {
            // A null string sends an empty body.
            byte[] bytes = new UTF8Encoding(false).GetBytes(data ?? string.Empty);
            return MakeTCPOutPacket(pool, bytes, 0, bytes.Length, cmd);
        }

        public static TCPOutPacket MakeTCPOutPacket(TCPOutPacketPool pool, byte[] data, int offset, int length, int cmd)
        {
            TCPOutPacket packet = pool != null ? pool.Pop() : new TCPOutPacket();
            packet.PacketCmdID = cmd;
            packet.FinalWriteData(data, offset, length);
            return packet;
        }
    }
}
