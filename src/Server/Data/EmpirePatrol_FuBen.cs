/*
 * Protobuf responses for entering the empire patrol instance, claiming turn awards and getting a
 * task; each carries an error code, and the enter and task responses also carry the role ID.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    #region 帝国讨伐_副本
    //获取和完成任务

    /// <summary>
    /// EmpirePatrolEnterFuBenRsp
    /// </summary>
    [ProtoContract]
    public class EmpirePatrolEnterFuBenRsp
    {
        /// <summary>
        /// Role the response belongs to; it is 0 when unset.
        /// </summary>
        [ProtoMember(1)]
        public long RoleID = 0;
        //错误码
        [ProtoMember(2)]
        public int ErrorCode = 0;
    }
    #endregion

    #region 帝国讨伐_奖励领取

    /// <summary>
    /// GetEmpirePatrolTurnAwardRsp
    /// </summary>
    [ProtoContract]
    public class GetEmpirePatrolTurnAwardRsp
    {
        //错误码
        [ProtoMember(1)]
        public int ErrorCode = 0;

        /// <summary>
        /// This starts null, not empty, so a reader must null-check it when no award IDs were sent.
        /// </summary>
        [ProtoMember(2)]
        public List<int> AwardID = null;
    }
    #endregion

    #region 帝国讨伐_任务获得
    /// <summary>
    /// EmpirePatrolGetTaskRsp
    /// </summary>
    [ProtoContract]
    public class EmpirePatrolGetTaskRsp
    {
        [ProtoMember(1)]
        public long RoleID = 0;
        //错误码
        [ProtoMember(2)]
        public int ErrorCode = 0;
    }

    #endregion
}
