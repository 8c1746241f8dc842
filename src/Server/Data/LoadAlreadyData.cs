/*
 * Holds a role's map, current position, direction, action, move target, move cost and start tick.
 * It also holds a path stored as a list of ints and an index into that path. fromBytes sends each
 * tag to a typed ProtoUtil reader, including a list reader for the path. toBytes sizes every
 * member, allocates the buffer and then writes in tag order. The list writer returns an array, and
 * toBytes writes the last field into that returned array.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 已加载角色的位置和移动状态
    /// </summary>
    [ProtoContract]
    public class LoadAlreadyData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int MapCode;

        [ProtoMember(3)]
        public int CurrentX;

        [ProtoMember(4)]
        public int CurrentY;

        [ProtoMember(5)]
        public int CurrentDirection;

        [ProtoMember(6)]
        public int Action;

        [ProtoMember(7)]
        public int ToX;

        [ProtoMember(8)]
        public int ToY;

        /// <summary>
        /// MoveCost is the only double. Both passes use the Double helpers for tag 9.
        /// </summary>
        [ProtoMember(9)]
        public double MoveCost;

        [ProtoMember(10)]
        public int ExtAction;

        [ProtoMember(11)]
        public long StartMoveTicks;

        /// <summary>
        /// PathString holds ints. It is filled by ListMemberFromBytes and written by ListToBytes,
        /// not by the string helpers.
        /// </summary>
        [ProtoMember(12)]
        public List<int> PathString;

        /// <summary>
        /// CurrentPathIndex is carried independently of PathString. Nothing here checks that it
        /// lies inside the list, so a reader must not assume it does.
        /// </summary>
        [ProtoMember(13)]
        public int CurrentPathIndex;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back is the absolute read position and n the bytes taken from this message. The loop
            // ends once n reaches count, so a count of 0 returns offset unchanged.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.MapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.CurrentX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.CurrentY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.CurrentDirection = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.Action = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.ToX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.ToY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.MoveCost = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 10:
                        this.ExtAction = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 11:
                        this.StartMoveTicks = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 12:
                        // The list member is passed by ref, so the helper can assign the field
                        // itself as well as fill it.
                        ProtoUtil.ListMemberFromBytes<int>(ref this.PathString, data, wireType, ref back, ref n);
                        break;
                    case 13:
                        this.CurrentPathIndex = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // Aborts on an unknown tag just as the other readers do. The text starts
                        // with the field number, so tag 14 gives "14error!!!".
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the position rather than n, so a caller that parses several records from one
            // buffer can go on at the next byte.
            return back;
        }

        public byte[] toBytes()
        {
            // Each scalar size call passes the same tag and trailing arguments as its writer
            // below. The list is sized with GetListBytesSize, which takes no trailing arguments,
            // and is written by ListToBytes.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.MapCode, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.CurrentX, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.CurrentY, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.CurrentDirection, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.Action, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.ToX, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.ToY, true, 8, true, 0);
            count += ProtoUtil.GetDoubleSize(this.MoveCost, true, 9, true, 0);
            count += ProtoUtil.GetIntSize(this.ExtAction, true, 10, true, 0);
            count += ProtoUtil.GetLongSize(this.StartMoveTicks, true, 11, true, 0);
            count += ProtoUtil.GetListBytesSize(this.PathString, true, 12);
            count += ProtoUtil.GetIntSize(this.CurrentPathIndex, true, 13, true, 0);
            // The array is exactly as long as the summed sizes, so every writer must emit what its
            // size call counted.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.MapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.CurrentX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.CurrentY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.CurrentDirection, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.Action, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.ToX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.ToY, true, 0);
            ProtoUtil.DoubleMemberToBytes(data, 9, ref offset, this.MoveCost, true, 0);
            ProtoUtil.IntMemberToBytes(data, 10, ref offset, this.ExtAction, true, 0);
            ProtoUtil.LongMemberToBytes(data, 11, ref offset, this.StartMoveTicks, true, 0);
            // ListToBytes returns a buffer and data is reassigned to it. The tag 13 write and the
            // final return then both use that returned array. Without the assignment they would
            // use the earlier array whenever the two differ.
            data = ProtoUtil.ListToBytes(this.PathString, 12, ref offset, data);
            ProtoUtil.IntMemberToBytes(data, 13, ref offset, this.CurrentPathIndex, true, 0);
            return data;
        }
    }
}
