/*
 * Protobuf message holding statue and two condition strings in fields 1 to 3.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class DonateData
    {
        [ProtoMember(1)]
        public int statue;
        [ProtoMember(2)]
        public string conditions;

        //惊天玲珑转数
        [ProtoMember(3)]
        public string RefineConditions;
    }
}
