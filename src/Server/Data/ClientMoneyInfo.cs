/*
 * Carries one currency entry as a protobuf contract, and also implements IProtoBuffData with
 * hand-written encoding. toBytes first sizes all five fields, then allocates an exact array and
 * writes them in tag order. fromBytes walks the tags until count bytes are consumed and assigns
 * each field by its tag number.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class ClientMoneyInfo : IProtoBuffData 
    {
        [ProtoMember(1)]
        public int moneyType = 0;
        [ProtoMember(2)]
        public long value = 0L;
        /// <summary>
        /// 用于快捷钱币通知的序号
        /// </summary>
        [ProtoMember(3)]
        public int newHint = 0;
        //为每日日志中元宝消费类型的统计而加
        [ProtoMember(4)]
        public int resReason = 0;
        /// <summary>
        /// 每日日志中元宝消费金额的统计
        /// </summary>
        [ProtoMember(5)]
        public long changeValue = 0L;

        /// <summary>
        /// Reads tagged fields from data, starting at offset, until readcount reaches count; the
        /// ProtoUtil calls advance both cursors by reference. The result is the position cursor,
        /// which began at offset, so callers get a position within data rather than a length.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int realReadCount = offset;
            int readcount = 0;
            while (readcount < count)
            {
                int fieldIdx = -1;
                int fieldType = -1;
                ProtoUtil.GetTag(data, ref realReadCount, ref fieldIdx, ref fieldType, ref readcount);
                switch (fieldIdx)
                {
                    case 1:
                        moneyType = ProtoUtil.IntMemberFromBytes(data, fieldType, ref realReadCount, ref readcount);
                        break;
                    case 2:
                        value = ProtoUtil.LongMemberFromBytes(data, fieldType, ref realReadCount, ref readcount);
                        break;
                    case 3:
                        newHint = ProtoUtil.IntMemberFromBytes(data, fieldType, ref realReadCount, ref readcount);
                        break;
                    case 4:
                        resReason = ProtoUtil.IntMemberFromBytes(data, fieldType, ref realReadCount, ref readcount);
                        break;
                    case 5:
                        changeValue = ProtoUtil.LongMemberFromBytes(data, fieldType, ref realReadCount, ref readcount);
                        break;
                    // Any tag outside 1 to 5 aborts decoding with an exception, so a new field
                    // needs a case here before any sender writes it.
                    default:
                        throw new Exception(fieldIdx + "error!!!");
                }
            }
            return realReadCount;
        }

        public byte[] toBytes()
        {
            // Size pass: len must match what the write calls below produce, because bytes is
            // allocated at exactly that length. Each added field needs a matching size term and
            // write call with the same tag.
            int len = 0;
            len = len + ProtoUtil.GetIntSize(moneyType, true, 1, true, 0);
            len = len + ProtoUtil.GetLongSize(value, true, 2, true, 0);
            len = len + ProtoUtil.GetIntSize(newHint, true, 3, true, 0);
            len = len + ProtoUtil.GetIntSize(resReason, true, 4, true, 0);
            len = len + ProtoUtil.GetLongSize(changeValue, true, 5, true, 0);
            byte[] bytes = new byte[len];
            int setcount = 0;
            ProtoUtil.IntMemberToBytes(bytes, 1, ref setcount, moneyType, true, 0);
            ProtoUtil.LongMemberToBytes(bytes, 2, ref setcount, value, true, 0);
            ProtoUtil.IntMemberToBytes(bytes, 3, ref setcount, newHint, true, 0);
            ProtoUtil.IntMemberToBytes(bytes, 4, ref setcount, resReason, true, 0);
            ProtoUtil.LongMemberToBytes(bytes, 5, ref setcount, changeValue, true, 0);            
            return bytes;
        }
    }

}
