/*
 * Message carrying a role ID, a list of target IDs and a skill ID. Besides its ProtoContract
 * attributes, it encodes and decodes itself by hand through ProtoUtil. fromBytes walks tag/value
 * pairs from an offset and dispatches each by field number. toBytes first sums each field's
 * encoded size, allocates an exact buffer, then writes fields 1 to 3 in that order.
 */
using Mellalia.Contract;

using ProtoBuf;
using System.Collections.Generic;
namespace Server.Data
{
    [ProtoContract]
    public class SpriteFireTrackSkill : IProtoBuffData
    {
        #region 协议成员

        [ProtoMember(1)]
        public long roleID = 0;


        [ProtoMember(2)]
        public List<long> targetIDs;


        [ProtoMember(3)]
        public int skillID = 0;

        #endregion

        /// <summary>
        /// 将字节序列数据dBuff解析为 SpriteFireTrackSkill 对象
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // Every ProtoUtil call advances bytesRead through its ref parameter, and bytesRead
            // alone ends the loop. lastPosition is the absolute index into data.
            int bytesRead = 0;

            int lastPosition = offset; // 当前读取的位置
            while (bytesRead < count)
            {
                int fieldNumber = -1, wire_type = -1;

                ProtoUtil.GetTag(data, ref lastPosition, ref fieldNumber, ref wire_type, ref bytesRead); // 读取一个字段的号码和类型       

                switch (fieldNumber)
                {
                    case 1:
                        roleID = ProtoUtil.LongMemberFromBytes(data, wire_type, ref lastPosition, ref bytesRead);
                        break;

                    case 2:
                        ProtoUtil.ListMemberFromBytes(ref targetIDs, data, wire_type, ref lastPosition, ref bytesRead);
                        break;

                    case 3:
                        skillID = ProtoUtil.IntMemberFromBytes(data, wire_type, ref lastPosition, ref bytesRead);
                        break;

                    default:
                        // Any field number other than 1 to 3 aborts the whole parse. The exception
                        // message starts with that number; the field is not skipped.
                        throw new System.Exception(fieldNumber + "error!!! 请更新服务器");
                }
            }

            // Returns the position in data just past the last field read, not the number of bytes
            // read.
            return lastPosition;
        }

        /// <summary>
        /// 将当前对象转换为字节序列
        /// </summary>
        /// <returns></returns>
        public byte[] toBytes()
        {
            int bodyLength = 0; // Body length

            bodyLength += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0); // LONG的size

            bodyLength += ProtoUtil.GetListBytesSize(this.targetIDs, true, 2); // LIST<LONG>的size

            bodyLength += ProtoUtil.GetIntSize(this.skillID, true, 3, true, 0); // INT的size

            // The buffer is sized from the sum above, so every write below needs a matching size
            // term with the same field number and arguments.
            byte[] data = new byte[bodyLength]; // 创建body字节数组                        

            int position = 0;

            ProtoUtil.LongMemberToBytes(data, 1, ref position, this.roleID, true, 0); // LONG的二进制字节 

            ProtoUtil.ListToBytes(this.targetIDs, 2, ref position, data); // LIST<LONG>的二进制字节 

            ProtoUtil.IntMemberToBytes(data, 3, ref position, this.skillID, true, 0); // INT的二进制字节 

            return data;
        }
    }
}
