/*
 * Protobuf-net contract for a role-death message: a role ID, a revive type and a run of int
 * counters, with field 8 the only 64-bit value besides the role ID. Field numbers 1 to 11 fix the
 * wire layout.
 */
namespace Server.Data
{
    using ProtoBuf;

    /// <summary>
    /// 角色死亡数据
    /// </summary>
    [ProtoContract]
    public class SCRoleDeadData
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleID;

        /// <summary>
        /// 复活类型
        /// </summary>
        [ProtoMember(2)]
        public int reliveType;

        [ProtoMember(3)]
        public int reliveTypeTime;

        [ProtoMember(4)]
        public int vipReliveNum;

        [ProtoMember(5)]
        public int goodsNum;

        [ProtoMember(6)]
        public int zhuanshiNum;

        [ProtoMember(7)]
        public int bangHuiHelpTimes;

        [ProtoMember(8)]
        public long lastRoleDeadTicks;

        [ProtoMember(9)]
        public int coupleHelpTimes;

        [ProtoMember(10)]
        public int restFreeReliveCnt;

        [ProtoMember(11)]
        public int usedCostReliveCount;
    }
}
