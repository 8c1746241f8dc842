#region using

using Server.Protocol;

#endregion

namespace Server.Data
{
    /// <summary>
    /// 帝国远征数据消息回复
    /// </summary>
    public class EmpirePatrolGetTaskRsp
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode;
    }
}
