/*
 * Carries a long under tag 1 and four ints under tags 2 to 5, coded by hand with ProtoUtil.
 * toBytes measures every member, allocates exactly that size and writes the members in tag order.
 * fromBytes reads keys from offset until count bytes of this message are consumed, storing each
 * value by field number.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 属性加点
    /// </summary>
    [ProtoContract]
    public class CSPropAddPoint : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int Strength;

        [ProtoMember(3)]
        public int Intelligence;

        [ProtoMember(4)]
        public int Dexterity;

        [ProtoMember(5)]
        public int Constitution;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back is the absolute read position in data; n counts the bytes of this message
            // consumed and is what the loop compares with count.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        // Each reader advances back and n by the same amount.
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.Strength = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.Intelligence = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.Dexterity = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.Constitution = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // Any tag other than 1 to 5 throws, so a message carrying extra fields
                        // cannot be read.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the position just after the message, not the number of bytes read.
            return back;
        }

        public byte[] toBytes()
        {
            // First pass: sums the encoded sizes using the same tags and skip rules as the writes
            // below. For example, RoleID 300 and Strength 5, with the rest 0, give (1+2) + (1+1) =
            // 5 bytes.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.Strength, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.Intelligence, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.Dexterity, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.Constitution, true, 5, true, 0);
            // With every member zero the array is empty, and the writes below emit nothing.
            byte[] data = new byte[count];
            int offset = 0;
            // The writes must match the size pass exactly; any difference leaves the array too
            // small or with trailing zero bytes.
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.Strength, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.Intelligence, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.Dexterity, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.Constitution, true, 0);
            return data;
        }
    }
}
