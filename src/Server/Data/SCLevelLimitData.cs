/*
 * Protobuf message for the level-limit display: current and next level, unlock-time text, days
 * still needed and an experience percentage.
 */
using ProtoBuf;
using AldaRix.GameLogic;
namespace Server.Data
{
    /// <summary>
    /// 等级限制显示
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCLevelLimitData
    {
        /// <summary>
        /// 当前等级
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int CurLevel;

        /// <summary>
        /// 下一级等级
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int NextLevel;

        /// <summary>
        /// 距离下一等级时间
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public string UnlockDay
        {
            // Every assignment, including protobuf-net setting field 3 while decoding, stores the
            // output of MultiLangModule.FormatServerInfoMsg, so the getter and any re-encoding
            // give the formatted text, not the raw value.
            set { _UnlockDay = MultiLangModule.FormatServerInfoMsg(value); }
            get { return _UnlockDay; }
        }
        private string _UnlockDay;

        /// <summary>
        /// 还需天数
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int NeedDay;

        /// <summary>
        /// 经验占比
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public int ExpPercent;
    }
}
