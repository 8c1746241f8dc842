using System.Collections.Generic;
using ProtoBuf;
using Server.Data;

namespace Share.Protocol
{
    /// <summary>
    /// Rewards of one sweep layer. protobuf-net skips zero numbers on the wire, and they decode
    /// back to their 0 defaults. An empty or null GoodsList decodes as null.
    /// </summary>
    [ProtoContract]
    public class FuBenSweepLayerResultData
    {
        /// <summary>
        /// 层特定顺序
        /// </summary>

        [ProtoMember(1)]
        public int SweepOrder = 0;
        /// <summary>
        /// 奖励道具
        /// </summary>

        [ProtoMember(2)]
        public List<GoodsData> GoodsList;
        /// <summary>
        /// 奖励经验值
        /// </summary>

        [ProtoMember(3)]
        public int Exp = 0;
        /// <summary>
        /// 奖励金币
        /// </summary>

        [ProtoMember(4)]
        public int JinBi = 0;
        /// <summary>
        /// 奖励勇者币
        /// </summary>

        [ProtoMember(5)]
        public int YongZheBi = 0;
        /// <summary>
        /// 声望
        /// </summary>

        [ProtoMember(6)]
        public int ShengWang = 0;
        /// <summary>
        /// 结果
        /// </summary>

        [ProtoMember(7)]
        public int SweepResult = 0;
        /// <summary>
        /// 奖励类型
        /// </summary>

        [ProtoMember(8)]
        public int SweepTypes = 0;
        /// <summary>
        /// 扩展数据
        /// </summary>

        [ProtoMember(9)]
        public int ExtData = 0;
        /// <summary>
        /// 扩展数据2
        /// </summary>

        [ProtoMember(10)]
        public int ExtData2 = 0;
        /// <summary>
        /// 扩展数据3
        /// </summary>

        [ProtoMember(11)]
        public int ExtData3 = 0;

        /// <summary>
        /// 灵力奖励
        /// </summary>
        [ProtoMember(12)]
        public int LingLi = 0;

        /// <summary>
        /// 紫晶奖励
        /// </summary>
        [ProtoMember(13)]
        public int ZiJin = 0;
    }

    /// <summary>
    /// SweepWaveAwards has one entry per layer and decodes as null when empty. FubenID and MapCode
    /// are separate tags; do not swap them.
    /// </summary>
    [ProtoContract]
    public class FuBenSweepResultData
    {
        /// <summary>
        /// 原副本ID
        /// </summary>
        [ProtoMember(1)]
        public int FubenID = 0;
        /// <summary>
        /// 副本ID
        /// </summary>
        [ProtoMember(2)]
        public int MapCode = 0;
        /// <summary>
        /// 扫荡次数
        /// </summary>
        [ProtoMember(3)]
        public int SweepTimes = 0;
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(4)]
        public int ErrorCode = 0;
        /// <summary>
        /// 每层扫荡结果
        /// </summary>
        [ProtoMember(5)]
        public List<FuBenSweepLayerResultData> SweepWaveAwards;
    }

    /// <summary>
    /// SweepTimes is tag 5 here but tag 3 in FuBenSweepResultData.
    /// </summary>
    [ProtoContract]
    public class RequestFuBenSweepResultData
    {
        [ProtoMember(1)]
        public long roleID;
        [ProtoMember(2)]
        public int MapId;
        [ProtoMember(3)]
        public int FuMapID;
        /// <summary>
        /// 消耗魔晶
        /// </summary>
        [ProtoMember(4)]
        public int ExchangeMojing;
        /// <summary>
        /// 扫荡次数
        /// </summary>
        [ProtoMember(5)]
        public int SweepTimes;
    }

    /// <summary>
    /// Tells which side a role is on, for battle notices.
    /// </summary>
    [ProtoContract]
    public class NotifyBattleSideData
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 国家势力
        /// </summary>
        [ProtoMember(2)]
        public int BattleWhichSide;
    }
}
