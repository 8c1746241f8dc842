/*
 * Protobuf notice of a role's new fight-title ID, sent for the local player or other roles.
 */
using ProtoBuf;

namespace AldaRix.GameLogic
{
    [ProtoContract]
    public class S2CFightTitleUpdateNotify
    {
        [ProtoMember(1)]
        public long roleId;

        [ProtoMember(2)]
        public int newTitleID;

        public S2CFightTitleUpdateNotify()
        {
        }

    }
}
