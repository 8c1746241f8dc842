/*
 * Carries two boolean flags as protobuf fields 1 and 2, serialized through attributes alone.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 腾讯支付开关
    /// </summary>
    [ProtoContract]
    public class SCTencentPayInfo
    {
        [ProtoMember(1)]
        public bool TencentPayIsOpen;

        [ProtoMember(2)]
        public bool TencentPayIsSandBox;
    }
}
