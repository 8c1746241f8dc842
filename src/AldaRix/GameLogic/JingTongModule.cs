/*
 * Client-side logic for an equipment feature with wash, result and lock operations: it caches each
 * equipped slot's EquipDevelopInfo, sends the three requests and applies the server's replies. A
 * wash reply stores the slot's whole info and, when it carries pending notEffectProps, opens a
 * window. The result request then either promotes those pending props to effective or discards
 * them. Lock replies change single entries of lockStates. CheckCanRed and CheckRedPoint set the
 * menu red dot from the locked count, the cost config and the bag and money totals, and the
 * remaining static helpers format attribute names, values and colours for display.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using AldaRix.Network;
    using Server;
    using Server.Data;
    using System;
    using System.Collections.Generic;

    public class JingTongModule : LogicModuleBase
    {
        public static int LockSysOpen = 0x327;
        /// <summary>
        /// -1 means no item has been picked yet; OnSelectEquipItem compares against it to detect a
        /// repeated click on the same index.
        /// </summary>
        public int mLastSelectedIndex = -1;
        /// <summary>
        /// Keyed by the equipment grid index cast to int; wash replies replace entries, lock
        /// replies edit them in place, and OnResetData empties it.
        /// </summary>
        public Dictionary<int, EquipDevelopInfo> SCJingTongInfosDic = new Dictionary<int, EquipDevelopInfo>();
        /// <summary>
        /// While true, CheckRedPoint turns the red dot off without checking anything; OnResetData
        /// sets it back to false.
        /// </summary>
        public static bool IsOpenCheckRedPoint;

        /// <summary>
        /// Returns true only when the item has a JingTongID other than 0 and -1, a cost row exists
        /// for it, and both the bag and the chosen money type cover the full cost; any missing
        /// piece gives false.
        /// </summary>
        public static bool CheckCanRed(GoodsData goodsData)
        {
            GoodVO item = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (((item != null) && (item.JingTongID != -1)) && (item.JingTongID != 0))
            {
                // Counts the lock slots whose state is 1; that count selects the extra lock cost
                // below.
                int lockCount = 0;
                EquipDevelopInfo jingTongInfo = ModuleManager.Instance.GetUILogic<JingTongModule>().GetJingTongInfo(goodsData, true);
                if (((jingTongInfo != null) && (jingTongInfo.lockStates != null)) && (jingTongInfo.lockStates.Count > 0))
                {
                    for (int i = 0; i < jingTongInfo.lockStates.Count; i++)
                    {
                        lockCount += (jingTongInfo.lockStates[i] == 1) ? 1 : 0;
                    }
                }
                // The cost row id combines the item's JingTongID with the role's Zhuan value:
                // JingTongID 12 at Zhuan 3 gives 1203.
                int dataID = (item.JingTongID * 100) + Global.Data.roleData.Zhuan;
                JingTongCostVO data = ConfigVO<JingTongCostVO>.Instance.GetData(dataID);
                if (data != null)
                {
                    List<NeedGood> needGoods = new List<NeedGood>();
                    int costMoney = 0;
                    costMoney = data.CostMoney;
                    // With n locked slots the n-th extra entry (index n-1) is added, and only
                    // while n is within LockCostNeedGoodList's size; for example, 2 locks add
                    // LockCostMoney[1] and LockCostNeedGoodList[1].
                    if ((lockCount > 0) && (lockCount <= data.LockCostNeedGoodList.Count))
                    {
                        costMoney += data.LockCostMoney[lockCount - 1];
                    }
                    List<NeedGood> costGoods = new List<NeedGood>();
                    if ((lockCount > 0) && (lockCount <= data.LockCostNeedGoodList.Count))
                    {
                        costGoods.AddRange(data.LockCostNeedGoodList[lockCount - 1]);
                    }
                    costGoods.AddRange(data.NeedGoodList);
                    // Entries are merged by item ID so each item is checked once against its
                    // summed need: 3 of item 500 from the base list plus 2 from the lock list
                    // become one entry of 5. New NeedGood objects are created, so the summing
                    // never changes the config lists.
                    for (int j = 0; j < costGoods.Count; j++)
                    {
                        bool isNew = true;
                        for (int m = 0; m < needGoods.Count; m++)
                        {
                            if (needGoods[m].ID == costGoods[j].ID)
                            {
                                needGoods[m].Count += costGoods[j].Count;
                                isNew = false;
                            }
                        }
                        if (isNew)
                        {
                            needGoods.Add(new NeedGood(costGoods[j].ID, costGoods[j].Count));
                        }
                    }
                    // Silver is charged only when at least one slot is locked and the row is
                    // flagged IsAllJinMang; otherwise the resource money type is used.
                    MoneyTypes moneyTypes = (lockCount > 0) && data.IsAllJinMang ? MoneyTypes.MTYPE_SILVER : MoneyTypes.MTYPE_RESOURCE;
                    for (int k = 0; k < needGoods.Count; k++)
                    {
                        if (GoodsManager.GetTotalBagGoodsCountById(needGoods[k].ID) < needGoods[k].Count)
                        {
                            return false;
                        }
                    }
                    if (Global.GetMoneyByType(moneyTypes) < costMoney)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Handles the reply to RequesrCMD_EQUIP_JINGTONG_RESULT, which settles the pending props
        /// left by a wash.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_JINGTONG_RESULT)]
        public static void CMD_EQUIP_JINGTONG_RESULT(SocketConnectEventArgs e)
        {
            SCJingTongResult result = DataHelperEx.BytesToObject<SCJingTongResult>(e.bytesData, 0, e.bytesData.Length);
            if (result != null)
            {
                if (result.errorCode == 0)
                {
                    // The item is looked up with 0 as the second argument and, if not found, with
                    // 0x405; each reply handler repeats this two-step lookup.
                    GoodsData goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(result.dbid, 0);
                    if (goodsDataByDbID == null)
                    {
                        goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(result.dbid, 0x405);
                    }
                    EquipDevelopInfo info = ModuleManager.Instance.GetUILogic<JingTongModule>().GetJingTongInfo(goodsDataByDbID, true);
                    if (info != null)
                    {
                        // operateType 1 promotes notEffectProps to effectProps and adopts the
                        // server's lockStates; with any other value the pending props are only
                        // cleared by the next line.
                        if (result.operateType == 1)
                        {
                            info.effectProps = info.notEffectProps;
                            info.lockStates = result.lockStates;
                        }
                        info.notEffectProps = null;
                    }
                    // Both refresh events fire even when no cached info was found, so open panels
                    // redraw from whatever state exists.
                    UIEventCenter.Instance.Execute(EventType.JT_UpdataPanel, new object[0]);
                    UIEventCenter.Instance.Execute(EventType.JT_UpdataDialog, new object[] { goodsDataByDbID, true });
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_EQUIP_JINGTONG_WASH, result.errorCode, new string[0]);
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_JINGTONG_WASH)]
        public static void CMD_EQUIP_JINGTONG_WASH(SocketConnectEventArgs e)
        {
            SCJingTongWash wash = DataHelperEx.BytesToObject<SCJingTongWash>(e.bytesData, 0, e.bytesData.Length);
            if (wash != null)
            {
                if (wash.errorCode == 0)
                {
                    EquipGridIndex index;
                    GoodsData goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(wash.dbid, 0);
                    if (goodsDataByDbID == null)
                    {
                        goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(wash.dbid, 0x405);
                    }
                    if (goodsDataByDbID != null)
                    {
                        index = GoodsManager.GetEquipPositionMySelf(goodsDataByDbID);
                        // The server's whole info replaces the cached entry for this slot,
                        // including lockStates and any pending notEffectProps.
                        ModuleManager.Instance.GetUILogic<JingTongModule>().SCJingTongInfosDic[(int) index] = wash.jingTongInfo;
                        UIEventCenter.Instance.Execute(EventType.JT_UpdataPanel, new object[0]);
                        // Pending notEffectProps mean the wash produced props that the result
                        // request later keeps or drops; mount equipment opens its own window and
                        // other equipment opens the general one.
                        if (wash.jingTongInfo.notEffectProps != null)
                        {
                            if (EquipManager.IsMountEquip(goodsDataByDbID))
                            {
                                UIViewManager.Instance.OpenWindow(UIViewID.HorseEquipRecastChangeView, true, new object[0]);
                            }
                            else
                            {
                                UIViewManager.Instance.OpenWindow(UIViewID.JingTongChongzhi, true, new object[0]);
                            }
                            UIEventCenter.Instance.Execute(EventType.JT_UpdataDialog, new object[] { goodsDataByDbID, true });
                        }
                    }
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_EQUIP_JINGTONG_WASH, wash.errorCode, new string[0]);
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_EQUIP_JINGTONG_LOCK)]
        public static void CMD_SPR_EQUIP_JINGTONG_LOCK(SocketConnectEventArgs e)
        {
            SCJingTongLock @lock = DataHelperEx.BytesToObject<SCJingTongLock>(e.bytesData, 0, e.bytesData.Length);
            if (@lock != null)
            {
                if (@lock.errorCode == 0)
                {
                    EquipGridIndex index;
                    GoodsData goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(@lock.dbid, 0);
                    if (goodsDataByDbID == null)
                    {
                        goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(@lock.dbid, 0x405);
                    }
                    if (goodsDataByDbID != null)
                    {
                        index = GoodsManager.GetEquipPositionMySelf(goodsDataByDbID);
                        // A slot with no cached entry yet has nothing to update here; the next
                        // wash reply brings the server's copy.
                        EquipDevelopInfo info;
                        if (ModuleManager.Instance.GetUILogic<JingTongModule>().SCJingTongInfosDic.TryGetValue((int) index, out info))
                        {
                            // lock.index addresses lockStates directly, so it must lie within the
                            // cached list's range.
                            info.lockStates[@lock.index] = @lock.state;
                        }
                        UIEventCenter.Instance.Execute(EventType.JT_UpdataPanel, new object[0]);
                        UIEventCenter.Instance.Execute(EventType.JT_UpdataDialog, new object[] { goodsDataByDbID });
                        // A positive state picks the lock hint key; zero or below picks the unlock
                        // one.
                        Super.HintMainText((@lock.state > 0) ? "ChongZhu_LockMessage" : "ChongZhu_UnLockMessage", false, false);
                    }
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_EQUIP_JINGTONG_LOCK, @lock.errorCode, new string[0]);
                }
            }
        }

        /// <summary>
        /// The equipment-menu red dot is off while IsOpenCheckRedPoint is true, while the feature
        /// is not open, or when nothing is equipped; otherwise it turns on as soon as one equipped
        /// item passes CheckCanRed.
        /// </summary>
        public static void CheckRedPoint()
        {
            if (IsOpenCheckRedPoint)
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_JingTong, false, false);
            }
            else if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJingTong, false, false, false))
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_JingTong, false, false);
            }
            else
            {
                Dictionary<EquipGridIndex, GoodsData> source = GoodsManager.GetUsingGoodsDataIndexDic();
                if ((source == null) || (source.Count == 0))
                {
                    RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_JingTong, false, false);
                }
                else
                {
                    int gridIndex = 0;
                    // Grid indexes 0 through 10 are scanned in order; empty slots are skipped and
                    // the first affordable item ends the scan.
                    while (gridIndex < 11)
                    {
                        EquipGridIndex index = (EquipGridIndex) gridIndex;
                        GoodsData data = null;
                        if (source.TryGetValue(index, out data))
                        {
                            bool canRed = CheckCanRed(data);
                            if (canRed)
                            {
                                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_JingTong, true, false);
                                return;
                            }
                        }
                        gridIndex++;
                    }
                    RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_JingTong, false, false);
                }
            }
        }

        /// <summary>
        /// Null goodsData gives null. The slot comes from GetEquipPositionMySelf in both modes:
        /// self data reads the module instance's cache, and otherwise the other role's list is
        /// scanned.
        /// </summary>
        public EquipDevelopInfo GetJingTongInfo(GoodsData goodsData, bool isSelfData)
        {
            if (goodsData == null)
            {
                return null;
            }
            EquipGridIndex index = GoodsManager.GetEquipPositionMySelf(goodsData);
            EquipDevelopInfo info = null;
            if (isSelfData)
            {
                ModuleManager.Instance.GetUILogic<JingTongModule>().SCJingTongInfosDic.TryGetValue((int) index, out info);
            }
            else
            {
                List<EquipDevelopInfo> equipDevelopInfos = GameInstance.LocalData.OtherRoleData.equipDevelopInfos;
                if (equipDevelopInfos != null)
                {
                    // The loop does not stop at a match, so if several entries share the grid
                    // index the last one wins.
                    for (int i = 0; i < equipDevelopInfos.Count; i++)
                    {
                        if (equipDevelopInfos[i].equipGridIdx == ((int) index))
                        {
                            info = equipDevelopInfos[i];
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Returns the first index whose threshold is at least value: with AttrColorList [10, 20,
        /// 30], value 15 gives 1 and 35 gives 0, as does a null config.
        /// </summary>
        public static int GetAddAttrColor(JingTongAttrVO apvo, int value)
        {
            if (apvo == null)
            {
                return 0;
            }
            for (int i = 0; i < apvo.AttrColorList.Count; i++)
            {
                if (apvo.AttrColorList[i] >= value)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns a format string with a {0} slot for the text; qualities without a case, such as
        /// 5, fall back to the default tag.
        /// </summary>
        public static string GetRichTextStr(int quality)
        {
            switch (quality)
            {
                case -1:
                    return "<Default>{0}</>";

                case 0:
                    return "<White>{0}</>";

                case 1:
                    return "<Green>{0}</>";

                case 2:
                    return "<Blue>{0}</>";

                case 3:
                    return "<Purple>{0}</>";

                case 4:
                    return "<Orange>{0}</>";

                case 6:
                    return "<Red>{0}</>";

                case 7:
                    return "<Gold>{0}</>";

                case 8:
                    return "<Pink>{0}</>";

                case 9:
                    return "<Default>{0}</>";
            }
            return "<Default>{0}</>";
        }

        public static string GetAttrNameByType(int type)
        {
            // An unknown type yields an empty name rather than null.
            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(type);
            if (data == null)
            {
                return "";
            }
            return data.Name;
        }

        public static string GetShowAddValue(double percent, JingTongAttrVO apvo)
        {
            // percent is read on a 0–100 scale of AttrMaxNum: 50 with AttrMaxNum 200 gives 100.
            float addValue = ((float) percent) / 100f * apvo.AttrMaxNum;
            return RoleTipVO.GetShowValue(apvo.Attrid, addValue, 1, 2, false);
        }

        public static string GetTextStr(JingTongAttrVO apvo, int quality)
        {
            // quality is clamped into BarColor's index range: -2 becomes 0, and 7 with five
            // colours becomes 4.
            quality = (quality < 0) ? 0 : quality;
            quality = (quality >= apvo.BarColor.Count) ? (apvo.BarColor.Count - 1) : quality;
            return apvo.BarColor[quality];
        }

        public EquipDevelopInfo GetUnSaveJingTongInfo()
        {
            return null;
        }

        /// <summary>
        /// Clears the cached info and the red-dot flag on a return to login; the selection becomes
        /// 0, not the initial -1.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            this.mLastSelectedIndex = 0;
            this.SCJingTongInfosDic.Clear();
            IsOpenCheckRedPoint = false;
        }

        /// <summary>
        /// The first click on an index only records it; a second click on the same index shows the
        /// item's tips when gd is not null.
        /// </summary>
        public void OnSelectEquipItem(int index, GoodsData gd)
        {
            if (this.mLastSelectedIndex == index)
            {
                if (gd != null)
                {
                    Global.ShowTips(gd, null, GoodsOwnerTypes.None, UIViewID.None, null, false, false);
                }
            }
            else
            {
                this.mLastSelectedIndex = index;
            }
        }

        /// <summary>
        /// Each request method serializes its payload and sends it under the command ID whose
        /// NetworkCallback handler above receives the reply.
        /// </summary>
        public void RequesrCMD_EQUIP_JINGTONG_RESULT(long DBID, int operateType)
        {
            TCPClient gameClient = GameInstance.Game.GameClient;
            CSJingTongResult tResult = new CSJingTongResult();
            tResult.dbid = DBID;
            tResult.operateType = operateType;
            byte[] buffer = DataHelperEx.ObjectToBytes<CSJingTongResult>(tResult);
            gameClient.SendData(TCPOutPacket.MakeTCPOutPacket(gameClient.OutPacketPool, buffer, 0, buffer.Length, (int)TCPGameServerCmds.CMD_EQUIP_JINGTONG_RESULT));
        }

        public void RequesrCMD_EQUIP_JINGTONG_WASH(long DBID)
        {
            TCPClient gameClient = GameInstance.Game.GameClient;
            CSJingTongWash wash = new CSJingTongWash();
            wash.dbid = DBID;
            byte[] buffer = DataHelperEx.ObjectToBytes<CSJingTongWash>(wash);
            gameClient.SendData(TCPOutPacket.MakeTCPOutPacket(gameClient.OutPacketPool, buffer, 0, buffer.Length, (int)TCPGameServerCmds.CMD_EQUIP_JINGTONG_WASH));
        }

        public void RequesrCMD_SPR_EQUIP_JINGTONG_LOCK(long DBID, int Index)
        {
            TCPClient gameClient = GameInstance.Game.GameClient;
            CSJingTongLock lock2 = new CSJingTongLock();
            lock2.dbid = DBID;
            lock2.index = Index;
            byte[] buffer = DataHelperEx.ObjectToBytes<CSJingTongLock>(lock2);
            gameClient.SendData(TCPOutPacket.MakeTCPOutPacket(gameClient.OutPacketPool, buffer, 0, buffer.Length, (int)TCPGameServerCmds.CMD_SPR_EQUIP_JINGTONG_LOCK));
        }
    }
}
