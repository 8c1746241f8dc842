/*
 * Protobuf request naming a role and the fight-title ID it asks to upgrade to.
 */
using ProtoBuf;

namespace AldaRix.GameLogic
{
    [ProtoContract]
    public class C2SFightTitleUpgradeReq
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int nextTitleID;

        public C2SFightTitleUpgradeReq()
        {
        }

    }
}
