/*
 * Carries a hit on several targets: roleId, magicCode and an enemys list of SpriteHitedInnerData,
 * coded by hand over ProtoUtil with the list under tag 2. toBytes sizes the scalars and the list,
 * allocates the array, then writes in tag order. The list writer returns the buffer that the
 * remaining write goes into.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 精灵在不移动情况下的多目标HIT数据
    /// </summary>
    [ProtoContract]
    public class SpriteHitedDataEx : IProtoBuffData
    {
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// Starts as an empty list rather than null on a new instance.
        /// </summary>
        [ProtoMember(2)]
        public List<SpriteHitedInnerData> enemys = new List<SpriteHitedInnerData>();

        [ProtoMember(3)]
        public int magicCode;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.roleId = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        // The list is passed by ref, so the call may leave enemys pointing at a
                        // different list object.
                        ProtoUtil.ListMemberFromBytes<SpriteHitedInnerData>(ref this.enemys, data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.magicCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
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
            count += ProtoUtil.GetLongSize(this.roleId, true, 1, true, 0);
            count += ProtoUtil.GetListBytesSize(this.enemys, true, 2);
            count += ProtoUtil.GetIntSize(this.magicCode, true, 3, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleId, true, 0);
            // data is reassigned because ListToBytes returns the array to keep writing into; the
            // tag-3 write must target that returned array.
            data = ProtoUtil.ListToBytes(this.enemys, 2, ref offset, data);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.magicCode, true, 0);
            return data;
        }
    }
}
