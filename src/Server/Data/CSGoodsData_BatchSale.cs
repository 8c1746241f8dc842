/*
 * Protobuf contracts for selling several items at once. The request lists GoodsData_BatchSale
 * groups, each pairing a bag type with the SaleGoodsDataInfo entries (database ID, count, bag
 * type) to sell. The reply returns an error code with entries of that same shape. Field tags, not
 * names or order, fix the wire layout.
 */
using System;
using System.Collections.Generic;
using Mellalia.Contract;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 请求物品出售
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CSGoodsData_BatchSale
    {
        /// 需要出售的物品信息
        [ProtoBuf.ProtoMember(1)]
        public List<GoodsData_BatchSale> saleInfos;

    }

    /// <summary>
    /// 需要出售的物品信息
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class GoodsData_BatchSale
    {
        /// 来自背包栏位ID
        [ProtoBuf.ProtoMember(1)]
        public Int32 bagType;

        /// 出售物品信息
        [ProtoBuf.ProtoMember(2)]
        public List<SaleGoodsDataInfo> saleGoodsDatas;
    }

    /***
     * 出售物品信息
     */
    [ProtoBuf.ProtoContract]
    public class SCGoodsData_BatchSale
    {
        /// <summary>
        /// Result code sent with the list of sold entries; the reply reuses SaleGoodsDataInfo
        /// rather than a separate result type.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Int32 errorCode;

        /// 出售物品信息
        [ProtoBuf.ProtoMember(2)]
        public List<SaleGoodsDataInfo> saleGoodsDatas;
    }

    /***
     * 出售物品信息
     */
    [ProtoBuf.ProtoContract]
    public class SaleGoodsDataInfo
    {
        ///数据库ID
        [ProtoBuf.ProtoMember(1)]
        public System.Int64 dbid;

        /// 物品数量
        [ProtoBuf.ProtoMember(2)]
        public Int32 count;

        /// 背包类型
        [ProtoBuf.ProtoMember(3)]
        public Int32 bagType;
    }

}
