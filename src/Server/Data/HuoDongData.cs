using ProtoBuf;

/// <summary>
/// 金币副本 活动
/// </summary>

namespace Server.Data
{
    #region 金币地图
    /// <summary>
    /// 服务器告诉客户端：进入金币地图的时候的相关数据信息
    /// </summary>
    [ProtoContract]
    public class SCEnterGoldMapCopy
    {       
        /// <summary>
        /// 错误类型
        /// </summary>
        [ProtoMember(1)]
        public int errorCode = 0;

        /// <summary>
        /// 进入地图的时间截
        /// </summary>
        [ProtoMember(2)]
        public long startTime = 0L;

        /// <summary>
        /// 副本ID
        /// </summary>
        [ProtoMember(3)]
        public int DungeonId = 0;

        /// <summary>
        /// 攻击帅符的星级
        /// </summary>
        [ProtoMember(4)]
        public int StageValue;

        /// <summary>
        /// 开放副本需要的使用货币数量
        /// </summary>
        [ProtoMember(5)]
        public long CurrencyQuantityForEnterDungeon = 0L;

        /// <summary>
        /// 今天剩余免费次数
        /// </summary>
        [ProtoMember(6)]
        public int lastFreeTimes;
    }

    /// <summary>
    /// 领取金币双倍奖励
    /// </summary>
    [ProtoContract]
    public class SCGetDoubleGoldAward
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int ErrorCode;
    }
    #endregion
}
