/*
 * Attribute-only protobuf contract holding one dictionary from int keys to ShopGemInfo values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 登录时下发的商店宝石信息
    /// </summary>
    [ProtoContract]
    public class MsgGemInfoOnLogin
    {
        [ProtoMember(1)]
        public Dictionary<int, ShopGemInfo> shopGemDic;
    }
}
