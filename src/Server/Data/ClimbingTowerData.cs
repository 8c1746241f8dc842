/*
 * Protobuf record of one climbing-tower type's progress: last refresh time, layers passed, sweep
 * start time and total sweeps, all starting at zero.
 */
using ProtoBuf;
using Server.Data;

namespace Server.Data
{
    /// <summary>
    /// 下发给客户端爬塔数据（持久化数据）
    /// </summary>
    [ProtoContract]
    public class ClimbingTowerData
    {
        [ProtoMember(1)]
        public int type;  // 爬塔类型  略4.15

        [ProtoMember(2)]
        public long flushTime = 0; // 最后刷新时间 

        [ProtoMember(3)]
        public int passLayerCount = 0; // 当天成功通过的关卡数      

        [ProtoMember(4)]
        public long sweepTime = 0;   //扫荡开始时间（毫秒数）      
        
        [ProtoMember(5)]
        public int sweepTimes = 0;   //总扫荡次数
    }
}
