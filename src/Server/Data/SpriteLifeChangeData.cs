/*
 * Carries a role's maximum and current life as absolute values, not increments, under tags 1 to 3.
 * fromBytes and toBytes hand-code the same layout that the ProtoBuf attributes declare, so the tag
 * numbers in all three places must stay in step.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 角色更改(使用绝对数值,不是增量)了生命魔法时
    /// </summary>
    [ProtoContract]
    public class SpriteLifeChangeData : IProtoBuffData
    {
        #region 协议属性

        [ProtoMember(1)]
        public long roleID;

        /// <summary>
        /// 最大生命数值
        /// </summary>
        [ProtoMember(2)]
        public long lifeV;

        /// <summary>
        /// 当前生命数值
        /// </summary>
        [ProtoMember(3)]
        public long currentLifeV;

        #endregion 协议属性

        #region 通讯

        /// <summary>
        /// Reads tags until n reaches count and returns the position just after the last byte read.
        /// All three fields are read with the long helper, matching the long sizes written by
        /// toBytes.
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
                        this.currentLifeV = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // Any tag other than 1, 2 or 3 is rejected rather than skipped, and the
                        // exception message starts with the field number.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            return back;
        }

        /// <summary>
        /// Sums the sizes of the three longs, allocates an array of exactly that length, then
        /// writes them in the same order with the same tags and arguments; the two passes must list
        /// identical members.
        /// </summary>
        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetLongSize(this.lifeV, true, 2, true, 0);
            count += ProtoUtil.GetLongSize(this.currentLifeV, true, 3, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, this.lifeV, true, 0);
            ProtoUtil.LongMemberToBytes(data, 3, ref offset, this.currentLifeV, true, 0);
            return data;
        }

        #endregion 通讯
    }
}
