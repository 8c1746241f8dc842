/*
 * Carries an Error code, a DbId and a Cnt, encoded by a hand-written codec over ProtoUtil.
 * fromBytes walks tags until count bytes are consumed and stores each known field. toBytes
 * measures all three fields, allocates one array of exactly that length and writes the fields in
 * tag order.
 */
using System;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SC_SprUseGoods : Mellalia.Contract.IProtoBuffData
    {
        [ProtoMember(1)]
        public int Error;

        [ProtoMember(2)]
        public long DbId;

        [ProtoMember(3)]
        public int Cnt;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // n counts the bytes consumed since offset, and every ProtoUtil read advances it by
            // ref; with count 0 the loop never runs.
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // A repeated tag keeps its last value: tag 3 sent as 2 and then 7 leaves Cnt at 7.
                switch (field)
                {
                    case 1:
                        this.Error = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.DbId = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.Cnt = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the absolute position after the last field rather than a byte count, e.g.
            // offset 10 with count 0 returns 10.
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetIntSize(this.Error, true, 1, true, 0);
            count += ProtoUtil.GetLongSize(this.DbId, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.Cnt, true, 3, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, this.Error, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, this.DbId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.Cnt, true, 0);
            return data;
        }
    }
}
