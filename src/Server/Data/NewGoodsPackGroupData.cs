/*
 * Encodes a long GroupID with two ints, Idx and TotalCount, both by attributes and by hand. It
 * implements the extended interface, which adds getBytesSize alongside the decoder and encoder,
 * and all three must agree on fields and tags.
 */
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class NewGoodsPackGroupData : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public long GroupID = 0;

        [ProtoMember(2)]
        public int Idx = 0;

        [ProtoMember(3)]
        public int TotalCount = 0;


        #region IProtoBuffDataEx Members

        public int fromBytes(byte[] data, int offset, int count)
        {
            int newoffset = offset;
            int fetchbytes = 0;
            // Reads fields until the bytes counted in fetchbytes reach count, then returns the
            // offset after the last one read.
            while (fetchbytes < count)
            {
                int wiretype = -1;
                int tag = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref newoffset, ref tag, ref wiretype, ref fetchbytes);
                switch (tag)
                {
                    case 1:
                        this.GroupID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 2:
                        this.Idx = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 3:
                        this.TotalCount = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    default:
                        // Tags other than 1 to 3 throw, with the tag prefixed to the message, e.g.
                        // 4 gives "4error!!!".
                        throw new System.Exception(tag + "error!!!");
                }
            }
            return newoffset;
        }
        public byte[] toBytes()
        {
            int needBytes = 0;
            needBytes += ProtoBuf.ProtoUtil.GetLongSize(this.GroupID, true, 1, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.Idx, true, 2, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.TotalCount, true, 3, true, 0);
            // The buffer length comes from the same three size calls that getBytesSize performs.
            byte[] data = new byte[needBytes];
            int len = 0;
            ProtoBuf.ProtoUtil.LongMemberToBytes(data, 1, ref len, this.GroupID, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 2, ref len, this.Idx, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 3, ref len, this.TotalCount, true, 0);
            return data;
        }
        /// <summary>
        /// Repeats the sizing in toBytes without allocating; any field added to toBytes must be
        /// added here too, or the reported size will fall short of the encoded length.
        /// </summary>
        public int getBytesSize()
        {
            int needBytes = 0;
            needBytes += ProtoBuf.ProtoUtil.GetLongSize(this.GroupID, true, 1, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.Idx, true, 2, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.TotalCount, true, 3, true, 0);
            return needBytes;
        }

        #endregion
    }
}
