/*
 * Carries a role's move: role and map, action, target and source coordinates, a double moveCost,
 * extAction and a list of ints in pathString. It encodes all of this by hand through ProtoUtil.
 * toBytes sizes every field including the list, allocates one array and writes the fields in tag
 * order, taking the final array from ListToBytes. fromBytes reads tag and value pairs from offset
 * until count bytes are used.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 通知其他角色的移动
    /// </summary>
    [ProtoContract]
    public class SCSpriteNotifyOtherMoveData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int mapCode;

        [ProtoMember(3)]
        public int action;

        [ProtoMember(4)]
        public int toX;

        [ProtoMember(5)]
        public int toY;

        /// <summary>
        /// moveCost is the only double. It uses the double size, write and read helpers under tag
        /// 6.
        /// </summary>
        [ProtoMember(6)]
        public double moveCost;

        [ProtoMember(7)]
        public int extAction;

        [ProtoMember(8)]
        public int fromX;

        [ProtoMember(9)]
        public int fromY;

        /// <summary>
        /// Tag 10 holds a list of ints and goes through the list helpers in both directions, unlike
        /// the scalar fields.
        /// </summary>
        [ProtoMember(10)]
        public List<int> pathString;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // The loop stops when n, the bytes consumed so far, reaches count. Fields whose tags
            // are absent keep their earlier values.
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.mapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.action = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.toX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.toY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.moveCost = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.extAction = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.fromX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.fromY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 10:
                        // The field is passed by ref, so the helper may replace the list instance
                        // as well as fill it.
                        ProtoUtil.ListMemberFromBytes<int>(ref this.pathString, data, wireType, ref back, ref n);
                        break;
                    default:
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the position in data after the last field, that is, offset plus the bytes
            // consumed.
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.mapCode, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.action, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.toX, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.toY, true, 5, true, 0);
            count += ProtoUtil.GetDoubleSize(this.moveCost, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.extAction, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.fromX, true, 8, true, 0);
            count += ProtoUtil.GetIntSize(this.fromY, true, 9, true, 0);
            // The list is sized with GetListBytesSize under tag 10, so its bytes are counted in
            // the same total as the scalar fields.
            count += ProtoUtil.GetListBytesSize(this.pathString, true, 10);
            // The array is sized from all ten fields before any write.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.mapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.action, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.toX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.toY, true, 0);
            ProtoUtil.DoubleMemberToBytes(data, 6, ref offset, this.moveCost, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.extAction, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.fromX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, this.fromY, true, 0);
            // ListToBytes returns the array that holds the message and it is assigned back to
            // data. toBytes therefore returns that result rather than the array allocated above.
            data = ProtoUtil.ListToBytes(this.pathString, 10, ref offset, data);
            return data;
        }
    }
}
