/*
 * Describes one goods pack: an auto id, goods id, owner role, target point, production tick, drop
 * origin, random value and a nested NewGoodsPackGroupData. It converts this through the
 * IProtoBuffData pair. fromBytes sends tags 1 to 10 to typed ProtoUtil readers until count bytes
 * are used. toBytes sums the ten field sizes, allocates exactly that many bytes and writes in tag
 * order.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class NewGoodsPackData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long autoID;

        [ProtoMember(2)]
        public int goodsID;

        [ProtoMember(3)]
        public long ownerRoleID;

        [ProtoMember(4)]
        public int toX;

        [ProtoMember(5)]
        public int toY;

        [ProtoMember(6)]
        public long productTicks;

        [ProtoMember(7)]
        public int DropFromX;

        [ProtoMember(8)]
        public int DropFromY;

        [ProtoMember(9)]
        public int DropRandValue;

        [ProtoMember(10)]
        public NewGoodsPackGroupData newGoodsPackGroupData;

        #region 协议数据字节流序列化/反序列化
        /// <summary>
        /// Starting at offset, endOffset walks the buffer while length counts the bytes of this
        /// message. The absolute endOffset is returned so a caller can go on right after it.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = offset;
            int length = 0;

            // Members whose tag does not appear keep their prior values, because nothing is reset
            // before the loop. Reusing an instance therefore mixes old and new data.
            while (length < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref endOffset, ref field, ref wireType, ref length);

                switch (field)
                {
                    case 1:
                        this.autoID = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 2:
                        this.goodsID = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 3:
                        this.ownerRoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 4:
                        this.toX = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 5:
                        this.toY = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 6:
                        this.productTicks = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 7:
                        this.DropFromX = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 8:
                        this.DropFromY = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 9:
                        this.DropRandValue = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 10:
                        // Tag 10 is a whole nested message assigned outright, so a repeated tag 10
                        // replaces the earlier group instead of merging with it.
                        this.newGoodsPackGroupData = ProtoUtil.ObjectFromBytes<NewGoodsPackGroupData>(data, wireType, ref endOffset, ref length);
                        break;
                    default:
                        // There is no skip path. Any tag past 10, e.g. 11, throws "11error!!!",
                        // and the members already read stay assigned.
                        throw new Exception(field + "error!!!");
                }
            }

            return endOffset;
        }

        public byte[] toBytes()
        {
            // These size calls leave out the two trailing arguments, just as the writers below do.
            // Tag, value and argument list must agree between the two passes, because the array is
            // allocated at exactly sumSize.
            int sumSize = 0;
            sumSize += ProtoUtil.GetLongSize(autoID, true, 1);
            sumSize += ProtoUtil.GetIntSize(goodsID, true, 2);
            sumSize += ProtoUtil.GetLongSize(ownerRoleID, true, 3);
            sumSize += ProtoUtil.GetIntSize(toX, true, 4);
            sumSize += ProtoUtil.GetIntSize(toY, true, 5);
            sumSize += ProtoUtil.GetLongSize(productTicks, true, 6);
            sumSize += ProtoUtil.GetIntSize(DropFromX, true, 7);
            sumSize += ProtoUtil.GetIntSize(DropFromY, true, 8);
            sumSize += ProtoUtil.GetIntSize(DropRandValue, true, 9);
            sumSize += ProtoUtil.GetObjectSize(newGoodsPackGroupData, true, 10);

            byte[] data = new byte[sumSize];
            int offset = 0;

            ProtoUtil.LongMemberToBytes(data, 1, ref offset, autoID);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, goodsID);
            ProtoUtil.LongMemberToBytes(data, 3, ref offset, ownerRoleID);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, toX);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, toY);
            ProtoUtil.LongMemberToBytes(data, 6, ref offset, productTicks);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, DropFromX);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, DropFromY);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, DropRandValue);
            // The nested group is written last, with the buffer passed as the final argument of
            // ObjectToBytes.
            ProtoUtil.ObjectToBytes(newGoodsPackGroupData, 10, ref offset, data);

            return data;
        }
        #endregion
    }
}
