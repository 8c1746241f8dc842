/*
 * Carries a single integer errcode as protobuf field 1 of a reply.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 记录引导组的结果
    /// </summary>
    [ProtoContract]
    public class SCTaskGuideRecordRsp
    {
        [ProtoMember(1)]
        public int errcode;
    }
}
