/*
 * Carries a magicCode use record: roleID and mapCode, RolePosX/RolePosY, targetPosX/targetPosY,
 * attackRoleID, magicCode and SubActionCD. A hand-written ProtoUtil codec keyed by tags 1 to 9
 * implements IProtoBuffData. fromBytes assigns fields tag by tag until count bytes are consumed.
 * toBytes sizes all nine fields, allocates one array and writes them in tag order.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 精灵法术数据
    /// </summary>
    [ProtoContract]
    public class SpriteMagicCodeData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int mapCode;

        [ProtoMember(3)]
        public int RolePosX;

        [ProtoMember(4)]
        public int RolePosY;

        [ProtoMember(5)]
        public int targetPosX;

        [ProtoMember(6)]
        public int targetPosY;

        [ProtoMember(7)]
        public long attackRoleID;

        [ProtoMember(8)]
        public int magicCode;

        [ProtoMember(9)]
        public int SubActionCD;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back moves through data from offset; n counts the bytes this message has used and
            // bounds the loop by count.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // Any tag order is accepted; a repeated tag keeps its last value, and fields with
                // no tag in the input keep their prior values.
                switch (field)
                {
                    case 1:
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.mapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.RolePosX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.RolePosY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.targetPosX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.targetPosY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        // attackRoleID is one of the two long fields, with roleID, so it uses the
                        // long reader to match its long writer.
                        this.attackRoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.magicCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.SubActionCD = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // The message begins with the field number, and fields read before it stay
                        // assigned when the exception escapes.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the absolute end position, e.g. offset 4 with count 0 returns 4.
            return back;
        }

        public byte[] toBytes()
        {
            // Each size call here pairs with the write of the same tag below, with identical
            // trailing arguments, so the allocated length equals what is written.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.mapCode, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.RolePosX, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.RolePosY, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.targetPosX, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.targetPosY, true, 6, true, 0);
            count += ProtoUtil.GetLongSize(this.attackRoleID, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.magicCode, true, 8, true, 0);
            count += ProtoUtil.GetIntSize(this.SubActionCD, true, 9, true, 0);
            // No slack is allocated, so a write added without its size line would overrun this
            // array.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.mapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.RolePosX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.RolePosY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.targetPosX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.targetPosY, true, 0);
            // Must stay a long write, matching the GetLongSize call for tag 7.
            ProtoUtil.LongMemberToBytes(data, 7, ref offset, this.attackRoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.magicCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, this.SubActionCD, true, 0);
            return data;
        }
    }
}
