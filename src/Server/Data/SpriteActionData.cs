/*
 * Carries a role action record: roleID, mapCode, direction, action, the toX/toY, targetX/targetY
 * and moveToX/moveToY pairs, yAngle and clientTicks. It implements IProtoBuffData with a
 * hand-written codec over ProtoUtil. The byte layout is therefore set by the tag numbers in
 * fromBytes and toBytes, which must stay equal to the ProtoMember numbers. fromBytes dispatches
 * tag by tag until count bytes are consumed. toBytes measures every field, allocates one exact
 * buffer and fills it.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 角色行为数据
    /// </summary>
    [ProtoContract]
    public class SpriteActionData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int mapCode;

        [ProtoMember(3)]
        public int direction;

        [ProtoMember(4)]
        public int action;

        [ProtoMember(5)]
        public int toX;

        [ProtoMember(6)]
        public int toY;

        [ProtoMember(7)]
        public int targetX;

        [ProtoMember(8)]
        public int targetY;

        [ProtoMember(9)]
        public int yAngle;

        [ProtoMember(10)]
        public int moveToX;

        [ProtoMember(11)]
        public int moveToY;

        [ProtoMember(12)]
        public long clientTicks;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back is the absolute read position in data, while n counts the bytes taken from this
            // message; the loop ends on n, so every ProtoUtil call must advance both.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                // Reset on each pass, so if GetTag leaves field unset the switch falls to default
                // with -1 rather than reusing the previous tag.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // Each case overwrites its field, so a repeated tag keeps its last value: tag 4
                // sent as 2 and then 5 leaves action at 5. Tags missing from the input leave their
                // fields as they were.
                switch (field)
                {
                    case 1:
                        // roleID and clientTicks use the long reader and writer, and the rest use
                        // the int ones; changing a field's width means changing both methods.
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.mapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.direction = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.action = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.toX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.toY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.targetX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.targetY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.yAngle = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 10:
                        this.moveToX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 11:
                        this.moveToY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 12:
                        this.clientTicks = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // The exception message starts with the field number, and fields decoded
                        // before the bad tag stay assigned.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // With count 0 nothing is read and offset comes back unchanged, e.g. 10 gives 10.
            return back;
        }

        public byte[] toBytes()
        {
            // In this measuring pass, each size call takes the same tag and trailing arguments as
            // its matching write below, so the array is exactly as long as the writes need.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.mapCode, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.direction, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.action, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.toX, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.toY, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.targetX, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.targetY, true, 8, true, 0);
            count += ProtoUtil.GetIntSize(this.yAngle, true, 9, true, 0);
            count += ProtoUtil.GetIntSize(this.moveToX, true, 10, true, 0);
            count += ProtoUtil.GetIntSize(this.moveToY, true, 11, true, 0);
            count += ProtoUtil.GetLongSize(this.clientTicks, true, 12, true, 0);
            // A field added to the writes without a matching size line would run past the end of
            // this array.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.mapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.direction, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.action, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.toX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.toY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.targetX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.targetY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, this.yAngle, true, 0);
            ProtoUtil.IntMemberToBytes(data, 10, ref offset, this.moveToX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 11, ref offset, this.moveToY, true, 0);
            ProtoUtil.LongMemberToBytes(data, 12, ref offset, this.clientTicks, true, 0);
            return data;
        }
    }
}
