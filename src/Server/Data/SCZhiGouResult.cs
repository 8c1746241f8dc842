/*
 * Carries a ZhiGouID, an ErrorCode, a CurrTimes count and a NextGiftID as protobuf fields 1 to 4,
 * with no hand-written codec.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 直购结果
    /// </summary>
    [ProtoContract]
    public class SCZhiGouResult
    {
        [ProtoMember(1)]
        public long ZhiGouID;

        [ProtoMember(2)]
        public int ErrorCode;

        [ProtoMember(3)]
        public int CurrTimes;

        [ProtoMember(4)]
        public long NextGiftID;
    }
}
