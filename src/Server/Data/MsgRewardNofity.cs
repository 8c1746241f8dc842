/*
 * Reward notification carrying a display type, a module type, lists of goods and of resource
 * costs, and a free-form parameter string, encoded by hand. fromBytes walks tagged fields until
 * count bytes are consumed, handing list elements to GoodsData and ResCostData. toBytes sizes
 * every field first, allocates once, then writes in tag order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class MsgRewardNofity : IProtoBuffData
    {
        [ProtoMember(1)]
        public int showType;

        [ProtoMember(2)]
        public int moduleType;

        [ProtoMember(3)]
        public List<GoodsData> goodsDataList;

        [ProtoMember(4)]
        public List<ResCostData> resList;

        [ProtoMember(5)]
        public string nParams;

        #region IProtoBuffData Members

        public int fromBytes(byte[] data, int offset, int count)
        {
            int newoffset = offset;
            int fetchbytes = 0;
            // The loop ends when the bytes reported through fetchbytes reach count; a zero count
            // leaves every field unchanged.
            while (fetchbytes < count)
            {
                int wiretype = -1;
                int tag = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref newoffset, ref tag, ref wiretype, ref fetchbytes);
                switch (tag)
                {
                    case 1:
                        showType = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 2:
                        moduleType = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 3:
                        // The list field is passed by reference, so the reader can fill or replace
                        // it directly.
                        ProtoBuf.ProtoUtil.ListMemberFromBytes<GoodsData>(ref goodsDataList,data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 4:
                        ProtoBuf.ProtoUtil.ListMemberFromBytes<ResCostData>(ref resList,data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 5:
                        nParams = ProtoBuf.ProtoUtil.StringMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    default:
                        // Any tag outside 1 to 5 aborts decoding; the message is the tag followed
                        // by the text, e.g. tag 6 gives "6error!!!".
                        throw new Exception(tag + "error!!!");
                }
            }
            return newoffset;
        }

        public byte[] toBytes()
        {
            int needBytes = 0;
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.showType, true, 1, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.moduleType, true, 2, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetListBytesSize(this.goodsDataList, true, 3);
            needBytes += ProtoBuf.ProtoUtil.GetListBytesSize(this.resList, true, 4);
            needBytes += ProtoBuf.ProtoUtil.GetStringSize(this.nParams, true, 5);
            byte[] data = new byte[needBytes];
            int len = 0;
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 1, ref len, this.showType, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 2, ref len, this.moduleType, true, 0);
            // ListToBytes returns an array that replaces data, and every later write goes into
            // whatever array it returned.
            data = ProtoBuf.ProtoUtil.ListToBytes(this.goodsDataList, 3, ref len, data);
            data = ProtoBuf.ProtoUtil.ListToBytes(this.resList, 4, ref len, data);
            ProtoBuf.ProtoUtil.StringMemberToBytes(data, 5, ref len, this.nParams);
            return data;
        }

        #endregion
    }
}
