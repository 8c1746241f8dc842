/*
 * Holds a role's mana as absolute values and converts itself to and from protobuf bytes by hand
 * through ProtoUtil, alongside the ProtoBuf attributes. fromBytes reads tags until count bytes are
 * used up. toBytes first adds up the size of every field, then writes the fields in tag order into
 * an array of exactly that size.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 角色更改(使用绝对数值,不是增量)了魔法时
    /// </summary>
    [ProtoContract]
    public class SpriteManaChangeData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int magicV;

        [ProtoMember(3)]
        public int currentMagicV;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back is the absolute read position in data, and it is returned as the point just
            // past the last field read. n counts from zero against count, so the loop ends only
            // once the ProtoUtil calls have moved n up to count.
            int back = offset;
            int n = 0;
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
                        this.magicV = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.currentMagicV = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // The field number is put in front of the text, so an unknown tag 4 gives
                        // the message "4error!!! 请更新服务器". Nothing read so far is rolled back.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            // The array is sized from these terms alone. A field added later needs both a size
            // term here and a matching write below, or the writes overrun the array or leave
            // trailing zero bytes.
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.magicV, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.currentMagicV, true, 3, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.magicV, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.currentMagicV, true, 0);
            return data;
        }
    }
}
