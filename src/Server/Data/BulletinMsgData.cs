using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 公告消息
    /// </summary>
    [ProtoContract]
    public class BulletinMsgData
    {
        /// <summary>
        /// 1 and 4 scroll as notices, 2 is an addiction warning, 3 goes to chat only.
        /// </summary>
        [ProtoMember(1)]
        public int MsgType;

        [ProtoMember(2)]
        public int Priority;

        [ProtoMember(3)]
        public string BulletinText;

        [ProtoMember(4)]
        public long SrcRoleID;
    }
}
