/*
 * Protobuf login token: VerSign is an int in field 1, and the five later fields are strings.
 */
using ProtoBuf;

namespace Mellalia.Contract
{
    [ProtoContract]
    public class WebLoginToken
    {
        [ProtoMember(1)]
        public int VerSign;
        [ProtoMember(2)]
        public string UserID;
        [ProtoMember(3)]
        public string UserName;
        [ProtoMember(4)]
        public string LastTime;
        [ProtoMember(5)]
        public string Isadult;
        [ProtoMember(6)]
        public string SignCode;
    }
}
