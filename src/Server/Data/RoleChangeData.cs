/*
 * Wire contracts for role state changes: experience, potency, money and two currencies.
 * RoleExpChangeData has protobuf-net attributes and also hand-written fromBytes and toBytes, which
 * encode the same nine field numbers through ProtoUtil. Any change to its fields must therefore be
 * made in the attributes, the size pass, the write pass and the read switch alike. The other
 * classes have only attributes.
 */
namespace Server.Data
{
    using ProtoBuf;
    using System;
    using Mellalia.Contract;

    [ProtoContract]
    public class RoleExpChangeData : IProtoBuffData
    {
        /// <summary>
        /// 角色Id
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 原经验值
        /// </summary>
        [ProtoMember(2)]
        public long experience;

        /// <summary>
        /// 角色等级
        /// </summary>
        [ProtoMember(3)]
        public int level;

        /// <summary>
        /// 现有经验值
        /// </summary>
        [ProtoMember(4)]
        public long newExperience;

        /// <summary>
        /// 增加的百分比
        /// </summary>
        [ProtoMember(5)]
        public int addPercent;

        /// <summary>
        /// 转生次数
        /// </summary>
        [ProtoMember(6)]
        public int changeLifeCount;


        /// <summary>
        /// 0不飘字 其他飘字
        /// </summary>
        [ProtoMember(7)]
        public int newHint;

        /// <summary>
        /// 是否来自地图资源获得，0不是来自地图，1是来自地图
        /// </summary>
        [ProtoMember(8)]
        public int isFromMap;

        /// <summary>
        /// 超级vip经验加成
        /// </summary>
        [ProtoMember(9)]
        public int superVIPPercent;

        /// <summary>
        /// Reads tagged fields from data, starting at offset, until count bytes are consumed, and
        /// assigns each one by its field number. Fields may arrive in any order, and fields missing
        /// from the input keep their current values rather than being reset. With count 0 the loop
        /// never runs and offset is returned unchanged.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // Despite its name, maxSize is the running read position; every ProtoUtil call
            // advances it by ref, and the value it reaches is what the method returns.
            int maxSize = offset;
            // Bytes consumed so far, advanced alongside maxSize and checked against count.
            int readCount = 0;
            while (readCount < count)
            {
                // Both are reset on each pass, then GetTag fills them with the field number and
                // the wire prefix that the member reader needs.
                int property = -1;
                int prefix = -1;
                ProtoUtil.GetTag(data, ref maxSize, ref property, ref prefix, ref readCount);
                switch (property)
                {
                    case 1:
                        // The 64-bit fields 1, 2 and 4 go through LongMemberFromBytes; the rest
                        // are 32-bit.
                        this.roleId = ProtoUtil.LongMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 2:
                        this.experience = ProtoUtil.LongMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 3:
                        this.level = ProtoUtil.IntMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 4:
                        this.newExperience = ProtoUtil.LongMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 5:
                        this.addPercent = ProtoUtil.IntMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 6:
                        this.changeLifeCount = ProtoUtil.IntMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 7:
                        this.newHint = ProtoUtil.IntMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 8:
                        this.isFromMap = ProtoUtil.IntMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                    case 9:
                        this.superVIPPercent = ProtoUtil.IntMemberFromBytes(data, prefix, ref maxSize, ref readCount);
                        break;

                   
                    default:
                        // Any field number without a case, such as a tenth field added by a newer
                        // sender, stops the read with an exception instead of being skipped.
                        throw new Exception(property + "error!!!");
                }
            }
            return maxSize;
        }

