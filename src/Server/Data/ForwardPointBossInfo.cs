/*
 * Attribute-only protobuf contract giving a boss id, its remaining life as a 32-bit float, and two
 * legion ids.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 前哨据点Boss信息
    /// </summary>
    [ProtoContract]
    public class ForwardPointBossInfo
    {
        [ProtoMember(1)]
        public long BossId;

        [ProtoMember(2)]
        public float BossRemainingLife;

        [ProtoMember(3)]
        public int LegionIDA;

        [ProtoMember(4)]
        public int LegionIDB;
    }
}
