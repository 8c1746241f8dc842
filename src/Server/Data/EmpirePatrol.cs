/*
 * Protobuf contracts for the empire patrol state: one carries the patrol round count and the list
 * of claimed turn awards, the other pairs a role ID with a changed round count.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    #region 数据

    /// <summary>
    /// 帝国讨伐信息同步数据
    /// </summary>
    [ProtoContract]
    public class EmpirePatrolData
    {
        /// <summary>
        /// 帝国讨伐回合次数
        /// </summary>
        [ProtoMember(1)]
        public int EmpirePatrolTimes = 0;

        /// <summary>
        /// Claimed turn-award IDs; this starts as an empty list rather than null, unlike AwardID in
        /// the award response.
        /// </summary>
        [ProtoMember(2)]
        public List<int> GotEmpirePatrolTurnAwards = new List<int>();
    }

    /// <summary>
    /// 帝国讨伐信息次数改变数据
    /// </summary>
    [ProtoContract]
    public class EmpirePatrolTimeChangeData
    {
        /// <summary>
        /// 玩家的RoleID
        /// </summary>
        [ProtoMember(1)]
        public long RoleID = 0;

        /// <summary>
        /// 帝国讨伐次数
        /// </summary>
        [ProtoMember(2)]
        public int EmpirePatrolTimes = 0;
    }

    #endregion 数据
}
