/*
 * Collects dungeon drop goods and resources in static lists for display. CMD_FUBEN_DROPREWARDS
 * replaces the lists on relogin; otherwise it merges the incoming goods and resources into them.
 * Either way the goods are then re-split into stacks no larger than each item's GridNum, and a
 * refresh event is raised. OnResetData and ClearData replace both lists with empty ones.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using ProtoBuf;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
namespace AldaRix.GameLogic
{
    public class LinShiBagModule : LogicModuleBase
    {
        /// <summary>
        /// Static, so the lists are shared across instances. After each message they hold stacks
        /// that are each at most GridNum.
        /// </summary>
        public static List<GoodsData> CurrentShowGoods = new List<GoodsData>();                 //列表中的物品
        /// <summary>
        /// Resource amounts; on the merge path, incoming amounts are added to existing entries with
        /// the same moneyType.
        /// </summary>
        public static List<ResData> CurrentResList = new List<ResData>();                 //列表中的物品

        /// <summary>
        /// A null input is returned as is. Entries with a zero count, with Using above 0, or with
        /// no config row are dropped. Every other entry is cut into stacks of GridNum, with the
        /// remainder in the last stack.
        /// </summary>
        public static List<GoodsData> SplitGoodsData(List<GoodsData> dataList)
        {
            if (dataList == null)
                return dataList;
            List<GoodsData> tempDataList = new List<GoodsData>();
            for (int i = 0; i < dataList.Count; i++)
            {
                GoodsData tempData = dataList[i];
                if (tempData.GCount == 0||tempData.Using>0)
                {
                    continue;
                }
                GoodVO tempfVO = FlatBufferVO<GoodVO>.Instance.GetData(tempData.GoodsID);
                if (tempfVO == null)
                    continue;
                // Ceiling of GCount / GridNum. Example: GCount 25 with GridNum 10 gives 2 + 1 = 3
                // stacks (10, 10, 5); GCount 20 gives 2 stacks, and the last one gets GridNum
                // because the remainder is 0.
                int Count = tempData.GCount == tempfVO.GridNum ? 1 : tempData.GCount / tempfVO.GridNum +(tempData.GCount % tempfVO.GridNum==0?0:1);
                for (int j = 0; j < Count; j++)
                {
                    GoodsData TempGoodsData = new GoodsData();
                    TempGoodsData = tempData.Clone();
                    if (j == Count - 1)
                    {
                        TempGoodsData.GCount = tempData.GCount % tempfVO.GridNum == 0 ? tempfVO.GridNum : tempData.GCount % tempfVO.GridNum;
                    }
                    else
                    {
                        TempGoodsData.GCount = tempfVO.GridNum;
                    }
                    tempDataList.Add(TempGoodsData);
                }
            }
            return tempDataList;
        }

        [NetworkCallback(AldaRix.Network.TCPGameServerCmds.CMD_FUBEN_DROPREWARDS)]
        public static void CMD_FUBEN_DROPREWARDS(SocketConnectEventArgs e)
        {
            FuBenDropRewards msg = DataHelperEx.BytesToObject<FuBenDropRewards>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogError("__FuBenDropRewards__" + (msg != null));
            if (msg != null)
            {
                // Relogin discards everything gathered so far and starts again from the message's
                // lists.
                if (msg.relogin)
                {
                    CurrentShowGoods = new List<GoodsData>();
                    CurrentResList = new List<ResData>();
                    if (msg.goodsDataList != null)
                    {
                        CurrentShowGoods.AddRange(msg.goodsDataList);
                    }
                    if (msg.resList != null)
                    {
                        CurrentResList.AddRange(msg.resList);
                    }
                    CurrentShowGoods = SplitGoodsData(CurrentShowGoods);
                }
                else
                {
                    if (msg.goodsDataList != null)
                    {
                        for (int i = 0; i < msg.goodsDataList.Count; i++)
                        {
                            bool canAdd = false;
                            for (int j = 0; j < CurrentShowGoods.Count; j++)
                            {
                                // Goods merge on matching GoodsID and Binding, but equipment never
                                // merges. Only the first matching stack grows, then the re-split
                                // cuts it back down. Example: stacks [10,5] with GridNum 10 plus 3
                                // give [13,5], which splits to [10,3,5].
                                if (msg.goodsDataList[i].GoodsID == CurrentShowGoods[j].GoodsID && msg.goodsDataList[i].Binding == CurrentShowGoods[j].Binding && !GoodsManager.IsEquip(msg.goodsDataList[i].GoodsID))
                                {
                                    CurrentShowGoods[j].GCount += msg.goodsDataList[i].GCount;
                                    canAdd = true;
                                    break;
                                }
                            }
                            if (!canAdd)
                            {
                                CurrentShowGoods.Add(msg.goodsDataList[i]);
                            }
                        }
                    }
                    // The re-split runs even when the message carries no goods.
                    CurrentShowGoods = SplitGoodsData(CurrentShowGoods);
                    if (msg.resList != null)
                    {
                        for (int i = 0; i < msg.resList.Count; i++)
                        {
                            bool canAdd = false;
                            for (int j = 0; j < CurrentResList.Count; j++)
                            {
                                // No break here, so the amount is added to every entry of that
                                // moneyType.
                                if (msg.resList[i].moneyType == CurrentResList[j].moneyType)
                                {
                                    CurrentResList[j].count += msg.resList[i].count;
                                    canAdd = true;
                                }
                            }
                            if (!canAdd)
                            {
                                CurrentResList.Add(msg.resList[i]);
                            }
                        }
                    }
                }
                // Raised for every non-null message, after both lists are updated.
                UIEventCenter.Instance.Execute(EventType.LinShiBagRefresh);
            }
        }

        /// <summary>
        /// Drops the gathered drops before the base reset runs.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {

            CurrentResList = new List<ResData>();
            CurrentShowGoods = new List<GoodsData>();
            base.OnResetData(backEvent);
        }

        public static void ClearData(){
            CurrentResList = new List<ResData>();
            CurrentShowGoods = new List<GoodsData>();
        }
    }
    /// <summary>
    /// protobuf-net contract with fields 1 and 2; the parameterless constructor lets the serializer
    /// create instances.
    /// </summary>
    [ProtoContract]
    public class ResData
    {
        [ProtoMember(1)]
        public Int32 moneyType;
        [ProtoMember(2)]
        public Int64 count;
        public ResData()
        {
        }
        public ResData(Int32 moneyType, Int64 count)
        {
            this.moneyType = moneyType;
            this.count = count;
        }
    }
    [ProtoContract]
    public class FuBenDropRewards
    {
        [ProtoMember(1)]
        public bool relogin;
        [ProtoMember(2)]
        public List<GoodsData> goodsDataList;
        [ProtoMember(3)]
        public List<ResData> resList;
        /// <summary>
        /// Lists start empty, so a message with no goods or resources deserializes to empty lists
        /// rather than null.
        /// </summary>
        public FuBenDropRewards()
        {
            goodsDataList = new List<GoodsData>();
            resList = new List<ResData>();
        }
    }
}
