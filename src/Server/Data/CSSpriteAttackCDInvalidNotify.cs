/*
 * Protobuf-net message that pairs a skill ID with a leftTime integer under tags 1 and 2.
 */
using System.Windows;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class CSSpriteAttackCDInvalidNotify
    {
        [ProtoMember(1)]
        public int skillID = 0;
        [ProtoMember(2)]
        public int leftTime = 0;
    }
}
