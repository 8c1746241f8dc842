using ProtoBuf;

/// <summary>
/// 物品及数量, as sent in MsgAddGoodsNotify.
/// </summary>
[ProtoContract]
public class GoodsInfo
{
    [ProtoMember(1)]
    public int GoodsID;

    [ProtoMember(2)]
    public int Count;
}
