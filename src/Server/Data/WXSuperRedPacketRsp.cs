/*
 * Holds an int result code and a URL string, serialized as protobuf members 1 and 2.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 微信超级红包的返回
    /// </summary>
    [ProtoContract]
    public class WXSuperRedPacketRsp
    {
        [ProtoMember(1)]
        public int ret;

        [ProtoMember(2)]
        public string url;
    }
}
