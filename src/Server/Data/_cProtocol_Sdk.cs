/*
 * Message contracts that encode and decode themselves by calling ProtoUtil field by field, while
 * keeping the ProtoContract attributes. Every IProtoBuffData type here follows one pattern:
 * toBytes first sums each field's encoded size, allocates a buffer of exactly that size, then
 * writes the fields in ascending field number while advancing a shared offset. fromBytes walks a
 * byte range, reads a tag, dispatches on the field number and throws on any number it does not
 * know. TencentPrivilegeData only writes, and MsgSensitiveSMSInfo has no fields at all.
 */
namespace Server.Data
{
    using ProtoBuf;
    using System;
    using Mellalia.Contract;

    /// <summary>
    /// Write-only: it has toBytes and Clear but no fromBytes, and unlike the other types in this
    /// namespace block it does not implement IProtoBuffData.
    /// </summary>
    [ProtoContract]
    public class TencentPrivilegeData
    {
        [ProtoMember(1)]
        public string strUserID;
        [ProtoMember(2)]
        public long nRoleID;
        [ProtoMember(3)]
        public int nIOSAndroid;
        [ProtoMember(4)]
        public int nQWType;
        [ProtoMember(5)]
        public int IsStartUpVIP;
        [ProtoMember(6)]
        public int QQVIPLevel;

        /// <summary>
        /// Resets the instance for reuse; nRoleID, nIOSAndroid and nQWType become -1 rather than 0,
        /// so a cleared value does not equal the 0 default argument passed to their size and write
        /// calls.
        /// </summary>
        public void Clear()
        {
            this.strUserID = null;
            this.nRoleID = -1L;
            this.nIOSAndroid = -1;
            this.nQWType = -1;
            this.IsStartUpVIP = 0;
            this.QQVIPLevel = 0;
        }

