/*
 * Declares protobuf-net contracts for bidding and buy results and for record lines.
 * SCPaiMaiBiddingRes and SCPaiMaiBuyRes share the same shape: a Ret code, a
 * BangHuiPaiMaiItemUIInfo snapshot and a text content. PaiMaiRecordInfoUI holds one record line
 * with its GoodsData. All are field holders with no logic.
 */
using System;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCPaiMaiBiddingRes
    {
        [ProtoMember(1)]
        public Int32 Ret;//状态码
        [ProtoMember(2)]
        public BangHuiPaiMaiItemUIInfo ItemInfo; //拍卖状态
        [ProtoMember(3)]
        public string content;
    }

    [ProtoContract]
    public class SCPaiMaiBuyRes
    {
        [ProtoMember(1)]
        public Int32 Ret;//状态码
        [ProtoMember(2)]
        public BangHuiPaiMaiItemUIInfo ItemInfo; //拍卖状态
        [ProtoMember(3)]
        public string content;
    }

    [ProtoContract]
    public class BangHuiPaiMaiItemUIInfo
    {
        /// <summary>
        /// ID and BHID are both Int64. The item carries its full GoodsData in Goods alongside the
        /// plain GoodId.
        /// </summary>
        [ProtoMember(1)]
        public Int64 ID;

        [ProtoMember(2)]
        public Int64 BHID;

        [ProtoMember(3)]
        public Int32 State;                     //状态

        [ProtoMember(4)]
        public Int64 ReadyEndTime;              //下一个预览拍卖开始时间

        [ProtoMember(5)]
        public Int64 EndTime;                   //拍卖结束时间

        [ProtoMember(6)]
        public Int32 CurPrice;                  //当前价格

        [ProtoMember(7)]
        public Int32 BuyPrice;                  //一口价

        [ProtoMember(8)]
        public Int32 StartPrice;                //起始价格

        [ProtoMember(9)]
        public Int32 GoodId;                    //道具Id

        [ProtoMember(10)]
        public Int64 RoleID;                    //拍卖中的最高价角色Id

        [ProtoMember(11)]
        public Int32 MyPrice;                   //本帮的出价

        [ProtoMember(12)]
        public GoodsData Goods;                 //道具信息

        [ProtoMember(13)]
        public string RoleName;                 //本帮出价的竞拍玩家Name
    }

    [ProtoContract]
    public class PaiMaiRecordInfoUI
    {
        [ProtoMember(1)]
        public Int32 GoodsId;
        [ProtoMember(2)]
        public Int64 AuctionTime;
        [ProtoMember(3)]
        public Int32 Price;
        [ProtoMember(4)]
        public Int32 isLoseAuction;
        [ProtoMember(5)]
        public Int32 ItemBuyFrom; //购买来源， 0：竞拍  1：一口价购买

        /// <summary>
        /// goodsData and Name follow the numeric fields as tags 6 and 7. In protobuf the tag
        /// numbers, not the field order, decide the wire layout, so renumbering breaks
        /// compatibility.
        /// </summary>
        [ProtoMember(6)]
        public GoodsData goodsData;

        [ProtoMember(7)]
        public String Name;
    }
}
