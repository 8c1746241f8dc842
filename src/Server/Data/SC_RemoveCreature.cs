/*
 * Collects the ids of objects to remove in three long lists and encodes and decodes them through
 * ProtoUtil. Each list stays null until its first Add creates it. toBytes sums the three field
 * sizes and then writes into one buffer of exactly that size. fromBytes reads tags until count
 * bytes are used.
 */
using System;
using System.Collections.Generic;
using Server;

using Mellalia.Contract;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SC_RemoveCreature : IProtoBuffData
    {
        [ProtoMember(1, IsRequired = false)]
        public List<long> otherIds = null;
        [ProtoMember(2, IsRequired = false)]
        public List<long> goodsPackIds = null;
        [ProtoMember(3, IsRequired = false)]
        public List<long> decoIds = null;

        /// <summary>
        /// Empties the lists in place but keeps them allocated, so the next Add reuses them; null
        /// lists are skipped.
        /// </summary>
        public void Clear()
        {
            if (otherIds != null) otherIds.Clear();
            if (goodsPackIds != null) goodsPackIds.Clear();
            if (decoIds != null) decoIds.Clear();
        }

        public int Count()
        {
            // Null lists count as zero: two other ids, no goods-pack list and one deco id give 3.
            return (otherIds == null ? 0 : otherIds.Count) + (goodsPackIds == null ? 0 : goodsPackIds.Count) + (decoIds == null ? 0 : decoIds.Count);
        }

        public void AddOther(long roleID)
        {
            if (otherIds == null)
            {
                otherIds = new List<long>();
            }
            otherIds.Add(roleID);
        }

        public void AddGoodsPack(long packID)
        {
            if (goodsPackIds == null)
            {
                goodsPackIds = new List<long>();
            }
            goodsPackIds.Add(packID);
        }

        public void AddDeco(int decoID)
        {
            if (decoIds == null)
            {
                decoIds = new List<long>();
            }
            // The int id is widened to long to fit the shared list.
            decoIds.Add(decoID);
        }

        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = 0;
            // endOffset is passed by ref and grows as fields are read. The loop ends once count
            // bytes are consumed, and the returned offset marks where the caller continues.
            while (endOffset < count)
            {
                int field = 0;
                int type = 0;
                ProtoUtil.GetTag(data, ref offset, ref field, ref type, ref endOffset);

                switch (field)
                {

                    case 1:
                        ProtoUtil.ListMemberFromBytes<long>(ref otherIds, data, type, ref offset, ref endOffset);
                        break;
                    case 2:
                        ProtoUtil.ListMemberFromBytes<long>(ref goodsPackIds, data, type, ref offset, ref endOffset);
                        break;
                    case 3:
                        ProtoUtil.ListMemberFromBytes<long>(ref decoIds, data, type, ref offset, ref endOffset);
                        break;

                    default:
                        // An unknown tag aborts decoding with an exception rather than being
                        // skipped.
                        throw new ArgumentException("error!!!");
                }
            }
            return offset;
        }

        public byte[] toBytes()
        {
            int fullsize = 0;

            fullsize = fullsize + ProtoUtil.GetListBytesSize(otherIds, true, 1);
            fullsize = fullsize + ProtoUtil.GetListBytesSize(goodsPackIds, true, 2);
            fullsize = fullsize + ProtoUtil.GetListBytesSize(decoIds, true, 3);
            int offset = 0;
            // The buffer is exactly the summed size, so each write below must use the same list
            // and tag as its size term.
            byte[] data = new byte[fullsize];


            ProtoUtil.ListToBytes<long>(otherIds, 1, ref offset, data);
            ProtoUtil.ListToBytes<long>(goodsPackIds, 2, ref offset, data);
            ProtoUtil.ListToBytes<long>(decoIds, 3, ref offset, data);
            return data;
        }
    }
}
