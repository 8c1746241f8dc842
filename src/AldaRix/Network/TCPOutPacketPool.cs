/*
 * Stack of reusable TCPOutPacket objects, locked on every access so Pop and Push can run on
 * different threads. Pop creates a new packet when the stack is empty.
 */
using System.Collections.Generic;

namespace AldaRix.Network
{
    /// <summary>
    /// Reuses sent packets: TCPClient pushes a packet back once its send completed.
    /// </summary>
    public class TCPOutPacketPool
    {
        private Stack<TCPOutPacket> mPool;

        public TCPOutPacketPool(int capacity)
        {
            mPool = new Stack<TCPOutPacket>(capacity);
        }

        public TCPOutPacket Pop()
        {
            lock (mPool)
            {
                if (mPool.Count > 0)
                {
                    return mPool.Pop();
                }
            }
            return new TCPOutPacket();
        }

        public void Push(TCPOutPacket packet)
        {
            if (packet == null)
            {
                return;
            }
            // Reset runs before the packet enters the stack, so a popped packet always starts with
            // id 0, size 0 and no SendData.
            packet.Reset();
            lock (mPool)
            {
                mPool.Push(packet);
            }
        }

        public void Clear()
        {
            lock (mPool)
            {
                mPool.Clear();
            }
        }
    }
}
