/*
 * Protobuf-net contracts for buff records with no hand-written encoding. BufferData holds seven
 * fields, while BufferDataMini keeps three and puts BufferVal at tag 3, the tag where BufferData
 * has BufferSecs.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class BufferData
    {
        [ProtoMember(1)]
        public int BufferID = 0;
        [ProtoMember(2)]
        public long StartTime = 0; //格式19700101
        [ProtoMember(3)]
        public int BufferSecs = 0;
        [ProtoMember(4)]
        public int BufferCount = 0;
        [ProtoMember(5)]
        public long BufferVal = 0;
        [ProtoMember(6)]
        public int BufferType = 0;
        [ProtoMember(7)]
        public long BufferVal2 = 0;
    }

    /// <summary>
    /// 精简版buff结构，只保留Add状态下的协议发送字段
    /// </summary>
    [ProtoContract]
    public class BufferDataMini
    {
        [ProtoMember(1)]
        public int BufferID = 0;
        [ProtoMember(2)]
        public long StartTime = 0;
        [ProtoMember(3)]
        public long BufferVal = 0;
    }
}
