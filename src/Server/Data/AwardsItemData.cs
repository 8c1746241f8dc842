using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 奖励项; hot-update scripts filter and sort lists of these.
    /// </summary>
    [ProtoContract]
    public class AwardsItemData
    {
    }
}
