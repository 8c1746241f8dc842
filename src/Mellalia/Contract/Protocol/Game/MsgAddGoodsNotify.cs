using System.Collections.Generic;
using ProtoBuf;

namespace Mellalia.Contract.Protocol.Game
{
    /// <summary>
    /// 获得物品通知: one tip per item received.
    /// </summary>
    [ProtoContract]
    public class MsgAddGoodsNotify
    {
        [ProtoMember(1)]
        public List<GoodsInfo> infos;
    }
}