        /// <summary>
        /// Encodes in two passes. It first sums the encoded size of every field, then allocates a
        /// buffer of exactly that length and writes the fields into it in order 1 to 9.
        /// </summary>
        public byte[] toBytes()
        {
            int bufferSize = 0;
            // Each size term must use the same field number, flag and default value as its
            // matching write below; a write with no matching size term would run past the end of
            // the buffer.
            bufferSize += ProtoUtil.GetLongSize(this.roleId, true, 1, true, 0L);
            bufferSize += ProtoUtil.GetLongSize(this.experience, true, 2, true, 0L);
            bufferSize += ProtoUtil.GetIntSize(this.level, true, 3, true, 0);
            bufferSize += ProtoUtil.GetLongSize(this.newExperience, true, 4, true, 0L);
            bufferSize += ProtoUtil.GetIntSize(this.addPercent, true, 5, true, 0);
            bufferSize += ProtoUtil.GetIntSize(this.changeLifeCount, true, 6, true, 0);
            bufferSize += ProtoUtil.GetIntSize(this.newHint, true, 7, true, 0);
            bufferSize += ProtoUtil.GetIntSize(this.isFromMap, true, 8, true, 0);
            bufferSize += ProtoUtil.GetIntSize(this.superVIPPercent, true, 9, true, 0);

            // Sized exactly by the first pass, so no trimming or growth happens afterwards.
            byte[] buffer = new byte[bufferSize];
            // Write position, advanced by ref by each MemberToBytes call; after the ninth write it
            // reaches bufferSize when both passes agree.
            int offset = 0;
            ProtoUtil.LongMemberToBytes(buffer, 1, ref offset, this.roleId, true, 0L);
            ProtoUtil.LongMemberToBytes(buffer, 2, ref offset, this.experience, true, 0L);
            ProtoUtil.IntMemberToBytes(buffer, 3, ref offset, this.level, true, 0);
            ProtoUtil.LongMemberToBytes(buffer, 4, ref offset, this.newExperience, true, 0L);
            ProtoUtil.IntMemberToBytes(buffer, 5, ref offset, this.addPercent, true, 0);
            ProtoUtil.IntMemberToBytes(buffer, 6, ref offset, this.changeLifeCount, true, 0);
            ProtoUtil.IntMemberToBytes(buffer, 7, ref offset, this.newHint, true, 0);
            ProtoUtil.IntMemberToBytes(buffer, 8, ref offset, this.isFromMap, true, 0);
            ProtoUtil.IntMemberToBytes(buffer, 9, ref offset, this.superVIPPercent, true, 0);
            return buffer;
        }
    }

    /// <summary>
    /// Plain attribute contract with no hand-written encoder, unlike RoleExpChangeData.
    /// </summary>
    [ProtoContract]
    public class SCRolePotencyChangeData
    {
        /// <summary>
        /// 角色Id
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
        /// <summary>
        /// 现有潜能值
        /// </summary>
        [ProtoMember(2)]
        public long potency;
    }

    /// <summary>
    /// 货币改变消息
    /// </summary>
    [ProtoContract]
    public class MoneyChangeMsg
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 货币量   一定是改变的绝对量
        /// </summary>
        [ProtoMember(2)]
        public long moneyValue;

        /// <summary>
        /// 货币改变量来源参数(根据日志模块配置)
        /// </summary>
        [ProtoMember(3)]
        public int param;

        /// <summary>
        /// 是否推送  0不推送 1推送
        /// </summary>
        [ProtoMember(4)]
        public int notify;

        /// <summary>
        ///  0不飘字 其他飘字
        /// </summary>
        [ProtoMember(5)]
        public int hint;

        /// <summary>
        ///  是否来自地图资源0：否, 1：是
        /// </summary>
        [ProtoMember(6)]
        public int isFromMap;
        
    }

    /// <summary>
    /// 角色绑定元宝改变
    /// </summary>
    [ProtoContract]
    public class UserMoneyChange
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 现有绑定元宝
        /// </summary>
        [ProtoMember(2)]
        public int userMoney;

        /// <summary>
        /// 0不飘字 其他飘字
        /// </summary>
        [ProtoMember(3)]
        public int newHint;
    }

    /// <summary>
    /// 角色非绑定元宝改变
    /// </summary>
    [ProtoContract]
    public class UserGoldChange
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 现有非绑定元宝
        /// </summary>
        [ProtoMember(2)]
        public int userGold;

        /// <summary>
        /// 0不飘字 其他飘字
        /// </summary>
        [ProtoMember(3)]
        public int newHint;
    }
}
