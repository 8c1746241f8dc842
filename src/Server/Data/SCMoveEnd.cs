/*
 * Holds the end of a move as nine fields, RoleID, MapCode, Action, the target ToMapX, ToMapY and
 * ToDiection, TryRun, clientTicks and NeedBroadcast, and turns them into bytes and back through
 * ProtoUtil. toBytes runs a sizing pass, allocates one exact array, then runs a writing pass in
 * tag order. fromBytes walks tag and value pairs from offset until count bytes are consumed, and
 * only the tags it meets change their fields.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 移动结束
    /// </summary>
    [ProtoContract]
    public class SCMoveEnd : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int MapCode;

        [ProtoMember(3)]
        public int Action;

        [ProtoMember(4)]
        public int ToMapX;

        [ProtoMember(5)]
        public int ToMapY;

        [ProtoMember(6)]
        public int ToDiection;

        [ProtoMember(7)]
        public int TryRun;

        /// <summary>
        /// clientTicks is a long, like RoleID, so it is sized, written and read with the long
        /// helpers under tag 8.
        /// </summary>
        [ProtoMember(8)]
        public long clientTicks;

        [ProtoMember(9)]
        public int NeedBroadcast;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // n is the count of bytes consumed. The loop depends on every ProtoUtil call advancing
            // it and ends when it reaches count.
            while (n < count)
            {
                // Both values start at -1 on each pass, so no tag or wire type from the previous
                // field carries over into this one.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // Each case passes wireType on to the reader for its value. Tags 1 and 8 are read
                // as longs, and tags 2 to 7 and 9 as ints.
                switch (field)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.MapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.Action = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.ToMapX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.ToMapY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.ToDiection = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.TryRun = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.clientTicks = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.NeedBroadcast = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // The result is a position in data, offset plus the bytes read, not a length.
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.MapCode, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.Action, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.ToMapX, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.ToMapY, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.ToDiection, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.TryRun, true, 7, true, 0);
            count += ProtoUtil.GetLongSize(this.clientTicks, true, 8, true, 0);
            count += ProtoUtil.GetIntSize(this.NeedBroadcast, true, 9, true, 0);
            // One allocation is sized from the pass above, so the write pass must cover the same
            // nine fields with the same tags and helper types.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.MapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.Action, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.ToMapX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.ToMapY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.ToDiection, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.TryRun, true, 0);
            ProtoUtil.LongMemberToBytes(data, 8, ref offset, this.clientTicks, true, 0);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, this.NeedBroadcast, true, 0);
            return data;
        }
    }
}
