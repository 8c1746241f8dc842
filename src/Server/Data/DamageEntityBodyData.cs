/*
 * Holds one entity's state (ID, type, map code, position, skill, target direction and master role
 * ID) and encodes it both through protobuf attributes and by hand. fromBytes reads tagged fields
 * from a byte span until the requested byte count has been consumed. toBytes first sums each
 * field's encoded size, allocates exactly that many bytes, then writes the fields in tag order.
 * Both methods must use the same tag numbers as the ProtoMember attributes so the two encodings
 * agree.
 */
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class DamageEntityBodyData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long ID = 0;

        [ProtoMember(2)]
        public int VbTypeID = 0;

        [ProtoMember(3)]
        public int MapCode = 0;

        [ProtoMember(4)]
        public int PosX = 0;

        [ProtoMember(5)]
        public int PosY = 0;

        [ProtoMember(6)]
        public int SkillId = 0;

        [ProtoMember(7)]
        public int TargetDirX = 0;

        [ProtoMember(8)]
        public int TargetDirY = 0;

        [ProtoMember(9)]
        public long MasterRoleID = 0;

        #region IProtoBuffData Members

        /// <summary>
        /// Decodes from data starting at offset, stopping once count bytes are consumed, and
        /// returns the offset just past the last field read; fields whose tags do not appear keep
        /// their current values, initially 0.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int newoffset = offset;
            int fetchbytes = 0;
            // fetchbytes is passed by reference to every reader call, so it accumulates the bytes
            // consumed; the loop ends once it reaches count, and with count 0 nothing is read.
            while (fetchbytes < count)
            {
                int wiretype = -1;
                int tag = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref newoffset, ref tag, ref wiretype, ref fetchbytes);
                // Tags 1 and 9 hold long IDs and go through the long reader; tags 2 to 8 are ints.
                switch (tag)
                {
                    case 1:
                        this.ID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 2:
                        this.VbTypeID = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 3:
                        this.MapCode = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 4:
                        this.PosX = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 5:
                        this.PosY = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 6:
                        this.SkillId = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 7:
                        this.TargetDirX = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 8:
                        this.TargetDirY = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 9:
                        this.MasterRoleID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    // Unlike the other hand-written decoders in this namespace, an unrecognised
                    // tag does not throw here.
                    default:
                        break;
                }
            }
            // newoffset is the position reached after the last field, so a caller can continue
            // parsing from it.
            return newoffset;
        }

        /// <summary>
        /// Two passes: the sizing calls and the writing calls must list the same fields with the
        /// same arguments, or the array allocated from the sum would not match what the writers
        /// emit.
        /// </summary>
        public byte[] toBytes()
        {
            int needBytes = 0;
            // The arguments after the value mirror those passed to the matching writer below, and
            // the field number (here 1) matches the ProtoMember tag.
            needBytes += ProtoBuf.ProtoUtil.GetLongSize(this.ID, true, 1, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.VbTypeID, true, 2, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.MapCode, true, 3, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.PosX, true, 4, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.PosY, true, 5, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.SkillId, true, 6, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.TargetDirX, true, 7, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.TargetDirY, true, 8, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetLongSize(this.MasterRoleID, true, 9, true, 0);
            // Allocated once at the computed size; len tracks the write position and ends equal to
            // needBytes when both passes agree.
            byte[] data = new byte[needBytes];
            int len = 0;
            // Writes go in ascending tag order, although fromBytes accepts any order because it
            // switches on each tag.
            ProtoBuf.ProtoUtil.LongMemberToBytes(data, 1, ref len, this.ID, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 2, ref len, this.VbTypeID, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 3, ref len, this.MapCode, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 4, ref len, this.PosX, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 5, ref len, this.PosY, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 6, ref len, this.SkillId, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 7, ref len, this.TargetDirX, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 8, ref len, this.TargetDirY, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(data, 9, ref len, this.MasterRoleID, true, 0);
            return data;
        }

        #endregion
    }
}
