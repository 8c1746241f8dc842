/*
 * Protobuf response to using a 2D fashion, with an error code and the role's fashion data.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MsgFashion2dUsingRsp
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int fErrorCode = 0;

        [ProtoMember(2)]
        public Fashion2DRoleData roleData;
    }
}