        public byte[] toBytes()
        {
            // First pass: add up each field's encoded size so the output buffer can be allocated
            // once at its exact length.
            int size = 0;
            size += ProtoUtil.GetStringSize(this.strUserID, true, 1);
            size += ProtoUtil.GetLongSize(this.nRoleID, true, 2, true, 0L);
            size += ProtoUtil.GetIntSize(this.nIOSAndroid, true, 3, true, 0);
            size += ProtoUtil.GetIntSize(this.nQWType, true, 4, true, 0);
            size += ProtoUtil.GetIntSize(this.IsStartUpVIP, true, 5, true, 0);
            size += ProtoUtil.GetIntSize(this.QQVIPLevel, true, 6, true, 0);
            // The size calls and the write calls must name the same field numbers with the same
            // arguments; the buffer holds exactly the summed size, so any mismatch would overrun
            // it or leave unwritten bytes at the end.
            byte[] data = new byte[size];
            int offset = 0;
            // Second pass: each write puts its field at offset and advances offset past it, in the
            // same field order as the size pass.
            ProtoUtil.StringMemberToBytes(data, 1, ref offset, this.strUserID);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, this.nRoleID, true, 0L);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.nIOSAndroid, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.nQWType, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.IsStartUpVIP, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.QQVIPLevel, true, 0);
            return data;
        }
    }

    [ProtoContract]
    public class TencentTssData_c2s : IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleID;
        [ProtoMember(2)]
        public byte[] AntiData;

        /// <summary>
        /// Reads the fields found in the count bytes starting at offset and returns pos, the
        /// absolute position after the last field read. With count 0 the loop never runs and offset
        /// comes straight back. Nothing resets the fields first, so on a reused instance a field
        /// absent from the data keeps its earlier value.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            // i is never advanced here: the ProtoUtil calls move both pos and i through their ref
            // arguments, and the loop stops once i is no longer below count.
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 2:
                        ProtoUtil.ArrayMemberFromBytes(data, wtype, ref pos, ref i, ref this.AntiData);
                        break;

                    default:
                        // Unknown field numbers are not skipped: any tag other than 1 or 2 throws,
                        // so writer and reader must agree on the exact field set.
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0L);
            size += ProtoUtil.GetArraySize(this.AntiData, true, 2);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleID, true, 0L);
            ProtoUtil.ArrayMemberToBytes(data, 2, ref offset, this.AntiData);
            return data;
        }
    }

    /// <summary>
    /// Same read and write pattern as the c2s message, but with the byte array alone as field 1.
    /// </summary>
    [ProtoContract]
    public class TencentTssData_s2c : IProtoBuffData
    {
        [ProtoMember(1)]
        public byte[] AntiData;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        ProtoUtil.ArrayMemberFromBytes(data, wtype, ref pos, ref i, ref this.AntiData);
                        break;

                    // Here only field 1 is known, so a message carrying a role ID in another field
                    // throws rather than being read.
                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetArraySize(this.AntiData, true, 1);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.ArrayMemberToBytes(data, 1, ref offset, this.AntiData);
            return data;
        }
    }

    [ProtoContract]
    public class MsgSensitiveSafeModeInfo : IProtoBuffData
    {
        [ProtoMember(1)]
        public TssSdkSecurityType security_type_;
        [ProtoMember(2)]
        public TssSdkSecurityResultType security_result_;
        [ProtoMember(3)]
        public TssSdkSensitiveBindPhoneType bind_phone_num_flag_;
        [ProtoMember(4)]
        public int pop_up_type_;
        [ProtoMember(5)]
        public string msg_;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        // The enum casts do not check range: an int with no named member is stored
                        // as is, as an undefined enum value.
                        this.security_type_ = (TssSdkSecurityType)ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 2:
                        this.security_result_ = (TssSdkSecurityResultType)ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 3:
                        this.bind_phone_num_flag_ = (TssSdkSensitiveBindPhoneType)ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 4:
                        this.pop_up_type_ = ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 5:
                        this.msg_ = ProtoUtil.StringMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            // Enums are sized and written through their int values, the same form fromBytes casts
            // back from, so both directions stay in step.
            size += ProtoUtil.GetIntSize((int)this.security_type_, true, 1, true, 0);
            size += ProtoUtil.GetIntSize((int)this.security_result_, true, 2, true, 0);
            size += ProtoUtil.GetIntSize((int)this.bind_phone_num_flag_, true, 3, true, 0);
            size += ProtoUtil.GetIntSize(this.pop_up_type_, true, 4, true, 0);
            size += ProtoUtil.GetStringSize(this.msg_, true, 5);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, (int)this.security_type_, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, (int)this.security_result_, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, (int)this.bind_phone_num_flag_, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.pop_up_type_, true, 0);
            ProtoUtil.StringMemberToBytes(data, 5, ref offset, this.msg_);
            return data;
        }
    }

    [ProtoContract]
    public class MsgSensitiveBindPhoneNumInfo : IProtoBuffData
    {
        [ProtoMember(1)]
        public string mobile_phone_number_;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        // The string is the only field; an empty range returns offset and leaves
                        // the previous value in place.
                        this.mobile_phone_number_ = ProtoUtil.StringMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetStringSize(this.mobile_phone_number_, true, 1);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.StringMemberToBytes(data, 1, ref offset, this.mobile_phone_number_);
            return data;
        }
    }

    [ProtoContract]
    public class MsgSensitiveBindPhoneNumResult : IProtoBuffData
    {
        [ProtoMember(1)]
        public TssSdkSensitiveBindPhoneResultType bind_result_;
        [ProtoMember(2)]
        public int pop_up_type_;
        [ProtoMember(3)]
        public string msg_;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        // As in the other result messages, the int read from field 1 is cast to
                        // the result enum without any range check.
                        this.bind_result_ = (TssSdkSensitiveBindPhoneResultType)ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 2:
                        this.pop_up_type_ = ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 3:
                        this.msg_ = ProtoUtil.StringMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetIntSize((int)this.bind_result_, true, 1, true, 0);
            size += ProtoUtil.GetIntSize(this.pop_up_type_, true, 2, true, 0);
            size += ProtoUtil.GetStringSize(this.msg_, true, 3);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, (int)this.bind_result_, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.pop_up_type_, true, 0);
            ProtoUtil.StringMemberToBytes(data, 3, ref offset, this.msg_);
            return data;
        }
    }

    /// <summary>
    /// Carries no fields: toBytes returns a zero-length array, and fromBytes accepts only an empty
    /// range, because the first tag read from any byte falls to the default case and throws.
    /// </summary>
    [ProtoContract]
    public class MsgSensitiveSMSInfo : IProtoBuffData
    {
        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            // size stays 0, so every instance encodes to the same empty array.
            return new byte[size];
        }
    }

    [ProtoContract]
    public class MsgSensitiveSmsRsp : IProtoBuffData
    {
        [ProtoMember(1)]
        public int result;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        // result is kept as a plain int with no enum cast, so any value read is
                        // stored unchanged.
                        this.result = ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetIntSize(this.result, true, 1, true, 0);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, this.result, true, 0);
            return data;
        }
    }

    [ProtoContract]
    public class MsgSensitiveSMSVerifyInfo : IProtoBuffData
    {
        [ProtoMember(1)]
        public string sms_serial_;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        // Field 1 alone is read; a range holding any other tag throws before later
                        // fields are reached.
                        this.sms_serial_ = ProtoUtil.StringMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetStringSize(this.sms_serial_, true, 1);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.StringMemberToBytes(data, 1, ref offset, this.sms_serial_);
            return data;
        }
    }

    [ProtoContract]
    public class MsgSensitiveSMSResult : IProtoBuffData
    {
        [ProtoMember(1)]
        public TssSdkSensitiveSMSResultType sms_result_;
        [ProtoMember(2)]
        public int pop_up_type_;
        [ProtoMember(3)]
        public string msg_;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            for (int i = 0; i < count;)
            {
                int tag = -1;
                int wtype = -1;
                ProtoUtil.GetTag(data, ref pos, ref tag, ref wtype, ref i);
                switch (tag)
                {
                    case 1:
                        // Uses the same cast-then-store handling as the other result enums;
                        // pop_up_type_ and msg_ follow as fields 2 and 3.
                        this.sms_result_ = (TssSdkSensitiveSMSResultType)ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 2:
                        this.pop_up_type_ = ProtoUtil.IntMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    case 3:
                        this.msg_ = ProtoUtil.StringMemberFromBytes(data, wtype, ref pos, ref i);
                        break;

                    default:
                        throw new Exception("error!!!");
                }
            }
            return pos;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetIntSize((int)this.sms_result_, true, 1, true, 0);
            size += ProtoUtil.GetIntSize(this.pop_up_type_, true, 2, true, 0);
            size += ProtoUtil.GetStringSize(this.msg_, true, 3);
            byte[] data = new byte[size];
            int offset = 0;
            // Written in field order 1, 2, 3, matching both the size pass above and the case order
            // in fromBytes.
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, (int)this.sms_result_, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.pop_up_type_, true, 0);
            ProtoUtil.StringMemberToBytes(data, 3, ref offset, this.msg_);
            return data;
        }
    }
}
