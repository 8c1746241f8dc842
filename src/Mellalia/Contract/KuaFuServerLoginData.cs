using ProtoBuf;

namespace Mellalia.Contract
{
    /// <summary>
    /// Where a role continues on a cross server: the server's address, the game and dungeon it
    /// belongs to, the login token, and when the client saved it (SaveTime, "yyyy-MM-dd HH:mm:ss").
    /// </summary>
    [ProtoContract]
    public class KuaFuServerLoginData
    {
        [ProtoMember(1)]
        public long RoleId;

        [ProtoMember(2)]
        public long GameId;

        [ProtoMember(3)]
        public int GameType;

        [ProtoMember(4)]
        public int FuBenSeqId;

        [ProtoMember(5)]
        public int ServerId;

        [ProtoMember(6)]
        public string ServerIp;

        [ProtoMember(7)]
        public int ServerPort;

        [ProtoMember(8)]
        public WebLoginToken WebLoginToken;

        [ProtoMember(9)]
        public int reason;

        public string SaveTime;
    }
}
