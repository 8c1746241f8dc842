/*
 * Carries one target of a multi-target hit, an enemy ID with its enemyX/enemyY, and serves as the
 * element type of SpriteHitedDataEx.enemys. Its hand-written codec over ProtoUtil reads tags 1 to
 * 3 until count bytes are consumed and writes them into an exactly sized array.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 一次HIT中的一个目标
    /// </summary>
    [ProtoContract]
    public class SpriteHitedInnerData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long enemy;

        [ProtoMember(2)]
        public int enemyX;

        [ProtoMember(3)]
        public int enemyY;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // n tracks the bytes consumed from this element and back the absolute position; count
            // bounds the element, so reading stops at its end rather than at the buffer's end.
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.enemy = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.enemyX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.enemyY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // A tag outside 1 to 3 aborts with its number in the message, and any
                        // enemy or coordinate already read stays assigned.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            return back;
        }

        public byte[] toBytes()
        {
            // enemy is measured and written as a long and the coordinates as ints, with matching
            // arguments in both passes.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.enemy, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.enemyX, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.enemyY, true, 3, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.enemy, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.enemyX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.enemyY, true, 0);
            return data;
        }
    }
}
