/*
 * Drives automatic medicine use for the player's role through repeating timers that
 * DispatcherTimerDriver looks up by name. SetupAutoUse starts a 1.5 s "AutoUseGood" timer. On each
 * tick, if the life or magic ratio is below its configured threshold, it uses the first matching
 * bag item, or it buys one through RequestBuyItem when the bag has space and auto-buy is on. The
 * timer disposes itself once both ratios are above their thresholds. OnBuyItemResponse handles the
 * server's reply and stops the timer on a nonzero error code. SetupAutoUseManualMedicine runs a
 * separate "AutoUseGoodManual" timer for one chosen item, and LastHintTime throttles the shortage
 * hint shared by both branches.
 */
using AldaRix.GameFramework;
using AldaRix.Network;
using ProtoBuf.Serializers;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using static AldaRix.GameFramework.ModuleManager;
using AldaRix.GameCore;
using Server.Tools;

namespace AldaRix.GameLogic
{
    public class AutoUseGoodManager
    {
        /// <summary>
        /// Ends the auto-use loop by disposing the timer registered under "AutoUseGood"; with no
        /// such timer it does nothing.
        /// </summary>
        public static void StopAutoUse()
        {
            DispatcherTimer timer = DispatcherTimerDriver.GetTimer("AutoUseGood");
            if (timer != null)
            {
                timer.Dispose();
                return;
            }
        }
        /// <summary>
        /// Time.milliseconds of the last "NeedMoreMedicine" hint. 0 means no hint since the last
        /// reset, so the next shortage shows one at once. It is reset to 0 when both ratios
        /// recover.
        /// </summary>
        public static int LastHintTime = 0;
        /// <summary>
        /// Serialises a BuyMedicineDataReq holding the goods id and sends it as
        /// CMD_SPR_BUY_MEDICINE. Nothing is sent when there is no game client. The reply arrives in
        /// OnBuyItemResponse.
        /// </summary>
        public static void RequestBuyItem(int goodId)
        {
            TCPClient client = GameInstance.Game.GameClient;
            if (client != null)
            {
                BuyMedicineDataReq reqData = new BuyMedicineDataReq();
                reqData.goodsId = goodId;
                byte[] bytesData = DataHelper.ObjectToBytes <BuyMedicineDataReq>(reqData);
                TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (int)TCPGameServerCmds.CMD_SPR_BUY_MEDICINE);
                GameInstance.Game.GameClient.SendData(tcpOutPacket);
            }
        }

