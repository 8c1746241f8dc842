/*
 * Carries a change to a role's life and magic as increments, plus current totals in tags 4 and 5,
 * which are marked not required. Life values are longs and magic values are ints, so for each tag
 * fromBytes and toBytes must call the matching Long or Int helper, or the bytes will be read with
 * the wrong width. The hand-written pair follows the same tag numbers as the ProtoBuf attributes.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 角色更改(使用增量,不是绝对数值)了生命魔法时
    /// </summary>
    [ProtoContract]
    public class SpriteLifeManaChangeData : IProtoBuffData
    {
        #region 协议属性

        [ProtoMember(1)]
        public long roleID;

        /// <summary>
        /// 增删的生命数值
        /// </summary>
        [ProtoMember(2)]
        public long lifeV;

        /// <summary>
        /// 增删的魔法数值
        /// </summary>
        [ProtoMember(3)]
        public int magicV;

        /// <summary>
        /// 由于湿度，平坦化等问题，放在这里无妥，最好单开一个协议，可以轻快些。
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public long currentLifeV;

        /// <summary>
        /// Paired with currentLifeV; as an int it uses the Int helpers in both fromBytes and
        /// toBytes.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public int currentMagicV;

        #endregion 协议属性

        #region 通讯

        /// <summary>
        /// Reads until n reaches count, taking tags 1, 2 and 4 as longs and tags 3 and 5 as ints,
        /// and returns the position after the last byte read. If tag 4 or 5 is absent from the
        /// bytes, currentLifeV or currentMagicV keeps the value the instance already held, which is
        /// 0 on a new object.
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
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.lifeV = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.magicV = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.currentLifeV = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.currentMagicV = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // Any tag outside 1 to 5 throws, with the field number at the start of the
                        // message.
                        throw new Exception(field + "error!!! 请更新服务器!!");
                }
            }
            return back;
        }

        /// <summary>
        /// Sizes all five members, allocates an array of exactly that length, then writes them in
        /// the same tag order with the same arguments; a mismatch between the two passes would
        /// leave the array overfilled or short.
        /// </summary>
        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetLongSize(this.lifeV, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.magicV, true, 3, true, 0);
            count += ProtoUtil.GetLongSize(this.currentLifeV, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.currentMagicV, true, 5, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, this.lifeV, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.magicV, true, 0);
            ProtoUtil.LongMemberToBytes(data, 4, ref offset, this.currentLifeV, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.currentMagicV, true, 0);
            return data;
        }

        #endregion 通讯
    }
}
