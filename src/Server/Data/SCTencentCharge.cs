/*
 * Carries one integer ErrorCode as protobuf field 1, serialized through its attributes.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 腾讯充值初始化结果
    /// </summary>
    [ProtoContract]
    public class SCTencentCharge
    {
        [ProtoMember(1)]
        public int ErrorCode;
    }
}