        /// <summary>
        /// Handles the reply to RequestBuyItem. A nonzero errorCode stops the auto-use timer, so a
        /// failing purchase is not retried every tick. On success it only logs.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BUY_MEDICINE)]
        public static void OnBuyItemResponse(SocketConnectEventArgs e)
        {
            BuyMedicineDataRsp res = DataHelperEx.BytesToObject <BuyMedicineDataRsp>(e.bytesData, 0, e.bytesData.Length);
            if (res == null)
            {
                Debug.LogError(" BuyMedicineDataRsp is Null", false, false);
                return;
            }
            int errorCode = res.errorCode;
            if (errorCode != 0)
            {
                Debug.LogError("购买失败：" + errorCode, false, false);
                AutoUseGoodManager.StopAutoUse();
                return;
            }
            else
            {
                Debug.LogError("购买成功", false, false);
            }
        }
        public static void SetupAutoUse()
        {
            // Keeps a single auto-use timer: a repeated call while one is registered under the
            // name leaves the running one untouched.
            DispatcherTimer _Timer = DispatcherTimerDriver.GetTimer("AutoUseGood");
            if (_Timer != null)
            {
                return;
            }
            _Timer = new DispatcherTimer("AutoUseGood");
            _Timer.IntervalSeconds = 1.5f;
            // Each tick handles life first, then magic, and then checks whether both have
            // recovered. It does nothing while the leader is transformed.
            _Timer.Tick = delegate(object e, EventArgs b)
            {
                if (GameInstance.Game.GameScene.Leader.IsBianShen) return;
                double maxLifeV = Global.Data.roleData.MaxLifeV;
                double maxMagicV = Global.Data.roleData.MaxMagicV;
                double lifeV = Global.Data.roleData.LifeV;
                double magicV = Global.Data.roleData.MagicV;
                // Ratios are compared with AutoBloodValue and AutoMagicValue. For example,
                // 300/1000 = 0.3 is below a 0.5 threshold and triggers.
                double bloodRate = lifeV / maxLifeV;
                double magicRate = magicV / maxMagicV;
                MedicineData medicineData = Global.Data.roleData.sysSettingData.medicineData;
                // lifeV > 0 keeps a dead role from using or buying life medicine.
                if (lifeV > 0.0 && bloodRate < medicineData.AutoBloodValue)
                {
                    List<GoodsData> bloodGoodsList = GoodsManager.GetGoodsDataListByMedicineType(GoodsManager.MedicineType.AutoMedicineBlood, Global.Data.roleData.Level);
                    if (bloodGoodsList.Count > 0)
                    {
                        // Uses the first entry returned for the role's level. IsNoResponse only
                        // blocks this use; the buy branch is not reached while bag goods exist.
                        if (!IsNoResponse()) GameInstance.Game.SpriteUseGoods(bloodGoodsList[0].Id, bloodGoodsList[0].GoodsID, 1);
                    }
                    else if (GoodsManager.GetBaoGuoSpaceCount() > 0 && medicineData.AutoBuy)
                    {
                        // Config entries are sorted by ascending rank. The first level-allowed
                        // type-1 entry affordable with DoubleJinBi is bought, and the loop breaks
                        // so at most one request is sent per tick. If no entry qualifies, nothing
                        // is bought and the timer keeps running.
                        List<MedicineVO> list = ConfigVO <MedicineVO>.Instance.GetDataList();
                        list.Sort(delegate(MedicineVO taskA, MedicineVO taskB)
                        {
                            return taskA.rank.CompareTo(taskB.rank);
                        });
                        for(int i = 0;i < list.Count;i++)
                        {
                            MedicineVO medicineVO = list[i];
                            if(Global.Data.roleData.Level < medicineVO.AutoMinLv)
                            {
                                continue;
                            }
                            if (medicineVO.type == 1)
                            {
                                if(medicineVO.totalprice > Global.GetMoneyByType(MoneyTypes.DoubleJinBi))
                                {
                                    continue;
                                }
                                RequestBuyItem(medicineVO.ID);
                                break;
                            }
                        }
                    }
                    else if (!medicineData.AutoBuy)
                    {
                        // Hints at most every 30 s. For example, with the last hint at 10,000 ms,
                        // a tick at 35,000 gives 25 and shows no hint; a tick at 40,000 gives 30
                        // and shows one.
                        if (AutoUseGoodManager.LastHintTime == 0 || (Time.milliseconds - AutoUseGoodManager.LastHintTime) / 1000 >= 30)
                        {
                            Super.HintMainText(Global.GetLang("NeedMoreMedicine"), false, false);
                            AutoUseGoodManager.LastHintTime = Time.milliseconds;
                        }
                    }
                }
                if (magicRate < medicineData.AutoMagicValue)
                {
                    List<GoodsData> magicGoodsList = GoodsManager.GetGoodsDataListByMedicineType(GoodsManager.MedicineType.AutoMedicineMagic, Global.Data.roleData.Level);
                    // Unlike the life branch, this one also guards against a null list.
                    if (magicGoodsList != null && magicGoodsList.Count > 0)
                    {
                        if (!IsNoResponse()) GameInstance.Game.SpriteUseGoods(magicGoodsList[0].Id, magicGoodsList[0].GoodsID, 1);
                    }
                    else if (GoodsManager.GetBaoGuoSpaceCount() > 0 && medicineData.AutoBuy)
                    {
                        List<MedicineVO> list2 = ConfigVO <MedicineVO>.Instance.GetDataList();
                        list2.Sort(delegate(MedicineVO taskA, MedicineVO taskB)
                        {
                            return taskA.rank.CompareTo(taskB.rank);
                        });
                        for(int j = 0;j < list2.Count;j++)
                        {
                            MedicineVO medicineVO2 = list2[j];
                            if (Global.Data.roleData.Level < medicineVO2.AutoMinLv)
                            {
                                continue;
                            }
                            // Type-2 entries are priced against BindJinBi. The first level-allowed
                            // type-2 entry decides the outcome. If it is too expensive,
                            // PurchaseFail1 is shown and the timer is disposed, ending auto-use
                            // instead of trying later entries.
                            if (medicineVO2.type == 2)
                            {
                                if (medicineVO2.totalprice > Global.GetMoneyByType(MoneyTypes.BindJinBi))
                                {
                                    Super.HintMainText(string.Format(Global.GetLang("PurchaseFail1"), new object[0]), false, false);
                                    _Timer.Dispose();
                                    _Timer.Tick = null;
                                    break;
                                }
                                RequestBuyItem(medicineVO2.ID);
                                break;
                            }
                        }
                    }
                    else if (!medicineData.AutoBuy)
                    {
                        if (AutoUseGoodManager.LastHintTime == 0 || (Time.milliseconds - AutoUseGoodManager.LastHintTime) / 1000 >= 30)
                        {
                            Super.HintMainText(Global.GetLang("NeedMoreMedicine"), false, false);
                            AutoUseGoodManager.LastHintTime = Time.milliseconds;
                        }
                    }
                }
                // Both comparisons are strict, so a ratio exactly equal to its threshold keeps the
                // timer alive. Resetting LastHintTime lets the next shortage hint immediately.
                if (bloodRate > medicineData.AutoBloodValue && magicRate > medicineData.AutoMagicValue)
                {
                    AutoUseGoodManager.LastHintTime = 0;
                    _Timer.Dispose();
                    _Timer.Tick = null;
                }
            };
            _Timer.Start();
        }

