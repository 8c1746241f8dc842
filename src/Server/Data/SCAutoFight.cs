/*
 * Holds four fields, State, RoleID, FightType and Tag, and encodes them with ProtoUtil in a size
 * pass followed by a write pass. fromBytes reads from offset until count bytes are consumed and
 * assigns each field by its tag. The tags in the attributes, in the switch and in the write calls
 * must therefore agree.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 自动战斗
    /// </summary>
    [ProtoContract]
    public class SCAutoFight : IProtoBuffData
    {
        /// <summary>
        /// Tag numbers 1 to 4 are the wire identity of these fields. Changing one breaks peers that
        /// read the existing layout, while renaming a field does not.
        /// </summary>
        [ProtoMember(1)]
        public int State;

        [ProtoMember(2)]
        public long RoleID;

        [ProtoMember(3)]
        public int FightType;

        [ProtoMember(4)]
        public int Tag;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // Each iteration reads one tag and then its value. n is the running count of bytes
            // used, and the loop stops when it reaches count.
            while (n < count)
            {
                // Both values are reset to -1 on every pass, and -1 matches no case. If GetTag
                // leaves field unset, the switch falls to default instead of reusing the previous
                // field.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.State = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.FightType = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.Tag = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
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
            count += ProtoUtil.GetIntSize(this.State, true, 1, true, 0);
            // RoleID is the only long and uses the long helpers in both passes; the other three
            // fields use the int helpers.
            count += ProtoUtil.GetLongSize(this.RoleID, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.FightType, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.Tag, true, 4, true, 0);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, this.State, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, this.RoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.FightType, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.Tag, true, 0);
            return data;
        }
    }
}
