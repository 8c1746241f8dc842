#region using

using Server.Protocol;

#endregion

namespace Server.Data
{
    /// <summary>
    /// 帝国远征剩余次数下发
    /// </summary>
    public class EmpirePatrolTimeChangeData
    {
        /// <summary>
        /// 队伍剩余进入帝国远征次数   
        /// </summary>
        public int EmpirePatrolTimes;
    }
}
