/*
 * Protobuf request and response for raising a fairy's star; the response returns the error code,
 * fairy ID, new star, combat and star progress.
 */
using ProtoBuf;

namespace Server.Data
{
    #region 精灵升星
    /// <summary>
    /// CS->精灵升星
    /// </summary>
    [ProtoContract]
    public class CSFairyStarUp
    {
        [ProtoMember(1)]
        public int FairyID;
    }
    /// <summary>
    /// 精灵升星返回
    /// </summary>
    [ProtoContract]
    public class SCFairyStarUp
    {
        //错误码
        [ProtoMember(1)]
        public int ErrorCode;
        [ProtoMember(2)]
        public int FairyID;
        [ProtoMember(3)]
        public int Star;
        [ProtoMember(4)]
        public int Combat;
        /// <summary>
        /// Corresponds to FairyData.StarProgress.
        /// </summary>
        [ProtoMember(5)]
        public int StarProgress;
    }
    #endregion
}
