/*
 * Request naming the role to enter the game with, plus a client-side timestamp.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class CSPlayGameReq
    {
        [ProtoMember(1)]
        public long roleId;
        [ProtoMember(2)] /* 客户端本次登录游戏时的时间 */
        public long clientTime;
    }
}