        public static void SetupAutoUseManualMedicine()
        {
            MedicineData medicineData = Global.Data.roleData.sysSettingData.medicineData;
            // Starts nothing unless manual auto-use is enabled and medicine use is currently
            // allowed.
            if (!medicineData.AutoUseManual || AutoUseGoodManager.IsNoResponse())
            {
                return;
            }

            DispatcherTimer _ManualTimer = DispatcherTimerDriver.GetTimer("AutoUseGoodManual");
            if (_ManualTimer != null)
            {
                return;
            }
            _ManualTimer = new DispatcherTimer("AutoUseGoodManual");
            _ManualTimer.IntervalSeconds = 1.5f;
            _ManualTimer.Tick = (delegate(object e, EventArgs b)
            {
                if (GameInstance.Game.GameScene.Leader.IsBianShen) return;
                double maxLifeV = Global.Data.roleData.MaxLifeV;
                double lifeV = Global.Data.roleData.LifeV;
                double bloodRate = lifeV / maxLifeV;
                // ManualValue names the item passed to GoodsCoolDown and GetGoodsDataByID; 0 or
                // below disables use. The item is used only when it is off cooldown and its count
                // is above 0.
                if (medicineData.ManualValue > 0 && lifeV > 0.0 && bloodRate < medicineData.Manual_AutoBloodValue)
                {
                    if (!GoodsManager.GoodsCoolDown(medicineData.ManualValue))
                    {
                        GoodsData goodsData = GoodsManager.GetGoodsDataByID(medicineData.ManualValue);
                        if (goodsData != null && goodsData.GCount > 0)
                        {
                            GameInstance.Game.SpriteUseGoods(goodsData.Id, goodsData.GoodsID, 1);
                        }
                    }
                }
                // The timer ends when manual use is switched off or life rises above
                // Manual_AutoBloodValue. While lifeV is 0, the ratio stays 0 and the timer keeps
                // ticking without using anything.
                if (!medicineData.AutoUseManual || bloodRate > medicineData.Manual_AutoBloodValue)
                {
                    _ManualTimer.Dispose();
                    _ManualTimer.Tick = null;
                }
            });
            _ManualTimer.Start();
        }
        /// <summary>
        /// True while the leader is transformed or the game mode forbids medicine. It is checked
        /// before each auto use and before the manual timer starts.
        /// </summary>
        public static bool IsNoResponse()
        {
            if (GameInstance.Game.GameScene.Leader.IsBianShen)
            {
                return true;
            }
            return GameModeBehaviour.ForbidUsingMedicine();
        }
        /// <summary>
        /// 0 means success; negative values name failure reasons.
        /// </summary>
        public enum ErrorCode
        {
            Success = 0,
            Config_ERROR = -1,
            FIELDS_NOT_ENOUGH = -2,
            FIELDS_ERROR = -2,
            NO_GOODS = -3,
            MONEY_NOT_ENOUGH = -4,
            BAG_FULL = -5,
            SYSTEM_NOT_OPEN = -6,
            GOODS_CANNOT_BUY = -7
        }
    }
}
