/*
 * Declares protobuf-net message contracts, requests and replies and notifications, for shops,
 * quick buy, batch fashion purchase, the TLSL scene, settlement, guide records, damage statistics,
 * relations, instance stages, wings and world boss assistance. Most types are plain field holders
 * that protobuf-net serializes by their ProtoMember numbers, so the numbers, not the field names,
 * identify each value on the wire. A few types add logic on top of their fields: names formatted
 * on assignment, a bit set of finished guide groups, a hand-written byte codec for damage records,
 * and derived or aliased wing properties. Nested contracts such as ShopInfoData, DamageItem and
 * SCSceneJieSuanAward are carried inside the larger messages as lists or single members.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using AldaRix.GameLogic;

namespace Server.Data
{
    #region 客户端请求商店 以及数据响应

    /// <summary>
    /// Result of a shop purchase: nResult, then the shop tab, shop entry and goods identifiers, the
    /// purchase counts, the buy method and a free-form custom string.
    /// </summary>
    [ProtoContract]
    public class ResponseShopBuy
    {
        [ProtoMember(1)]
        public int nResult = 0;         // 结果 
        
        [ProtoMember(2)]
        public int nShopTabID = 0;

        [ProtoMember(3)]
        public int nShopDataID = 0;
        
        [ProtoMember(4)]
        public int nBuyTimes = 0;

        [ProtoMember(5)]
        public string strCustom = "";

        [ProtoMember(6)]
        public int nThisTimes = 0;
        
        [ProtoMember(7)]
        public int nGoodsID = 0;
        
        [ProtoMember(8)]
        public int GoosCount = 0;

        [ProtoMember(9)]
        public int BuyMethod;

        [ProtoMember(10)]
        public int LifeBuyTimes;

        [ProtoMember(11)]
        public int Fashion3dAwake = 0;
    };

    /// <summary>
    /// ShopInfoList starts empty and FirstShopData starts null. protobuf-net writes nothing for a
    /// null member, so a receiver keeps FirstShopData null unless the sender filled it.
    /// </summary>
    [ProtoContract]
    public class RespondShopInfos
    {
        [ProtoMember(1)]
        public List<ShopInfoData> ShopInfoList = new List<ShopInfoData>();

        [ProtoMember(2)]
        public RespondFreshShopItemsData FirstShopData = null;
    }

    /// <summary>
    /// 客户端请求拉取商品物品的结构
    /// </summary>
    [ProtoContract]
    public class RequestShopInfos
    {
        [ProtoMember(1)]
        public Int64 NRoleId;

        [ProtoMember(2)]
        public Int32 NType;
    };

    [ProtoContract]
    public class ShopInfoData
    {
        [ProtoMember(1)]
        public int Id = 0;

        /// <summary>
        /// Holds the already formatted name, never the raw value that was assigned.
        /// </summary>
        private string _Name;
        [ProtoMember(2)]
        public string Name
        {
            get
            {
                return _Name;
            }
            // Every assignment, including the one protobuf-net makes when it reads tag 2, goes
            // through MultiLangModule.FormatServerInfoMsg. Assigning Name its own current value
            // therefore runs the formatted text through the formatter again.
            set
            {
                _Name = MultiLangModule.FormatServerInfoMsg(value);
            }
        }

        [ProtoMember(3)]
        public int OpenVal = 0;

        [ProtoMember(4)]
        public int Style = 0;

        [ProtoMember(5)]
        public int SystemopenID = 0;

        [ProtoMember(6)]
        public int Cost = 0;

        [ProtoMember(7)]
        public int RoleParamName = 0;

        [ProtoMember(8)]
        public string Picture = "";

        [ProtoMember(9)]
        public List<String> RefreshTimePointList = new List<String>();

        [ProtoMember(10)]
        public List<int> RefreshWeekList = new List<int>();
        
        [ProtoMember(11)]
        public Int64 OpenBeginTime = 0;

        [ProtoMember(12)]
        public Int64 OpenEndTime = 0;

        [ProtoMember(13)]
        public int RefreshCost = 0;

        [ProtoMember(14)]
        public int RefreshTime = 0;

        [ProtoMember(15)]
        public int Sort = 0;

        [ProtoMember(16)]
        public int RedDot = 0;
        
        /// <summary>
        /// Icon defaults to null, unlike Picture, which defaults to "". A null string is not
        /// written, so a receiver keeps whichever default its own constructor set.
        /// </summary>
        [ProtoMember(17)]
        public string Icon = null;

        [ProtoMember(18)]
        public int ShowType = 0;

        [ProtoMember(19)]
        public int HaveNewLevelShow = 0;

        [ProtoMember(20)]
        public int AlreadyShowLevel = 0;

        [ProtoMember(21)]
        public int TimesRemind = 0;
    }

    [ProtoContract]
    public class ShopGoodsInfoMini
    {
        [ProtoMember(1)]
        public int MoneyType;

        [ProtoMember(2)]
        public int GoodsID;

        [ProtoMember(3)]
        public int Price;

        /// <summary>
        /// Tag 4 is unused and SalesID takes 5. A new member should not reuse a number that a peer
        /// already reads as something else.
        /// </summary>
        [ProtoMember(5)]
        public int SalesID;
    }

    /// <summary>
    /// Has the same first four tags and meanings as ShopInfoByGoodsID, which adds only the nested
    /// RespondShopData at tag 5.
    /// </summary>
    [ProtoContract]
    public class ShopItemMiniData
    {
        [ProtoMember(1)] 
        public int nResult = 0;         // 结果 

        [ProtoMember(2)] 
        public int TabID = 0;          // 商店的id

        [ProtoMember(3)]
        public int FenYeID = 0;

        [ProtoMember(4)]
        public int PlacesID = 0;
    };

    [ProtoContract]
    public class ShopInfoByGoodsID
    {
        [ProtoMember(1)]
        public int nResult = 0;         // 结果 

        [ProtoMember(2)]
        public int TabID = 0;          // 商店的id

        [ProtoMember(3)]
        public int FenYeID = 0;

        [ProtoMember(4)]
        public int PlacesID = 0;

        [ProtoMember(5)]
        public RespondShopInfos RespondShopData;
    }

    [ProtoContract]
    public class QueryShopItemsReq
    {
        [ProtoMember(1)]
        public Int64 nRoleID;

        [ProtoMember(2)]
        public Int32 nType;
    };

    [ProtoContract]
    public class QueryShopItemsByFenYeReq
    {
        [ProtoMember(1)]
        public int nFenYe;

        [ProtoMember(2)]
        public int nType;
    }

    [ProtoContract]
    public class RefreshShopItemsReq
    {
        [ProtoMember(1)]
        public long nRoleID;

        [ProtoMember(2)]
        public int nType;
    };

    [ProtoContract]
    public class StoreGoodsFrequentlyUsedReq
    {
        [ProtoMember(1)]
        public long RoleId;
    }

    [ProtoContract]
    public class QueryShangPinByGoodsReq
    {
        [ProtoMember(1)]
        public long RoleId;
        [ProtoMember(2)]
        public int GoodsID;
        [ProtoMember(3)]
        public int TableID;
    };
    #endregion

    #region 幻境商店

    [ProtoContract]
    public class SCNotifyFairyShopChangeDay
    {
        [ProtoMember(1)]
        public int FreeNum;
        [ProtoMember(2)]
        public int RefreshCost;
    };

    #endregion

    #region 快速购买 

    [ProtoContract]
    public class CSQuickBuyShopGoodsInfo
    {
        [ProtoMember(1)]
        public long RoleID;    
        [ProtoMember(2)]
        public int GoodID;     
    };

    /// <summary>
    /// goodsInfos starts as an empty list, so a receiver never finds it null even when the sender
    /// sent no entries.
    /// </summary>
    [ProtoContract]
    public class SCQuickBuyShopGoodsInfo
    {
        [ProtoMember(1)]
        public int nResule = 0;
        [ProtoMember(2)]
        public List<ShopItemData> goodsInfos = new List<ShopItemData>();
        [ProtoMember(3)]
        public int GoodID;   
    };

    #endregion

    #region 
    [ProtoContract]
    public class CSShareCostNotice
    {
        [ProtoMember(1)]
        public string sOpenId;
    };

    [ProtoContract]
    public class SCShareCostNotice
    {
        [ProtoMember(1)]
        public int errorCode;
    };
    #endregion

    #region 时装商店（一键购买）

    /// <summary>
    /// One request carries any number of sale ids together with a single BuyMethod.
    /// </summary>
    [ProtoContract]
    public class CSBuyFashionItems
    {
        [ProtoMember(1)]
        public List<Int32> saleids = new List<int>();

        [ProtoMember(2)]
        public int BuyMethod;
    };

    [ProtoContract]
    public class SCBuyFashionItems
    {
        [ProtoMember(1)]
        public System.Int64 roleId;

        [ProtoMember(2)]
        public System.Int32 errorCode;
    };
    #endregion

    #region 新天龙山庄协议

    [ProtoContract]
    public class SCTLSLMatchRet
    {
        [ProtoMember(1)]
        public int error;

        [ProtoMember(2)]
        public long startTime;

        [ProtoMember(3)]
        public int type;
    }

    [ProtoContract]
    public class SCTLSLNotifyEnter
    {
        [ProtoMember(1)]
        public int RemainSec;
    }

    [ProtoContract]
    public class CSTLSLNotifyEnterRet
    {
        [ProtoMember(1)]
        public int ret;
    }

    /// <summary>
    /// Has no members, so it serializes to zero bytes. As the non-null mapInfo of SCTLSLSceneData
    /// it is still written as an empty nested message.
    /// </summary>
    [ProtoContract]
    public class SCTLSLSceneMap
    {

    }

    #region 通知数据
    [ProtoContract]
    public class SCTLSLSceneData
    {
        [ProtoMember(1)]
        public int state;
        [ProtoMember(2)]
        public long time;
        [ProtoMember(3)]
        public SCTLSLSceneMap mapInfo;
        [ProtoMember(4)]
        public long endTime;
    }

    [ProtoContract]
    public class SCTLSLSceneRoleData
    {
        [ProtoMember(1)]
        public int score;

        [ProtoMember(2)]
        public long roleId;
    }

    [ProtoContract]
    public class SCTLSLSceneRankItem
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public string name;

        [ProtoMember(3)]
        public int occ;

        [ProtoMember(4)]
        public int lev;

        [ProtoMember(5)]
        public int schoolID;

        [ProtoMember(6)]
        public int combate;

        /// <summary>
        /// Has no ProtoMember, so it is never serialized. A decoded instance keeps 0 here until
        /// local code sets it.
        /// </summary>
        public int rank;

        [ProtoMember(7)]
        public int side;
        
        [ProtoMember(8)]
        public int score;
    }

    [ProtoContract]
    public class SCTLSLKillItem
    {
        [ProtoMember(1)]
        public string targetHeaderID;
        [ProtoMember(2)]
        public string targetHeaderURl;
        [ProtoMember(3)]
        public int targetOcc;
        [ProtoMember(4)]
        public string targetName;
        [ProtoMember(5)]
        public int targetSex;
    }

    [ProtoContract]
    public class SCTLSLScoreChange
    {
        [ProtoMember(1)]
        public int score;

        [ProtoMember(2)]
        public int reason;

        [ProtoMember(3)]
        public int teamAddP;
    };

    [ProtoContract]
    public class SCTLSLSumKill
    {
        [ProtoMember(1)]
        public int sumKill;
    };

    [ProtoContract]
    public class SCTLSLNotifyJoinLeaderMatch
    {
        [ProtoMember(1)]
        public int type;
    };

    [ProtoContract]
    public class SCVictoryNotice
    {
        [ProtoMember(1)]   //阵营
        public int side;
        [ProtoMember(2)]   //条件的进度
        public int progress;
    }

    [ProtoContract]
    public class CSFirstAward
    {
        [ProtoMember(1)]
        public long RoleId;
    };

    [ProtoContract]
    public class SCFirstAward
    {
        [ProtoMember(1)]
        public int state;

        [ProtoMember(2)]
        public int currentJiFen;

        /// <summary>
        /// True only when state is exactly 2. Every other state value, including 0, gives false.
        /// </summary>
        public bool IsShowRewardTag() 
        { 
            return state == 2; 
        }
    };

    [ProtoContract]
    public class SCTLSLRoleRankKill
    {
        [ProtoMember(1)]
        public int rank;
        [ProtoMember(2)]
        public int kill;
    };

    [ProtoContract]
    public class SCNotifySideScore
    {
        [ProtoMember(1)]
        public int side;
        [ProtoMember(2)]
        public int score;
    };
    #endregion

    #region 结算详情

    /// <summary>
    /// Both members default to null, and protobuf-net writes nothing for a null or empty
    /// collection. A receiver therefore gets null, not an empty list or dictionary, whenever the
    /// sender had no entries.
    /// </summary>
    [ProtoContract]
    public class SCSceneJieSuanAward
    {
        [ProtoMember(1)]
        public List<GoodsData> mGoodsDatas = null;

        [ProtoMember(2)]
        public Dictionary<int, long> mMoneyItems = null;
    }

    [ProtoContract]
    public class SCSceneJieSuan
    {
        [ProtoMember(1)]
        public bool IsWin;
        [ProtoMember(2)]
        public int WinLoseAdd;
        [ProtoMember(3)]
        public int MvpAdd;
        [ProtoMember(4)]
        public int RoleScore;
        [ProtoMember(5)]
        public int TotalScore;
        [ProtoMember(6)]
        public SCSceneJieSuanAward FirstAward = null;
        [ProtoMember(7)]
        public SCSceneJieSuanAward SceneAward = null;

        [ProtoMember(8)]
        public int RankAdd;
        [ProtoMember(9)]
        public int Rank;
    }

    #endregion

    #region 场景类协议
    //场景的分线，不分线为-1
    [ProtoContract]
    public class SCSceneIndex
    {
        [ProtoMember(1)]
        public int index;
    }

    /// <summary>
    /// info starts empty, so iterating a decoded instance needs no null check.
    /// </summary>
    [ProtoContract]
    public class SCSceneQiZhiReliveInfo
    {
        [ProtoMember(1)]
        public List<SCSceneQiZhiReliveData> info = new List<SCSceneQiZhiReliveData>();
    }

    [ProtoContract]
    public class SCSceneQiZhiReliveData
    {
        [ProtoMember(1)]
        public long roleid;
        [ProtoMember(2)]
        public int x;
        [ProtoMember(3)]
        public int y;
        [ProtoMember(4)]
        public long endtime;
        [ProtoMember(5)]
        public int qiZhiID;
    }
    #endregion

    #region 点旗子PVP用的协议

    [ProtoContract]
    public class SCPointAreaPKInfo
    {
        [ProtoMember(1)]   //站的阵营
        public int occupySide;
        [ProtoMember(2)]   //站在旗子上的阵营
        public int inOccupySide;
        [ProtoMember(3)]   //占领度
        public int percent;
    }
    #endregion

    #region 自己在活动场景内获得的积分
    [ProtoContract]
    public class SCPersonTotalScore
    {
        [ProtoMember(1)]
        public int score;
    }
    #endregion

    #region 通用协议

    [ProtoContract]
    public class CommonProtoRequest
    {
        [ProtoMember(1)]
        public Int64 RoleID = 0;
    }
    #endregion
    #endregion

    #region 泰拉"起执"协议
    /// <summary>
    /// list defaults to null and stays null after decoding when no items were sent, so callers must
    /// check before iterating.
    /// </summary>
    [ProtoContract]
    public class TaiLaQiZhiPosInfo
    {
        [ProtoMember(1)]
        public List<TaiLaQiZhiPosInfoItem> list;
    }

    [ProtoContract]
    public class TaiLaQiZhiPosInfoItem
    {
        [ProtoMember(1)]
        public Int32 monsterID;
        [ProtoMember(2)]
        public Int32 x;
        [ProtoMember(3)]
        public Int32 y;
    }
    #endregion

    #region 引导记录
    /// <summary>
    /// The five guide_record longs form a 320-bit set. Group id g, counted from 1, lives in record
    /// (g-1)/64, taken in the order guide_record_1 to guide_record_5, at bit (g-1)%64.
    /// </summary>
    [ProtoContract]
    public class TaskGuideData
    {
        [ProtoMember(1)]
        public long rid;
        [ProtoMember(2)]
        public long guide_record_1;
        [ProtoMember(3)]
        public long guide_record_2;
        [ProtoMember(4)]
        public long guide_record_3;
        [ProtoMember(5)]
        public long guide_record_4;
        [ProtoMember(6)]
        public long guide_record_5;

        /// <summary>
        /// 判断某个引导是否已经执行
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public bool IsExecuted(int groupId)
        {
            // Ids outside 1..320 have no bit, so they report as not executed instead of reading a
            // wrong record.
            if (groupId <= 0 || groupId > (5 * 64))
            {
                return false;
            }

            // For groupId 70: (70-1)/64 = 1 selects guide_record_2, and (70-1)%64 = 5 selects bit
            // 5.
            int indexShard = (groupId - 1) / 64;
            int bit = (groupId - 1) % 64;

            long guide_record = 0;
            if (indexShard == 0)
            {
                guide_record = guide_record_1;
            }
            else if (indexShard == 1)
            {
                guide_record = guide_record_2;
            }
            else if (indexShard == 2)
            {
                guide_record = guide_record_3;
            }
            else if (indexShard == 3)
            {
                guide_record = guide_record_4;
            }
            else if (indexShard == 4)
            {
                guide_record = guide_record_5;
            }

            // On a long, >> is an arithmetic shift. For bit 63 (groupId 64, 128 and so on) the
            // sign bit fills the value, and & 0x1 still isolates that single bit, so a negative
            // record with its top bit set correctly yields true.
            return ((guide_record >> bit) & 0x1) != 0;
        }

        /// <summary>
        /// Returns the executed group ids in ascending order, by testing every id of each record
        /// through IsExecuted. An all-zero set gives an empty list, never null.
        /// </summary>
        public List<int> GetFinishedGroupId()
        {
            List<int> result = new List<int> { };

            List<long> records = new List<long> { };
            records.Add(this.guide_record_1);
            records.Add(this.guide_record_2);
            records.Add(this.guide_record_3);
            records.Add(this.guide_record_4);
            records.Add(this.guide_record_5);

            int idMin = 0;
            int idMax = 0;

            // 遍历5个long
            for (int i = 0; i < records.Count; ++i)
            {
                long record = records[i];
                // A zero record has no bits set, so its 64 IsExecuted calls are skipped.
                if (record == 0)
                {
                    continue;
                }

                // For i = 2 the range is 2*64+1 = 129 up to 129+63 = 192, the ids that map to
                // guide_record_3.
                idMin = i * 64 + 1;
                idMax = idMin + 64 - 1;

                for (int j = idMin; j <= idMax; ++j)
                {
                    if (this.IsExecuted(j))
                    {
                        result.Add(j);
                    }
                }
            }

            records.Clear();
            records = null;

            return result;
        }
    }
    #endregion

    #region 伤害统计
    /// <summary>
    /// Carries both protobuf-net attributes and a hand-written codec through ProtoUtil. The field
    /// codes used in fromBytes, getBytesSize and toBytes must match the ProtoMember numbers.
    /// </summary>
    [ProtoContract]
    public class DamageItem : Mellalia.Contract.IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public Int64 RoleID;
        /// <summary>
        /// Backing store for RoleName. It holds the formatted text, because both assignment and
        /// fromBytes pass through the RoleName setter.
        /// </summary>
        private string _Name;
        [ProtoMember(2)]
        public string RoleName
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = MultiLangModule.FormatServerInfoMsg(value);
            }
        }
        [ProtoMember(3)]
        public Int32 Occ;
        [ProtoMember(4)]
        public Int64 TotalValue;
        [ProtoMember(5)]
        public Int64 RealValue;

        /// <summary>
        /// Reads tagged fields starting at offset and dispatches each on its field code. The loop
        /// runs while nEndPos, which GetTag and the member readers advance, is below count.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int index = offset;
            int nEndPos = 0;
            while (nEndPos < count)
            {
                int code = -1, valuePos = -1;
                // GetTag reads the next tag, sets code to the field number and valuePos to the
                // value's position, and advances index and nEndPos.
                ProtoUtil.GetTag(data, ref index, ref code, ref valuePos, ref nEndPos);
                switch (code)
                {
                    case 1:
                        RoleID = ProtoUtil.LongMemberFromBytes(data, valuePos, ref index, ref nEndPos);
                        continue;
                    case 2:
                        RoleName = ProtoUtil.StringMemberFromBytes(data, valuePos, ref index, ref nEndPos);
                        continue;
                    case 3:
                        Occ = ProtoUtil.IntMemberFromBytes(data, valuePos, ref index, ref nEndPos);
                        continue;
                    case 4:
                        TotalValue = ProtoUtil.LongMemberFromBytes(data, valuePos, ref index, ref nEndPos);
                        continue;
                    case 5:
                        RealValue = ProtoUtil.LongMemberFromBytes(data, valuePos, ref index, ref nEndPos);
                        continue;
                    default:
                        // Any field code other than 1–5 aborts decoding. A sender that adds a
                        // member without a matching case here makes every message from it fail.
                        throw new Exception(code + "error!!!");
                }
            }
            // Returns the read position after the last consumed field, so a caller can continue
            // from there.
            return index;
        }

        /// <summary>
        /// Computes the same sum that toBytes computes for its buffer, field by field with
        /// identical arguments.
        /// </summary>
        public int getBytesSize()
        {
            int total = 0;
            total += ProtoUtil.GetLongSize(RoleID, true, 1, true, 0);
            total += ProtoUtil.GetStringSize(RoleName, true, 2);
            total += ProtoUtil.GetIntSize(Occ, true, 3, true, 0);
            total += ProtoUtil.GetLongSize(TotalValue, true, 4, true, 0);
            total += ProtoUtil.GetLongSize(RealValue, true, 5, true, 0);
            return total;
        }

        public byte[] toBytes()
        {
            int total = 0;
            total += ProtoUtil.GetLongSize(RoleID, true, 1, true, 0);
            total += ProtoUtil.GetStringSize(RoleName, true, 2);
            total += ProtoUtil.GetIntSize(Occ, true, 3, true, 0);
            total += ProtoUtil.GetLongSize(TotalValue, true, 4, true, 0);
            total += ProtoUtil.GetLongSize(RealValue, true, 5, true, 0);

            // The buffer is sized exactly to total. The writers below must cover the same fields,
            // with the same arguments, as the size calls above, or the writes and the buffer
            // length disagree.
            byte[] result = new byte[total];
            int index = 0;
            ProtoUtil.LongMemberToBytes(result, 1, ref index, RoleID, true, 0);
            ProtoUtil.StringMemberToBytes(result, 2, ref index, RoleName);
            ProtoUtil.IntMemberToBytes(result, 3, ref index, Occ, true, 0);
            ProtoUtil.LongMemberToBytes(result, 4, ref index, TotalValue, true, 0);
            ProtoUtil.LongMemberToBytes(result, 5, ref index, RealValue, true, 0);
            return result;
        }
    }

    /// <summary>
    /// Implements the plain IProtoBuffData contract, so unlike DamageItem it has no getBytesSize.
    /// </summary>
    [ProtoContract]
    public class DamageUI : Mellalia.Contract.IProtoBuffData
    {
        [ProtoMember(1)]
        public List<DamageItem> Items = null;

        [ProtoMember(2)]
        public Int32 Type;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int index = offset;
            int nEndPos = 0;
            while (nEndPos < count)
            {
                int code = -1, valuePos = -1;
                ProtoUtil.GetTag(data, ref index, ref code, ref valuePos, ref nEndPos);
                switch (code)
                {
                    case 1:
                        // Items is passed by ref, so the helper can assign the field itself; Items
                        // starts as null.
                        ProtoUtil.ListMemberFromBytes<DamageItem>(ref Items, data, valuePos, ref index, ref nEndPos);
                        continue;
                    case 2:
                        Type = ProtoUtil.IntMemberFromBytes(data, valuePos, ref index, ref nEndPos);
                        continue;
                    default:
                        throw new Exception(code + "error!!!");
                }
            }
            return index;
        }

        public byte[] toBytes()
        {
            int total = 0;
            total += ProtoUtil.GetListBytesSize<DamageItem>(Items, true, 1);
            total += ProtoUtil.GetIntSize(Type, true, 2, true, 0);

            byte[] result = new byte[total];
            int index = 0;
            // The array returned by ListToBytes replaces result, and the Type field is then
            // written into that returned array.
            result = ProtoUtil.ListToBytes<DamageItem>(Items, 1, ref index, result);
            ProtoUtil.IntMemberToBytes(result, 2, ref index, Type, true, 0);
            return result;
        }

        /// <summary>
        /// Returns a new copy of Items ordered by descending TotalValue and leaves Items unchanged.
        /// A null Items gives an empty list. Each read rebuilds and re-sorts the copy with an O(n²)
        /// exchange sort.
        /// </summary>
        public List<DamageItem> SortedItems
        {
            get
            {
                List<DamageItem> rank = new List<DamageItem>();
                if (Items != null)
                {
                    rank.AddRange(Items);
                    for (int i = 0; i < rank.Count - 1; i++)
                    {
                        for (int j = i + 1; j < rank.Count; j++)
                        {
                            // With TotalValue 5, 9, 7: when i=0, 9 swaps to the front, giving 9,
                            // 5, 7; when i=1, 7 swaps ahead of 5, giving 9, 7, 5.
                            if (rank[j].TotalValue > rank[i].TotalValue)
                            {
                                DamageItem temp = rank[i];
                                rank[i] = rank[j];
                                rank[j] = temp;
                            }
                        }
                    }
                }

                return rank;
            }
        }
    }


    #endregion

    #region 结算信息
    [ProtoContract]
    public class JieSuanRoleItem
    {
        [ProtoMember(1)]
        public System.Int64 RoleID;
        [ProtoMember(2)]
        public System.Int32 Lev;
        [ProtoMember(3)]
        public System.String RoleName;
        [ProtoMember(4)]
        public System.Int32 Occ;
        [ProtoMember(5)]
        public System.Int32 SchoolID;
        [ProtoMember(6)]
        public System.String HeaderUserID;
        [ProtoMember(7)]
        public System.String HeaderUrl;
        [ProtoMember(8)]
        public System.Int32 ServerId;

        /// <summary>
        /// _isApplied is the serialized member, and IsApplied only maps onto it. Reading treats 1
        /// as true and any other value as false; writing stores 1 or 0.
        /// </summary>
        [ProtoMember(9)]
        public System.Int32 _isApplied;
        public bool IsApplied
        {
            get
            {
                return _isApplied == 1;
            }
            set
            {
                _isApplied = value ? 1 : 0;
            }
        }

        [ProtoMember(10)]
        public bool IsBHMember;

        /// <summary>
        /// Starts as a new instance, so an item built locally never has a null Fashion2Data.
        /// </summary>
        [ProtoMember(11)]
        public Fashion2DRoleData Fashion2Data = new Fashion2DRoleData();

        [ProtoMember(12)]
        public bool IsHuiLiu;

        [ProtoMember(13)]
        public int Sex;
    }
    #endregion

    #region 添加/查看关系
    [ProtoContract]
    public class AddRelationReq
    {
        [ProtoMember(1)]
        public Int64 TargetID;
        [ProtoMember(2)]
        public Int32 Type;
    }

    [ProtoContract]
    public class AddRelationRet
    {
        [ProtoMember(1)]
        public Int64 TargetID;
        [ProtoMember(2)]
        public Int32 Type;
        [ProtoMember(3)]
        public Int32 Ret;

        [ProtoMember(4)]
        public Int32 ScoreNow;
        [ProtoMember(5)]
        public Dictionary<Int32, int> MoneyNow;
    }
    #endregion

    #region 天界副本请求
    [ProtoContract]
    public class FubenStageData
    {
        /// <summary>
        /// Defaults to 1, not 0. A decoded message keeps 1 when the sender omitted the field.
        /// </summary>
        [ProtoMember(1)]
        public int Stage = 1;

        ///扩展参数，目前用于：星座战存胜平负数据
        [ProtoMember(2)]
        public Dictionary<long, int> ExtPara;

        /// <summary>
        ///0:当前层没有进入过三阶段
        ///1：当前层进入过三阶段
        /// </summary>
        [ProtoMember(3)]
        public byte IsEnterThirdStage;
    };
    #endregion

    #region 翅膀結構
    [ProtoContract]
    public class WingData
    {
        [ProtoMember(1)]
        public Int64 rid;

        [ProtoMember(2)]
        public Int32 progressID;

        [ProtoMember(3)]
        public Int32 forgelevel;

        [ProtoMember(4)]
        public Int32 failednum;

        [ProtoMember(5)]
        public Int32 starexp;

        [ProtoMember(6)]
        public Int32 Modelid;
        /// <summary>
        /// Lowercase alias that reads and writes Modelid. Only Modelid, at tag 6, is serialized.
        /// </summary>
        public Int32 modelid { get { return Modelid; } set { Modelid = value; } }

        [ProtoMember(7)]
        public String zhulingitems;

        [ProtoMember(8)]
        public Int16 isdel;

        [ProtoMember(9)]
        public Int16 equiped;

        [ProtoMember(10)]
        public Int64 lastupdatetime;

        [ProtoMember(11)]
        public Int32 starnum;          //"星"的級數

        [ProtoMember(12)]
        public Int32 advanceexp;
        /// <summary>
        /// Derived from progressID and not serialized. A progressID below 1000 gives 1, otherwise
        /// the thousands part: 3005 gives 3. Setting wingid to 4 stores progressID 4000 and
        /// discards the lower three digits.
        /// </summary>
        public Int32 wingid
        {
            get { return progressID < 1000 ? 1 : progressID / 1000; }
            set { progressID = value * 1000; }
        }

        /// <summary>
        /// Separate serialized field that wingid and progressID never read or write.
        /// </summary>
        [ProtoMember(13)]
        public Int32 _progressID;

        [ProtoMember(14)]
        public Int32 InitFuYinExtProp;
    };
    #endregion

    #region 世界BOSS

    [ProtoContract]
    public class WorldBossData
    {
        /// <summary>
        /// The first three lists start empty, while multiAwardTimes starts null and stays null
        /// after decoding if the sender had no entries.
        /// </summary>
        [ProtoMember(1)]
        public List<int> belongkilltimes = new List<int>();

        [ProtoMember(2)]
        public List<Int64> lastGotBelongTicks = new List<Int64>();

        [ProtoMember(3)]
        public List<int> todayCDGotBelongTimes = new List<int>();

        [ProtoMember(4)]
        public int assistTimes;

        [ProtoMember(5)]
        public string focusmaps;

        [ProtoMember(6)]
        public List<int> multiAwardTimes;

        /// <summary>
        /// Serialized as a single length-prefixed bytes field. A null array is not written.
        /// </summary>
        [ProtoMember(7)]
        public byte[] HotfixBytes;
    }

    [ProtoContract]
    public class AssistWorldBoss
    {
        [ProtoMember(1)]
        public Int64 assistRoleID;

        [ProtoMember(2)]
        public Int64 monsterRoleID;
    }

    /// <summary>
    /// Wraps an AssistWorldBoss pair with the roleID it concerns. A null assistWorldBoss is simply
    /// not written.
    /// </summary>
    [ProtoContract]
    public class AssistWorldBossChangeNotify
    {
        [ProtoMember(1)]
        public Int64 roleID;

        [ProtoMember(2)]
        public AssistWorldBoss assistWorldBoss;
    }

    [ProtoContract]
    public class WorldBossRequestAssistReq
    {
        [ProtoMember(1)]
        public int bossid;

        [ProtoMember(2)]
        public int mapInstID;

        [ProtoMember(3)]
        public Int64 monsterRoleID;

        [ProtoMember(4)]
        public int monsterPosX;

        [ProtoMember(5)]
        public int monsterPosY;
    }

    [ProtoContract]
    public class WorldBossRequestAssistRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public Int64 roleID;
    }

    #endregion
}
