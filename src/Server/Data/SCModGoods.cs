/*
 * Carries ten fields about one goods entry, State, ModType, the long ID, IsUsing, Site, Count,
 * BagIndex, nBinding, the long EndTicks and NewHint, and converts them to and from bytes through
 * ProtoUtil. toBytes measures each field with its tag, allocates a single array of the total size
 * and writes the fields in tag order. fromBytes reads tag and value pairs from offset until count
 * bytes are used, assigning each value by its tag.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 物品修改
    /// </summary>
    [ProtoContract]
    public class SCModGoods : IProtoBuffData
    {
        [ProtoMember(1)]
        public int State;

        [ProtoMember(2)]
        public int ModType;

        /// <summary>
        /// ID and EndTicks, tags 3 and 9, are the two long fields. They use the long helpers in
        /// both passes, while the other eight fields use the int ones.
        /// </summary>
        [ProtoMember(3)]
        public long ID;

        [ProtoMember(4)]
        public int IsUsing;

        [ProtoMember(5)]
        public int Site;

        [ProtoMember(6)]
        public int Count;

        [ProtoMember(7)]
        public int BagIndex;

        [ProtoMember(8)]
        public int nBinding;

        [ProtoMember(9)]
        public long EndTicks;

        [ProtoMember(10)]
        public int NewHint;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // The loop stops when n reaches count. A message with count 0 reads nothing and leaves
            // every field as it was, so a reused instance keeps its previous values.
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // A repeated tag overwrites its field, so the last occurrence wins.
                switch (field)
                {
                    case 1:
                        this.State = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.ModType = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.ID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.IsUsing = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.Site = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.Count = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.BagIndex = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.nBinding = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.EndTicks = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 10:
                        this.NewHint = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the position after the last field read, for callers that continue reading
            // from the same buffer.
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetIntSize(this.State, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.ModType, true, 2, true, 0);
            count += ProtoUtil.GetLongSize(this.ID, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.IsUsing, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.Site, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.Count, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.BagIndex, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.nBinding, true, 8, true, 0);
            count += ProtoUtil.GetLongSize(this.EndTicks, true, 9, true, 0);
            count += ProtoUtil.GetIntSize(this.NewHint, true, 10, true, 0);
            // The array length is exactly the sum of the ten sizes. A field added to the message
            // needs a size line above and a write line below with the same tag and helper type.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, this.State, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.ModType, true, 0);
            ProtoUtil.LongMemberToBytes(data, 3, ref offset, this.ID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.IsUsing, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.Site, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.Count, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.BagIndex, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.nBinding, true, 0);
            // EndTicks, tag 9, goes through LongMemberToBytes to match the GetLongSize call that
            // sized it.
            ProtoUtil.LongMemberToBytes(data, 9, ref offset, this.EndTicks, true, 0);
            ProtoUtil.IntMemberToBytes(data, 10, ref offset, this.NewHint, true, 0);
            return data;
        }
    }
}
