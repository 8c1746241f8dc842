/*
 * Carries one request to use goods for a role: a role id, a goods database id, a goods id and a
 * use count. It converts this to and from bytes by hand through the IProtoBuffData pair. The tags
 * in fromBytes and toBytes repeat the ProtoMember numbers. The hand-written encoding and the
 * attribute-driven protobuf-net one match only while all three places agree.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 使用物品
    /// </summary>
    [ProtoContract]
    public class CS_SprUseGoods : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleId;

        [ProtoMember(2)]
        public long DbId;

        [ProtoMember(3)]
        public int GoodsId;

        [ProtoMember(4)]
        public int UseNum;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back is the absolute read position in data, and n counts the bytes taken from this
            // message. Both are passed by ref into every ProtoUtil call. The loop stops once n
            // reaches count, so a count of 0 reads nothing and returns offset unchanged.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.RoleId = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.DbId = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.GoodsId = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.UseNum = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // There is no skip path. A tag this reader does not list, such as 5 from a
                        // newer sender, aborts the whole message with text that begins
                        // "5error!!!".
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            return back;
        }

        public byte[] toBytes()
        {
            // This size pass must name the same members, tags and trailing arguments as the write
            // pass below. data is allocated at exactly count bytes, so a mismatch would overrun
            // the array or leave bytes unwritten.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.RoleId, true, 1, true, 0);
            count += ProtoUtil.GetLongSize(this.DbId, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.GoodsId, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.UseNum, true, 4, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleId, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, this.DbId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.GoodsId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.UseNum, true, 0);
            return data;
        }
    }
}
