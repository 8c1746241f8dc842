/*
 * Protobuf message naming a role and the monster it collided with.
 */
using ProtoBuf;
namespace AldaRix.FlyGame
{
    [ProtoContract]
    public class CSAirFightCollide
    {
        [ProtoMember(1)]
        public long RoleID;
        [ProtoMember(2)]
        public long MonsterRoleID;
    }
}
