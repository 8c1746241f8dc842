/*
 * Protobuf request and reply for a download award; both carry RoleID as field 1, and the reply
 * adds errcode as field 2.
 */
using ProtoBuf;
using Server.Data;
namespace GSServerData.Data
{
    [ProtoContract]    
    public class CSGetDownloadAwardReq
    {
        [ProtoMember(1)]
        public long RoleID;

    }

     [ProtoContract]    
    public class SCGetDownloadAwardRsp
    {
        [ProtoMember(1)]
        public long RoleID;
        [ProtoMember(2)]
        public int errcode;

    }
}
