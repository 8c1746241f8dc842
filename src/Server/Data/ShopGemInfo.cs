using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 商店宝石信息, kept per id in MsgGemInfoOnLogin.
    /// </summary>
    [ProtoContract]
    public class ShopGemInfo
    {
    }
}
