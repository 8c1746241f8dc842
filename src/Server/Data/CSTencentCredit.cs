/*
 * Defines a credit record and its nested limit types with both protobuf-net attributes and a
 * hand-written codec built on ProtoUtil. The record holds scores, a time value and a list of scene
 * limits, and each scene limit holds a type, a status flag and a list of limit items. An update
 * request carries a role id, and its response wraps a role id, an error code and one record. Every
 * fromBytes walks the input tag by tag. Every toBytes sums field sizes first, allocates exactly
 * that many bytes, then writes the fields in tag order. The codec's tag numbers match the
 * ProtoMember numbers, and both must change together.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// Implements the Ex interface, which adds getBytesSize. Each class in this file that sits
    /// inside another, as the response's object field or as a list element, implements it, while
    /// the three top-level messages implement only the plain interface.
    /// </summary>
    [ProtoContract]
    public class TencentCreditData : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public int Score;
        [ProtoMember(2)]
        public int BlackTag;
        [ProtoMember(3)]
        public int Ugc;
        [ProtoMember(4)]
        public long MTime;
        [ProtoMember(5)]
        public List<TencentCreditSceneLimit> SceneLimits;

        /// <summary>
        /// Decodes count bytes starting at offset into this instance and returns the index just
        /// past them. readSize is advanced through each ProtoUtil call, and the loop stops once it
        /// reaches count. With count 0 nothing is read, every field keeps its current value and
        /// offset comes back unchanged.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int currIndex = offset;
            int readSize = 0;
            while (readSize < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref currIndex, ref tag, ref wiretype, ref readSize);
                // Each case number must equal the field's ProtoMember and toBytes tag. A tag with
                // no case, such as one added only on the writer side, reaches default and throws,
                // failing the whole decode instead of skipping that field.
                switch (tag)
                {
                    case 1:
                        // Scalar cases assign directly, so if a tag appears twice the last value
                        // read is the one kept.
                        Score = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 2:
                        BlackTag = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 3:
                        Ugc = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 4:
                        MTime = ProtoUtil.LongMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 5:
                        // SceneLimits has no initializer and starts null, so it is passed by ref,
                        // letting the helper work on the field itself rather than on a copy of its
                        // reference.
                        ProtoUtil.ListMemberFromBytes<TencentCreditSceneLimit>(ref SceneLimits, data, wiretype, ref currIndex, ref readSize);
                        break;
                    default:
                        throw new Exception(tag + "error!!!");
                }
            }
            return currIndex;
        }

        /// <summary>
        /// Two passes: the size sum fixes the exact array length, then each writer stores its field
        /// at currIndex and advances it. The size call and write call for a field use the same tag
        /// and default arguments, so the two lists must stay in step or the writes won't fit the
        /// array.
        /// </summary>
        public byte[] toBytes()
        {
            int len = 0;
            len += ProtoUtil.GetIntSize(Score, true, 1, true, 0);
            len += ProtoUtil.GetIntSize(BlackTag, true, 2, true, 0);
            len += ProtoUtil.GetIntSize(Ugc, true, 3, true, 0);
            len += ProtoUtil.GetLongSize(MTime, true, 4, true, 0L);
            len += ProtoUtil.GetListBytesSize<TencentCreditSceneLimit>(SceneLimits, true, 5);
            byte[] data = new byte[len];
            int currIndex = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref currIndex, Score, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref currIndex, BlackTag, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref currIndex, Ugc, true, 0);
            ProtoUtil.LongMemberToBytes(data, 4, ref currIndex, MTime, true, 0L);
            // ListToBytes returns the array, and that return value replaces data, so the array
            // returned by toBytes is the one the list writer handed back.
            data = ProtoUtil.ListToBytes<TencentCreditSceneLimit>(SceneLimits, 5, ref currIndex, data);
            return data;
        }

        /// <summary>
        /// Repeats the size sum from toBytes without writing anything. A field added to toBytes
        /// must be added here too, or the two will disagree about this record's length.
        /// </summary>
        public int getBytesSize()
        {
            int len = 0;
            len += ProtoUtil.GetIntSize(Score, true, 1, true, 0);
            len += ProtoUtil.GetIntSize(BlackTag, true, 2, true, 0);
            len += ProtoUtil.GetIntSize(Ugc, true, 3, true, 0);
            len += ProtoUtil.GetLongSize(MTime, true, 4, true, 0L);
            len += ProtoUtil.GetListBytesSize<TencentCreditSceneLimit>(SceneLimits, true, 5);
            return len;
        }

    }

    /// <summary>
    /// Top-level request holding only a role id; it implements the plain interface, so it has no
    /// separate size method.
    /// </summary>
    [ProtoContract]
    public class CSTencentCreditDataUpdateReq : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleId;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int currIndex = offset;
            int readSize = 0;
            while (readSize < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref currIndex, ref tag, ref wiretype, ref readSize);
                switch (tag)
                {
                    case 1:
                        RoleId = ProtoUtil.LongMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    default:
                        // Any tag other than 1 throws, so this request accepts no extra fields
                        // from the sender.
                        throw new Exception(tag + "error!!!");
                }
            }
            return currIndex;
        }

        /// <summary>
        /// With a single long field, the buffer length is just that field's encoded size.
        /// </summary>
        public byte[] toBytes()
        {
            int len = 0;
            len += ProtoUtil.GetLongSize(RoleId, true, 1, true, 0L);
            byte[] data = new byte[len];
            int currIndex = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref currIndex, RoleId, true, 0L);
            return data;
        }
    }

    /// <summary>
    /// Response wrapping a role id, an error code and one nested credit record; the record is sized
    /// and written through the object helpers under tag 3.
    /// </summary>
    [ProtoContract]
    public class SCTencentCreditDataUpdateRsq : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleId;
        [ProtoMember(2)]
        public int ErrorCode;
        [ProtoMember(3)]
        public TencentCreditData CreditData;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int currIndex = offset;
            int readSize = 0;
            while (readSize < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref currIndex, ref tag, ref wiretype, ref readSize);
                switch (tag)
                {
                    case 1:
                        RoleId = ProtoUtil.LongMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 2:
                        ErrorCode = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 3:
                        // CreditData has no initializer, so it stays null unless tag 3 appears in
                        // the input.
                        CreditData = ProtoUtil.ObjectFromBytes<TencentCreditData>(data, wiretype, ref currIndex, ref readSize);
                        break;
                    default:
                        throw new Exception(tag + "error!!!");
                }
            }
            return currIndex;
        }

        public byte[] toBytes()
        {
            int len = 0;
            len += ProtoUtil.GetLongSize(RoleId, true, 1, true, 0L);
            len += ProtoUtil.GetIntSize(ErrorCode, true, 2, true, 0);
            // The nested record's size is added here through GetObjectSize, which must agree with
            // what ObjectToBytes writes for tag 3 below.
            len += ProtoUtil.GetObjectSize<TencentCreditData>(CreditData, true, 3);
            byte[] data = new byte[len];
            int currIndex = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref currIndex, RoleId, true, 0L);
            ProtoUtil.IntMemberToBytes(data, 2, ref currIndex, ErrorCode, true, 0);
            ProtoUtil.ObjectToBytes<TencentCreditData>(CreditData, 3, ref currIndex, data);
            return data;
        }
    }

    /// <summary>
    /// One scene's limit: an int type, a status flag and a list of limit items that starts null.
    /// </summary>
    [ProtoContract]
    public class TencentCreditSceneLimit : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public int SceneType;
        [ProtoMember(2)]
        public bool SceneStatus;
        [ProtoMember(3)]
        public List<TencentCreditLimitItem> LimitArray;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int currIndex = offset;
            int readSize = 0;
            while (readSize < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref currIndex, ref tag, ref wiretype, ref readSize);
                switch (tag)
                {
                    case 1:
                        SceneType = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 2:
                        // The bool travels as an int. True writes 1 and false writes 0, and on
                        // reading only exactly 1 gives true, so a stored 2 decodes as false.
                        SceneStatus = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize) == 1 ? true : false;
                        break;
                    case 3:
                        // LimitArray starts null and is passed by ref for the same reason as
                        // SceneLimits in the record.
                        ProtoUtil.ListMemberFromBytes<TencentCreditLimitItem>(ref LimitArray, data, wiretype, ref currIndex, ref readSize);
                        break;
                    default:
                        throw new Exception(tag + "error!!!");
                }
            }
            return currIndex;
        }

        public byte[] toBytes()
        {
            int len = 0;
            len += ProtoUtil.GetIntSize(SceneType, true, 1, true, 0);
            // The status is turned into 1 or 0 the same way here and in the write below, so the
            // sized value and the written value match.
            len += ProtoUtil.GetIntSize(SceneStatus ? 1 : 0, true, 2, true, 0);
            len += ProtoUtil.GetListBytesSize<TencentCreditLimitItem>(LimitArray, true, 3);
            byte[] data = new byte[len];
            int currIndex = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref currIndex, SceneType, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref currIndex, SceneStatus ? 1 : 0, true, 0);
            data = ProtoUtil.ListToBytes<TencentCreditLimitItem>(LimitArray, 3, ref currIndex, data);
            return data;
        }

        /// <summary>
        /// Mirrors the size sum in toBytes, including the bool-to-int conversion, and must change
        /// with it.
        /// </summary>
        public int getBytesSize()
        {
            int len = 0;
            len += ProtoUtil.GetIntSize(SceneType, true, 1, true, 0);
            len += ProtoUtil.GetIntSize(SceneStatus ? 1 : 0, true, 2, true, 0);
            len += ProtoUtil.GetListBytesSize<TencentCreditLimitItem>(LimitArray, true, 3);
            return len;
        }
    }

    /// <summary>
    /// Seven scalar fields carried under tags 1 to 7 in declaration order; tag_type is the only
    /// string.
    /// </summary>
    [ProtoContract]
    public class TencentCreditLimitItem : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public int group_id;
        [ProtoMember(2)]
        public int threshold_hi;
        [ProtoMember(3)]
        public int threshold_lo;
        [ProtoMember(4)]
        public int is_tag_used;
        [ProtoMember(5)]
        public string tag_type;
        [ProtoMember(6)]
        public int tag_hi;
        [ProtoMember(7)]
        public int tag_lo;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int currIndex = offset;
            int readSize = 0;
            while (readSize < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref currIndex, ref tag, ref wiretype, ref readSize);
                switch (tag)
                {
                    case 1:
                        group_id = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 2:
                        threshold_hi = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 3:
                        threshold_lo = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 4:
                        is_tag_used = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 5:
                        // The string case uses StringMemberFromBytes, and its size below uses
                        // GetStringSize rather than GetIntSize, so a change of type for tag_type
                        // must touch all three places.
                        tag_type = ProtoUtil.StringMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 6:
                        tag_hi = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    case 7:
                        tag_lo = ProtoUtil.IntMemberFromBytes(data, wiretype, ref currIndex, ref readSize);
                        break;
                    default:
                        throw new Exception(tag + "error!!!");
                }
            }
            return currIndex;
        }

        /// <summary>
        /// Size sum then write, in tag order 1 to 7; each write must use the same tag as its size
        /// call.
        /// </summary>
        public byte[] toBytes()
        {
            int len = 0;
            len += ProtoUtil.GetIntSize(group_id, true, 1, true, 0);
            len += ProtoUtil.GetIntSize(threshold_hi, true, 2, true, 0);
            len += ProtoUtil.GetIntSize(threshold_lo, true, 3, true, 0);
            len += ProtoUtil.GetIntSize(is_tag_used, true, 4, true, 0);
            len += ProtoUtil.GetStringSize(tag_type, true, 5);
            len += ProtoUtil.GetIntSize(tag_hi, true, 6, true, 0);
            len += ProtoUtil.GetIntSize(tag_lo, true, 7, true, 0);
            byte[] data = new byte[len];
            int currIndex = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref currIndex, group_id, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref currIndex, threshold_hi, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref currIndex, threshold_lo, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref currIndex, is_tag_used, true, 0);
            ProtoUtil.StringMemberToBytes(data, 5, ref currIndex, tag_type);
            ProtoUtil.IntMemberToBytes(data, 6, ref currIndex, tag_hi, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref currIndex, tag_lo, true, 0);
            return data;
        }

        /// <summary>
        /// Same sum as in toBytes, kept separate so the item can be sized without building its
        /// bytes.
        /// </summary>
        public int getBytesSize()
        {
            int len = 0;
            len += ProtoUtil.GetIntSize(group_id, true, 1, true, 0);
            len += ProtoUtil.GetIntSize(threshold_hi, true, 2, true, 0);
            len += ProtoUtil.GetIntSize(threshold_lo, true, 3, true, 0);
            len += ProtoUtil.GetIntSize(is_tag_used, true, 4, true, 0);
            len += ProtoUtil.GetStringSize(tag_type, true, 5);
            len += ProtoUtil.GetIntSize(tag_hi, true, 6, true, 0);
            len += ProtoUtil.GetIntSize(tag_lo, true, 7, true, 0);
            return len;
        }
    }

    /// <summary>
    /// Top-level message holding only the list of scene limits under tag 1, with no record around
    /// it.
    /// </summary>
    [ProtoContract]
    public class TencentCreditAllLimit : IProtoBuffData
    {
        [ProtoMember(1)]
        public List<TencentCreditSceneLimit> SceneLimits;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int currIndex = offset;
            int readSize = 0;
            while (readSize < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref currIndex, ref tag, ref wiretype, ref readSize);
                switch (tag)
                {
                    case 1:
                        ProtoUtil.ListMemberFromBytes<TencentCreditSceneLimit>(ref SceneLimits, data, wiretype, ref currIndex, ref readSize);
                        break;
                    default:
                        throw new Exception(tag + "error!!!");
                }
            }
            return currIndex;
        }

        public byte[] toBytes()
        {
            int len = 0;
            len += ProtoUtil.GetListBytesSize<TencentCreditSceneLimit>(SceneLimits, true, 1);
            byte[] data = new byte[len];
            int currIndex = 0;
            // As in the record's toBytes, the array returned by ListToBytes replaces data and is
            // what this method returns.
            data = ProtoUtil.ListToBytes<TencentCreditSceneLimit>(SceneLimits, 1, ref currIndex, data);
            return data;
        }
    }
}
