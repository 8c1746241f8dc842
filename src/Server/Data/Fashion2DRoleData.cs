/*
 * Carries a role's four 2D fashion IDs and can be serialized by hand through ProtoUtil as well as
 * through the protobuf-net attributes. toBytes sizes its buffer with the same GetIntSize calls
 * that getBytesSize uses, then writes fields 1 to 4 in order. fromBytes reads tags until count
 * bytes are consumed and assigns each field by its tag.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;
namespace Server.Data
{
    [ProtoContract]
    public class Fashion2DRoleData : IProtoBuffDataEx, IProtoBuffData
    {
        [ProtoMember(1)]
        public int HeadIcon;
        [ProtoMember(2)]
        public int HeadBack;
        [ProtoMember(3)]
        public int PopBack;
        [ProtoMember(4)]
        public int Symbol;

        /// <summary>
        /// Returns the absolute position after the last byte read, not a byte count; with offset 10
        /// and count 8, it returns 18 when the tags consume exactly 8 bytes.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int file_size = offset;
            int read_size = 0;

            // The loop stops once read_size reaches count, so a count of 0 reads nothing and
            // leaves every field unchanged.
            while (read_size < count)
            {
                int index = -1;
                int data_type = -1;
                ProtoUtil.GetTag(data, ref file_size, ref index, ref data_type, ref read_size);

                switch (index)
                {
                    case 1:
                        this.HeadIcon = ProtoUtil.IntMemberFromBytes(data, data_type, ref file_size, ref read_size);
                        break;
                    case 2:
                        this.HeadBack = ProtoUtil.IntMemberFromBytes(data, data_type, ref file_size, ref read_size);
                        break;
                    case 3:
                        this.PopBack = ProtoUtil.IntMemberFromBytes(data, data_type, ref file_size, ref read_size);
                        break;
                    case 4:
                        this.Symbol = ProtoUtil.IntMemberFromBytes(data, data_type, ref file_size, ref read_size);
                        break;
                    // Any tag other than 1 to 4 throws an exception instead of being skipped.
                    default:
                        throw new Exception(index + "error!!!");
                }
            }

            return file_size;
        }

        public byte[] toBytes()
        {
            int content_size = 0;

            content_size += ProtoUtil.GetIntSize(this.HeadIcon, true, 1, true, 0);
            content_size += ProtoUtil.GetIntSize(this.HeadBack, true, 2, true, 0);
            content_size += ProtoUtil.GetIntSize(this.PopBack, true, 3, true, 0);
            content_size += ProtoUtil.GetIntSize(this.Symbol, true, 4, true, 0);

            // The buffer is exactly the summed size, so each write below must match its size call.
            byte[] data = new byte[content_size];
            int index = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref index, this.HeadIcon, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref index, this.HeadBack, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref index, this.PopBack, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref index, this.Symbol, true, 0);

            return data;
        }

        public int getBytesSize()
        {
            int content_size = 0;
            content_size += ProtoUtil.GetIntSize(this.HeadIcon, true, 1, true, 0);
            content_size += ProtoUtil.GetIntSize(this.HeadBack, true, 2, true, 0);
            content_size += ProtoUtil.GetIntSize(this.PopBack, true, 3, true, 0);
            content_size += ProtoUtil.GetIntSize(this.Symbol, true, 4, true, 0);
            return content_size;
        }
    }
}
