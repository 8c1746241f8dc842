/*
 * Encodes and decodes a two-field message, a long PacketId and an int PacketType, by hand through
 * ProtoUtil as well as through protobuf-net attributes. toBytes sizes every field first, allocates
 * exactly that many bytes and writes the fields in tag order. fromBytes walks tag and value pairs
 * until count bytes are used and fills the matching fields.
 */
using System;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class RedPacketNewNtf : Mellalia.Contract.IProtoBuffData
    {
        [ProtoMember(1)]
        public long PacketId;

        [ProtoMember(2)]
        public int PacketType;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // The loop ends once n reaches count, so it depends on each ProtoUtil call advancing n
            // by the bytes it consumed. Fields whose tags never appear keep their earlier values.
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.PacketId = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.PacketType = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(this.PacketId, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.PacketType, true, 2, true, 0);
            // The array length is the sum of the sizes above, so any field written below must have
            // its size added above under the same tag.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.PacketId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.PacketType, true, 0);
            return data;
        }
    }
}
