#region using

using Server.Protocol;

#endregion

namespace Server.Data
{
    /// <summary>
    /// 帝国远征进入副本回复
    /// </summary>
    public class EmpirePatrolEnterFuBenRsp
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode;
    }
}
