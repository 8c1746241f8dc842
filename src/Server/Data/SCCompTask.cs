/*
 * Carries six numbers about a task, roleID, npcID, taskID, state, taskParam and trigerShareAward,
 * and serializes them by hand with ProtoUtil as well as through protobuf-net attributes. toBytes
 * first adds up the encoded size of each field with its tag, allocates one array of that length,
 * then writes the fields into it in tag order 1 to 6. fromBytes reverses this, reading tag and
 * value pairs from offset until count bytes are used.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 任务完成
    /// </summary>
    [ProtoContract]
    public class SCCompTask : IProtoBuffData
    {
        /// <summary>
        /// Only roleID is a long. It goes through the long size, write and read helpers, while tags
        /// 2 to 6 use the int ones.
        /// </summary>
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int npcID;

        [ProtoMember(3)]
        public int taskID;

        [ProtoMember(4)]
        public int state;

        [ProtoMember(5)]
        public int taskParam;

        [ProtoMember(6)]
        public int trigerShareAward;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // The loop stops once n, the bytes consumed so far, reaches count. A message with
            // count 0 leaves every field as it was.
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // Tags may arrive in any order, and a tag seen twice is assigned again, so the
                // last value wins. Tags that never appear leave their fields untouched.
                switch (field)
                {
                    case 1:
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.npcID = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.taskID = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.state = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.taskParam = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.trigerShareAward = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // back now sits just past the last byte read, so the caller gets a position in data
            // rather than a length.
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.npcID, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.taskID, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.state, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.taskParam, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.trigerShareAward, true, 6, true, 0);
            // The size comes from the first pass. Every write below must follow a size call above
            // for the same field, tag and helper type, or the array length would not match what is
            // written.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.npcID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.taskID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.state, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.taskParam, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.trigerShareAward, true, 0);
            return data;
        }
    }
}
