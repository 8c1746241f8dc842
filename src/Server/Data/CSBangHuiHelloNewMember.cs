/*
 * Request and response contracts for CSBangHuiHelloNewMember: the request names a role and a new
 * member, and the response returns an error code with a member ID.
 */
using Server.Tools;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class CSBangHuiHelloNewMemberReq
    {
        [ProtoMember(1)]
        public long roleId;
        
        [ProtoMember(2)]
        public long newMemberID;
    }

    [ProtoContract]
    public class SCBangHuiHelloNewMemberRsp
    {
        [ProtoMember(1)]
        public int errCode;

        [ProtoMember(2)]
        public long newMemberID;
    }
}
