#region using

using System.Collections.Generic;
using Server.Protocol;

#endregion

namespace Server.Data
{
    /// <summary>
    /// 帝国远征数据
    /// </summary>
    public class EmpirePatrolData
    {
        /// <summary>
        /// 队伍剩余进入帝国远征次数   
        /// </summary>
        public int EmpirePatrolTimes;

        /// <summary>
        /// 帝国远征已领取通关奖励的记录
        /// </summary>
        public List<int> GotEmpirePatrolTurnAwards;
    }
}
