/*
 * Position-change message that can be serialized either through protobuf-net attributes or through
 * its own fromBytes and toBytes, which read and write the same eight tags by hand with ProtoUtil.
 * toBytes first measures every field, then allocates one exactly sized array and writes the fields
 * in tag order. fromBytes walks a byte range tag by tag and fills the matching field. Both methods
 * must keep the same tag-to-field mapping as the ProtoMember attributes so that the two paths
 * agree.
 */
using ProtoBuf;

namespace Server.Data
{
    //建立该类是为了实现服务端广播协议给客户端     
    [ProtoContract]
    public class ChangePosData : Mellalia.Contract.IProtoBuffData
    {
        [ProtoMember(1)]
        public long RoleID = 0;

        [ProtoMember(2)]
        public int toMapX = 0;

        [ProtoMember(3)]
        public int toMapY = 0;

        [ProtoMember(4)]
        public int toMapDirection = 0;

        [ProtoMember(5)]
        public int ActionType = 0;

        [ProtoMember(6)]
        public short MoveSpeed = 0;

        [ProtoMember(7)]
        public int MoveCamera = 0;

        [ProtoMember(8)]
        public int SkillID;

        /// <summary>
        /// Parses count bytes starting at offset and returns the index where parsing stopped.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int idx = offset;
            // endIdx counts bytes consumed relative to offset. The ProtoUtil calls advance it
            // together with idx, and the loop ends once it reaches count.
            int endIdx = 0;
            while (endIdx < count)
            {
                int fieldTag = -1;
                int wireType = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref idx, ref fieldTag, ref wireType, ref endIdx);
                switch (fieldTag)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    case 2:
                        this.toMapX = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    case 3:
                        this.toMapY = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    case 4:
                        this.toMapDirection = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    case 5:
                        this.ActionType = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    case 6:
                        // Read as an int and narrowed to short, so in the default unchecked
                        // context out-of-range values wrap: 40000 becomes -25536.
                        this.MoveSpeed = (short)ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    case 7:
                        this.MoveCamera = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    case 8:
                        this.SkillID = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref endIdx);
                        break;
                    default:
                        break;
                }
            }
            // 返回停止解析数据的索引位置
            return idx;
        }

        public byte[] toBytes()
        {
            // First pass: add up the encoded size of each field, using the same tag and arguments
            // as the write pass, so the array below is filled exactly.
            int len = 0;

            len += ProtoBuf.ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0);
            len += ProtoBuf.ProtoUtil.GetIntSize(this.toMapX, true, 2, true, 0);
            len += ProtoBuf.ProtoUtil.GetIntSize(this.toMapY, true, 3, true, 0);
            len += ProtoBuf.ProtoUtil.GetIntSize(this.toMapDirection, true, 4, true, 0);
            len += ProtoBuf.ProtoUtil.GetIntSize(this.ActionType, true, 5, true, 0);
            len += ProtoBuf.ProtoUtil.GetIntSize(this.MoveSpeed, true, 6, true, 0);
            len += ProtoBuf.ProtoUtil.GetIntSize(this.MoveCamera, true, 7, true, 0);
            len += ProtoBuf.ProtoUtil.GetIntSize(this.SkillID, true, 8, true, 0);

            byte[] data = new byte[len];
            int offset = 0;

            // Second pass writes the fields in tag order. It must list the same fields as the size
            // pass, or the array ends up too short or partly unwritten.
            ProtoBuf.ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleID, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.toMapX, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.toMapY, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.toMapDirection, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.ActionType, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.MoveSpeed, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.MoveCamera, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.SkillID, true, 0);

            return data;
        }
    }

    [ProtoContract]
    public class SCMoveSkillError
    {
        [ProtoMember(1)]
        public int skillID;
    }
}
