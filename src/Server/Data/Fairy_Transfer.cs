/*
 * Protobuf request and response for a transfer from one fairy to another, returning full FairyData
 * for both fairies after the transfer.
 */
using ProtoBuf;

namespace Server.Data
{
    #region 精灵转移
    /// <summary>
    /// CS->精灵转移
    /// </summary>
    [ProtoContract]
    public class CSFairyTransfer
    {
        [ProtoMember(1)]
        public int SourceFairyID;
        [ProtoMember(2)]
        public int TargetFairyID;
        /// <summary>
        /// Whether skills are included in the transfer; false by default.
        /// </summary>
        [ProtoMember(3)]
        public bool IsTransferSkill;      
    }
    /// <summary>
    /// 精灵转移返回
    /// </summary>
    [ProtoContract]
    public class SCFairyTransfer
    {
        //错误码
        [ProtoMember(1)]
        public int ErrorCode;
        /// <summary>
        /// 新的转移后的源精灵数据
        /// </summary>
        [ProtoMember(2)]
        public FairyData SourceFairyData;
        /// <summary>
        /// 新的转移后的目标精灵数据
        /// </summary>
        [ProtoMember(3)]
        public FairyData TargetFairyData;
    }
    #endregion
}
