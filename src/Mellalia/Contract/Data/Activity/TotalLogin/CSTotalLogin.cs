/*
 * Protobuf messages for a total-login activity: an empty request paired with a state reply, and a
 * request and reply that name one dayID.
 */
using ProtoBuf;
using Server.Data;

namespace Mellalia.Contract.Data.Activity.TotalLogin
{
    /// <summary>
    /// It has no members, so it serializes to an empty message.
    /// </summary>
    [ProtoContract]
    public class TotalLoginDataReq
    {
    }

    [ProtoContract]
    public class TotalLoginDataRsp
    {
        [ProtoMember(1)]
        public int errorcode;

        [ProtoMember(2)]
        public int loginDays;

        [ProtoMember(3)]
        public int awardFlag;

        /// <summary>
        /// This is field 4, after errorcode, loginDays and awardFlag.
        /// </summary>
        [ProtoMember(4)]
        public int remainDays;
    }

    [ProtoContract]
    public class CSTotalLoginGetAwardReq
    {
        [ProtoMember(1)]
        public int dayID;
    }

    [ProtoContract]
    public class SCTotalLoginGetAwardRsp
    {
        [ProtoMember(1)]
        public int errorcode;

        [ProtoMember(2)]
        public int dayID;
    }
}
