/*
 * Protobuf request and response for asking another player for world boss help, keyed by role ID
 * and mail ID.
 */
using ProtoBuf;
using Server.Data;

namespace Server.Data
{
    [ProtoContract]
    public class SendWorldBossAssistReq
    {
        [ProtoMember(1)]
        public long mailID = 0;
        [ProtoMember(2)]
        public long roleID = 0;
        /// <summary>
        /// Null by default, so nothing is sent for it unless it is set.
        /// </summary>
        [ProtoMember(3)]
        public string message = null;


    }

    [ProtoContract]
    public class SendWorldBossAssistRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// 被请求协助的玩家 RoleID
        /// </summary>
        [ProtoMember(2)]
        public long roleID = 0;
        /// <summary>
        /// 邮件ID，用于区分每个玩家的邮件
        /// </summary>
        [ProtoMember(3)]
        public long mailID = 0;

    }
}
