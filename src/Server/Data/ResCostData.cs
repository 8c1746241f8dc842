/*
 * Pairs a money type with an amount and encodes it by hand; MsgRewardNofity carries a list of
 * these. The decoder, the encoder and getBytesSize must list the same two fields with the same
 * tags.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class ResCostData : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public int moneyType;

        [ProtoMember(2)]
        public int count;

        #region IProtoBuffDataEx Members

        /// <summary>
        /// Here the parameter count is the byte budget, and it hides the field of the same name
        /// within this method.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int newoffset = offset;
            int fetchbytes = 0;
            while (fetchbytes < count)
            {
                int wiretype = -1;
                int tag = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref newoffset, ref tag, ref wiretype, ref fetchbytes);
                switch (tag)
                {
                    case 1:
                        moneyType = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 2:
                        // The this. prefix is required: a bare count would assign the byte-budget
                        // parameter, changing the loop bound and leaving the field untouched.
                        this.count = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    default:
                        // Unknown tags throw, e.g. 3 gives "3error!!!".
                        throw new Exception(tag + "error!!!");
                }
            }
            return newoffset;
        }

        public byte[] toBytes()
        {
            int needBytes = 0;
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.moneyType, true, 1, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.count, true, 2, true, 0);
            byte[] data = new byte[needBytes];
            int len = 0;
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 1, ref len, this.moneyType, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 2, ref len, this.count, true, 0);
            return data;
        }

        /// <summary>
        /// Same sum as the first half of toBytes, without allocating.
        /// </summary>
        public int getBytesSize()
        {
            int needBytes = 0;
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.moneyType, true, 1, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.count, true, 2, true, 0);
            return needBytes;
        }

        #endregion
    }
}
