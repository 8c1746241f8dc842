using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 小精灵状态总列表
    /// </summary>
    [ProtoContract]
    public class FairyIconstateList
    {
        /// <summary>
        /// 状态列表
        /// </summary>
        [ProtoMember(1)]
        public List<FairyIconstate> iconState;

        /// <summary>
        /// CD结束时间
        /// </summary>
        [ProtoMember(2)]
        public long switchCDEndTime;

        /// <summary>
        /// 当前使用的顺序列表Index
        /// </summary>
        [ProtoMember(3)]
        public int callIndex = 0;
    }

    /// <summary>
    /// 小精灵头像状态
    /// </summary>
    [ProtoContract]
    public class FairyIconstate
    {
        /// <summary>
        /// 小精灵ID
        /// </summary>
        [ProtoMember(1)]
        public int fairyID;

        /// <summary>
        /// 状态类型
        /// </summary>
        [ProtoMember(2)]
        public int type;

        /// <summary>
        /// 临时状态结束时间，不是临时状态没用，默认0
        /// </summary>
        [ProtoMember(3)]
        public long endTime;
    }

    /// <summary>
    /// Carries only a result code at tag 1.
    /// </summary>
    [ProtoContract]
    public class SCFairySwitchBattleRet
    {
        /// <summary>
        /// protobuf-net leaves a zero int off the wire, so a zero ret arrives as an empty message.
        /// </summary>
        [ProtoMember(1)]
        public int ret;
    }
}
