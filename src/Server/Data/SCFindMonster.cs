/*
 * Defines a summoned-monster notice that implements IProtoBuffData with hand-written
 * serialization, so ProtoHelper.Unmarshal can create it and call fromBytes. fromBytes reads tags
 * in a loop and assigns fields by number. toBytes first totals the encoded size, then writes the
 * four fields in order into a buffer of exactly that size.
 */
using ProtoBuf;
using System;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 推送主角召唤兽信息
    /// </summary>
    [ProtoContract]
    public class SCFindMonster : IProtoBuffData
    {
        /// <summary>
        /// 召唤兽ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 RoleID = 0;

        /// <summary>
        /// 出生的X坐标
        /// </summary>
        [ProtoMember(2)]
        public Int32 X = 0;

        /// <summary>
        /// 出生Y坐标
        /// </summary>
        [ProtoMember(3)]
        public Int32 Y = 0;

        /// <summary>
        /// 寻路速度
        /// </summary>
        [ProtoMember(4)]
        public Int32 Num = 0;

        /// <summary>
        /// Required by the new() constraint in ProtoHelper.Unmarshal, which builds the instance
        /// before filling it.
        /// </summary>
        public SCFindMonster()
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public SCFindMonster(Int64 roleID, Int32 x, Int32 y, Int32 num)
        {
            this.RoleID = roleID;
            this.X = x;
            this.Y = y;
            this.Num = num;
        }

        /// <summary>
        /// pos starts at offset and readCount at 0. ProtoUtil advances both by ref, and the loop
        /// stops once readCount reaches count. The return value is the final position in data, not
        /// a byte count, so a read starting at offset 10 returns at least 10.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            int readCount = 0;
            while (readCount < count)
            {
                int fieldNumber = -1;
                int wireType = -1;
                ProtoUtil.GetTag(data, ref pos, ref fieldNumber, ref wireType, ref readCount);
                switch (fieldNumber)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 2:
                        this.X = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 3:
                        this.Y = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 4:
                        this.Num = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    // Unknown field numbers are not skipped. They throw, and when this is reached
                    // through Unmarshal the exception is logged and the partly filled object is
                    // returned.
                    default:
                        throw new ArgumentException("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            // Each size call uses the same field number and arguments as the matching write below,
            // so the buffer comes out exactly full; changing one side without the other leaves pos
            // short of or past the end.
            int totalSize = 0;
            totalSize += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0L);
            totalSize += ProtoUtil.GetIntSize(this.X, true, 2, true, 0);
            totalSize += ProtoUtil.GetIntSize(this.Y, true, 3, true, 0);
            totalSize += ProtoUtil.GetIntSize(this.Num, true, 4, true, 0);

            // Fields are written in the order 1 to 4, matching the ProtoMember numbers and the
            // cases fromBytes accepts.
            byte[] result = new byte[totalSize];
            int pos = 0;
            ProtoUtil.LongMemberToBytes(result, 1, ref pos, this.RoleID, true, 0L);
            ProtoUtil.IntMemberToBytes(result, 2, ref pos, this.X, true, 0);
            ProtoUtil.IntMemberToBytes(result, 3, ref pos, this.Y, true, 0);
            ProtoUtil.IntMemberToBytes(result, 4, ref pos, this.Num, true, 0);
            return result;
        }
    }
}
