/*
 * Defines wire messages for buff state and per-role values. Each is a protobuf-net contract that
 * also carries its own hand-written encoder and decoder built on ProtoUtil. BuffData holds one
 * buff's IDs, level, layer count and timing floats. BuffDataUpdate wraps one BuffData with an RID,
 * BuffDataDelete pairs an RID with an ItemID, and RoleIntData and RoleLongData pair a RoleID with
 * a value. Every fromBytes reads tagged fields from an offset until the length reported through
 * ProtoUtil reaches count, then returns the end offset. Every toBytes first sums the size of all
 * fields, allocates an exact buffer, then writes the fields in tag order. For each class, the
 * attribute tags, the switch cases and the write calls must agree.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// Besides fromBytes and toBytes, this class implements IProtoBuffDataEx and exposes
    /// getBytesSize; the other classes in this file are declared as IProtoBuffData and have no such
    /// method.
    /// </summary>
    [ProtoContract]
    public class BuffData : IProtoBuffDataEx
    {
        /// <summary>
        /// buffer剩余多长时间失效
        /// </summary>
        long mEndMiliseconds = 0;
        /// <summary>
        /// EndMiliseconds and its backing field have no ProtoMember attribute, and neither
        /// fromBytes nor toBytes touches them, so the value stays only in this object and is lost
        /// on any round trip through bytes.
        /// </summary>
        public long EndMiliseconds
        {
            get
            {
                return mEndMiliseconds;
            }
            set
            {
                mEndMiliseconds = value;
            }
        }


        [ProtoMember(1)]
        public int ItemID = 0;

        /// <summary>
        /// BuffID,使用中其实也是技能的一个技能效果ID
        /// </summary>
        [ProtoMember(2)]
        public int BuffID = 0;

        /// <summary>
        /// 技能的一个效果的等级
        /// </summary>
        [ProtoMember(3)]
        public int BuffLevel = 0;

        /// <summary>
        /// 叠加层数,大于1叠加，如果是1且等级不同，新等级替换老等级
        /// </summary>
        [ProtoMember(4)]
        public byte LayerCnt = 0;

        /// <summary>
        /// 每层的起始时间
        /// </summary>
        [ProtoMember(5)]
        public long StartTime = 0;

        /// <summary>
        /// 每层的持续时间,s，可能是浮点
        /// </summary>
        [ProtoMember(6)]
        public float DurationTime = 0.0f;

        /// <summary>
        /// 可能前台用来同步剩余时间
        /// </summary>
        [ProtoMember(7)]
        public float RemainTime = 0.0f;

        /// <summary>
        /// 已使用时间
        /// </summary>
        [ProtoMember(8)]
        public float EllapseTime = 0.0f;

        /// <summary>
        /// 技能ID,客户端用
        /// </summary>
        [ProtoMember(9)]
        public int SkillID = 0;

        #region 协议数据字节流序列化/反序列化
        /// <summary>
        /// Decodes fields into this existing instance starting at data[offset]. Fields absent from
        /// the bytes keep whatever values the object already holds, so reusing an instance can mix
        /// old and new values.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = offset;
            // length counts bytes consumed and starts at zero; only the ProtoUtil calls, which
            // take it by ref, advance it. With a count of 0 the loop never runs, and the method
            // returns offset unchanged.
            int length = 0;

            // The loop has no exit other than an exception, so it ends only once the ProtoUtil
            // calls have raised length to count or beyond.
            while (length < count)
            {
                // Both values are reset to -1 on every pass, so a tag that GetTag does not fill
                // leaves field at -1, which falls to the default case and throws.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref endOffset, ref field, ref wireType, ref length);

                switch (field)
                {
                    case 1:
                        this.ItemID = ProtoUtil.IntMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 2:
                        this.BuffID = ProtoUtil.IntMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 3:
                        this.BuffLevel = ProtoUtil.IntMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 4:
                        // The unsigned value is cast down to a byte. In C#'s default unchecked
                        // context this keeps only the low 8 bits, so an encoded 300 becomes a
                        // LayerCnt of 44.
                        this.LayerCnt = (byte)ProtoUtil.UIntMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 5:
                        this.StartTime = ProtoUtil.LongMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 6:
                        this.DurationTime = ProtoUtil.FloatMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 7:
                        this.RemainTime = ProtoUtil.FloatMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 8:
                        this.EllapseTime = ProtoUtil.FloatMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 9:
                        this.SkillID = ProtoUtil.IntMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    // Any field number without a case, such as a tag 10, throws with the message
                    // "10error!!!". Fields decoded before it stay set on this object.
                    default:
                        throw new Exception(field + "error!!!");
                }
            }

            // Returns an absolute position in data after the last field read, not a byte count:
            // starting at offset 10, the result is 10 plus however far the ProtoUtil calls
            // advanced endOffset.
            return endOffset;
        }

        /// <summary>
        /// Builds a fresh byte array holding all nine fields in tag order 1 to 9, each written with
        /// the same true flag that was passed when sizing.
        /// </summary>
        public byte[] toBytes()
        {
            // The size pass must list exactly the fields the write pass writes, with the same tags
            // and flags, because the buffer below is allocated from this sum alone.
            int sumSize = 0;
            sumSize += ProtoUtil.GetIntSize(ItemID, true, 1);
            sumSize += ProtoUtil.GetIntSize(BuffID, true, 2);
            sumSize += ProtoUtil.GetIntSize(BuffLevel, true, 3);
            sumSize += ProtoUtil.GetUIntSize(LayerCnt, true, 4);
            sumSize += ProtoUtil.GetLongSize(StartTime, true, 5);
            sumSize += ProtoUtil.GetFloatSize(DurationTime, true, 6);
            sumSize += ProtoUtil.GetFloatSize(RemainTime, true, 7);
            sumSize += ProtoUtil.GetFloatSize(EllapseTime, true, 8);
            sumSize += ProtoUtil.GetIntSize(SkillID, true, 9);

            // The buffer is exactly the summed size, so a field that is written but not sized, or
            // sized differently, will not fit or will leave unused bytes.
            byte[] data = new byte[sumSize];
            // Each write call takes offset by ref and moves it past the bytes it wrote, so the
            // next field lands right after the previous one.
            int offset = 0;

            ProtoUtil.IntMemberToBytes(data, 1, ref offset, ItemID, true);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, BuffID, true);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, BuffLevel, true);
            ProtoUtil.UIntMemberToBytes(data, 4, ref offset, LayerCnt, true);
            ProtoUtil.LongMemberToBytes(data, 5, ref offset, StartTime, true);
            ProtoUtil.FloatMemberToBytes(data, 6, ref offset, DurationTime, true);
            ProtoUtil.FloatMemberToBytes(data, 7, ref offset, RemainTime, true);
            ProtoUtil.FloatMemberToBytes(data, 8, ref offset, EllapseTime, true);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, SkillID, true);

            return data;
        }

        /// <summary>
        /// Repeats the size sum from toBytes without allocating anything. Adding, removing or
        /// retagging a field means changing this list, the toBytes lists and the fromBytes switch
        /// together.
        /// </summary>
        public int getBytesSize()
        {
            int sumSize = 0;
            sumSize += ProtoUtil.GetIntSize(ItemID, true, 1);
            sumSize += ProtoUtil.GetIntSize(BuffID, true, 2);
            sumSize += ProtoUtil.GetIntSize(BuffLevel, true, 3);
            sumSize += ProtoUtil.GetUIntSize(LayerCnt, true, 4);
            sumSize += ProtoUtil.GetLongSize(StartTime, true, 5);
            sumSize += ProtoUtil.GetFloatSize(DurationTime, true, 6);
            sumSize += ProtoUtil.GetFloatSize(RemainTime, true, 7);
            sumSize += ProtoUtil.GetFloatSize(EllapseTime, true, 8);
            sumSize += ProtoUtil.GetIntSize(SkillID, true, 9);

            return sumSize;
        }
        #endregion
    };

    /// <summary>
    /// Pairs an RID with one nested BuffData, which is written as an embedded object under tag 2.
    /// </summary>
    [ProtoContract]
    public class BuffDataUpdate : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RID = 0;
        [ProtoMember(2)]
        public BuffData BuffData = null;

        #region 协议数据字节流序列化/反序列化
        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = offset;
            int length = 0;

            while (length < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref endOffset, ref field, ref wireType, ref length);

                switch (field)
                {
                    case 1:
                        this.RID = ProtoUtil.LongMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 2:
                        // Assigns whatever ObjectFromBytes returns for tag 2; the initial null
                        // remains only when the bytes carry no tag 2.
                        this.BuffData = ProtoUtil.ObjectFromBytes<BuffData>(data, wireType, ref endOffset, ref length);
                        break;
                    default:
                        throw new Exception(field + "error!!!");
                }
            }

            return endOffset;
        }

        public byte[] toBytes()
        {
            int sumSize = 0;
            sumSize += ProtoUtil.GetLongSize(RID, true, 1);
            // The nested object's size is counted through GetObjectSize before allocation, just as
            // plain fields are counted.
            sumSize += ProtoUtil.GetObjectSize(BuffData, true, 2);

            byte[] data = new byte[sumSize];
            int offset = 0;

            ProtoUtil.LongMemberToBytes(data, 1, ref offset, RID, true);
            // Unlike the member writers, ObjectToBytes takes the value first and the target array
            // last.
            ProtoUtil.ObjectToBytes<BuffData>(BuffData, 2, ref offset, data);

            return data;
        }
        #endregion
    };

    /// <summary>
    /// Carries only an RID (long, tag 1) and an ItemID (int, tag 2), using the same decode and
    /// encode pattern as BuffData.
    /// </summary>
    [ProtoContract]
    public class BuffDataDelete : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RID = 0;

        [ProtoMember(2)]
        public int ItemID = 0;

        #region 协议数据字节流序列化/反序列化
        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = offset;
            int length = 0;

            while (length < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref endOffset, ref field, ref wireType, ref length);

                switch (field)
                {
                    case 1:
                        this.RID = ProtoUtil.LongMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 2:
                        this.ItemID = ProtoUtil.IntMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;

                    default:
                        throw new Exception(field + "error!!!");
                }
            }

            return endOffset;
        }

        public byte[] toBytes()
        {
            int sumSize = 0;
            sumSize += ProtoUtil.GetLongSize(RID, true, 1);
            sumSize += ProtoUtil.GetIntSize(ItemID, true, 2);

            byte[] data = new byte[sumSize];
            int offset = 0;

            ProtoUtil.LongMemberToBytes(data, 1, ref offset, RID, true);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, ItemID, true);

            return data;
        }
        #endregion
    };

    /// <summary>
    /// Pairs a long RoleID at tag 1 with an int IntData at tag 2.
    /// </summary>
    [ProtoContract]
    public class RoleIntData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleID = 0;

        [ProtoMember(2)]
        public int IntData = 0;

        #region 协议数据字节流序列化/反序列化
        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = offset;
            int length = 0;

            while (length < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref endOffset, ref field, ref wireType, ref length);

                switch (field)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 2:
                        this.IntData = ProtoUtil.IntMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;

                    default:
                        throw new Exception(field + "error!!!");
                }
            }

            return endOffset;
        }

        public byte[] toBytes()
        {
            int sumSize = 0;
            sumSize += ProtoUtil.GetLongSize(RoleID, true, 1);
            sumSize += ProtoUtil.GetIntSize(IntData, true, 2);

            byte[] data = new byte[sumSize];
            int offset = 0;

            ProtoUtil.LongMemberToBytes(data, 1, ref offset, RoleID, true);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, IntData, true);

            return data;
        }
        #endregion
    };

    /// <summary>
    /// Three longs: RoleID at tag 1, LongData at tag 2 and NewLongData at tag 3. Each is decoded
    /// and encoded through the long helpers.
    /// </summary>
    [ProtoContract]
    public class RoleLongData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleID = 0;

        [ProtoMember(2)]
        public long LongData = 0;

        /// <summary>
        /// 新增加的long数据，为了兼容旧的long数据
        /// </summary>
        [ProtoMember(3)]
        public long NewLongData = 0;

        #region 协议数据字节流序列化/反序列化
        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = offset;
            int length = 0;

            while (length < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref endOffset, ref field, ref wireType, ref length);

                switch (field)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 2:
                        this.LongData = ProtoUtil.LongMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);
                        break;
                    case 3:
                        this.NewLongData = ProtoUtil.LongMemberFromBytes(data, wireType,
                                                                ref endOffset, ref length);

                        break;
                    default:
                        throw new Exception(field + "error!!!");
                }
            }

            return endOffset;
        }

        public byte[] toBytes()
        {
            int sumSize = 0;
            sumSize += ProtoUtil.GetLongSize(RoleID, true, 1);
            sumSize += ProtoUtil.GetLongSize(LongData, true, 2);
            sumSize += ProtoUtil.GetLongSize(NewLongData, true, 3);

            byte[] data = new byte[sumSize];
            int offset = 0;

            ProtoUtil.LongMemberToBytes(data, 1, ref offset, RoleID, true);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, LongData, true);
            ProtoUtil.LongMemberToBytes(data, 3, ref offset, NewLongData, true);

            return data;
        }
        #endregion
    };

}
