/*
 * A protobuf contract with a long under tag 1, an int under tag 2 and a bool under tag 3.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 记录引导组
    /// </summary>
    [ProtoContract]
    public class CSTaskGuideRecordReq
    {
        [ProtoMember(1)]
        public long roleId;

        [ProtoMember(2)]
        public int nGuideGroup;

        [ProtoMember(3)]
        public bool isCanSkip;
    }
}
