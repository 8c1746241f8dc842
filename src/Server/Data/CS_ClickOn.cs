/*
 * Holds longs under tags 1 and 3 and ints under tags 2, 4 and 5, encoded by hand with ProtoUtil.
 * toBytes sums each member's size, allocates that many bytes and writes the members in tag order.
 * fromBytes walks keys from offset until count bytes are consumed, dispatching by field number.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 点击NPC
    /// </summary>
    [ProtoContract]
    public class CS_ClickOn : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleId;

        [ProtoMember(2)]
        public int MapCode;

        [ProtoMember(3)]
        public long NpcId;

        [ProtoMember(4)]
        public int ExtId;

        [ProtoMember(5)]
        public int TaskId;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back tracks the absolute position in data; n tracks the bytes of this message used
            // so far.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        // Each reader advances back and n together, which keeps the loop's count
                        // check accurate.
                        this.RoleId = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.MapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.NpcId = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.ExtId = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.TaskId = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // Tags outside 1 to 5 throw rather than being skipped.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the position just after the message, not a byte count.
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            // Members equal to 0 add nothing. For example, RoleId 1000 and MapCode 1, with the
            // rest 0, give (1+2) + (1+1) = 5 bytes.
            count += ProtoUtil.GetLongSize(this.RoleId, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.MapCode, true, 2, true, 0);
            count += ProtoUtil.GetLongSize(this.NpcId, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.ExtId, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.TaskId, true, 5, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            // Uses the same order, tags and skip flags as the size pass; any mismatch overruns
            // data or leaves bytes unwritten.
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.MapCode, true, 0);
            ProtoUtil.LongMemberToBytes(data, 3, ref offset, this.NpcId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.ExtId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.TaskId, true, 0);
            return data;
        }
    }
}
