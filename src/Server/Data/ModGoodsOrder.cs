/*
 * Declares protobuf-net message contracts for item handling: a general goods-modification request
 * whose modType selects the operation, a split request for one item, and a notice that removes a
 * stall rack. The classes hold data only, and protobuf-net maps each attributed field by its tag
 * number.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// Msg_ModGoods 客户端发送修改物品请求的结构
    /// </summary>
    [ProtoContract]
    public class CSModGoods
    {
        [ProtoMember(1)]
        public long roleId;       // 角色id

        [ProtoMember(2)]
        public int modType;       // 操作类型，参查看ModGoodsOrders

        [ProtoMember(3)]
        public long id;           // 物品dbid

        [ProtoMember(4)]
        public int goodsID;       // 物品模板id 

        [ProtoMember(5)]
        public int isusing;       // 是否佩戴

        [ProtoMember(6)]
        public int site;          // 装备位置

        [ProtoMember(7)]
        public int gcount;        // 数量

        [ProtoMember(8)]
        public int bagindex;      // 目标背包索引位置

        [ProtoMember(9)]
        public string extraParams; // 扩展参数

        [ProtoMember(10)]
        public long replaceDbid;    // 要替换掉的物品Id，当背包满的时候使用
    }

    /// <summary>
    /// This carries the same role, item dbid, site and template id as CSModGoods, but only roleID
    /// and goodsID keep the same tag numbers, so the two layouts do not line up on the wire.
    /// </summary>
    [ProtoContract]
    public class SpriteSplitGoodsReq
    {
        [ProtoMember(1)]
        public long roleID;       // 角色id

        [ProtoMember(2)]
        public long id;           // 物品dbid

        [ProtoMember(3)]
        public int site;          // 装备位置

        [ProtoMember(4)]
        public int goodsID;       // 物品模板id 

        [ProtoMember(5)]
        public int newNum;
    }

    /// <summary>
    /// 取消摆摊货架时，通知客户端
    /// </summary>
    [ProtoContract]
    public class DelGoodRack
    {
        /*货架数据的唯一标识符*/
        [ProtoMember(1)]
        public long objID;
        /*摆摊者的角色ID*/
        [ProtoMember(2)]
        public long PickRoleID;

    }
}
