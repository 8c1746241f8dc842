/*
 * Client-side store logic built on one StoreData instance: it sends shop query, purchase and
 * quick-buy packets, and passes server replies on as UI events. TryBuyItem runs a purchase in
 * order: it rejects null input, then sold-out limited items, then failed prestige checks. It then
 * checks the balance for the item's currency and shows a confirmation dialog unless a
 * never-show-again flag skips it, and finally calls RequestBuyItem. For a discounted gold-diamond
 * item, the player can choose to share instead: the purchase is stored in mShareLiBaoData and a
 * friend link goes out through WeChat or QQ. On open, the price-colour tier tables are parsed into
 * static arrays, and GetItemPriceColor reads them.
 */
using System.Collections;
using System.Collections.Generic;
using Server.Data;
using Server.Tools;
using ProtoBuf.Serializers;
using LitJson;
using System;
using AldaRix.GameFramework;
using AldaRix.Network;
using AldaRix.SDKManagement;
using ZalbeRia;
using ZalbeRia.MSDK;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// Network callbacks and the quick-buy request are static; they only decode or encode packets
    /// and raise events, and they touch no instance state.
    /// </summary>
    public class StoreModule : LogicModuleBase
    {
        /// <summary>
        /// C#里：-1 == 0xFF(byte)
        /// </summary>
        public const int MAX_COUNT = -1;

        public const int DEFAULT_SHOPT_TYPE = -1;

        public bool isOnlyRequestStoreTabList = false;

        /// <summary>
        /// Each time the module opens, the static price-colour tiers are rebuilt from config.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            ParseItemPriceColor();
        }

        /// <summary>
        /// Clears the never-show-again dictionary, the tab list and the current tab; the sub-tab
        /// and item lists and the selection fields are kept.
        /// </summary>
        protected override void InternalClose()
        {
            NeverShowAgainDic.Clear();
            mStoreData.storeTabDataList.Clear();
            mStoreData.currentStoreTabData = null;
        }

        /// <summary>
        /// On returning to login, only the never-show-again dictionary is cleared.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            NeverShowAgainDic.Clear();
        }

        public StoreData GetData()
        {
            return mStoreData;
        }

        public const int JIAO_YI_HANG_TAB_ID = 888;//热门tab为商行tab,区分特殊情况

        public StoreData mStoreData = new StoreData();

        public string NewStateSaveDataKey = "StoreNewState";

        public Dictionary<string, bool> NeverShowAgainDic = new Dictionary<string, bool>();

        /// <summary>
        /// Created on first use by the share path in TryBuyItem and reused afterwards, with its
        /// fields overwritten on each share.
        /// </summary>
        public ShareLiBaoData mShareLiBaoData;

        /// <summary>
        /// Returns true when the item has no prestige requirement (prestigeId -1), or when the id
        /// mapped from the configured grade reaches prestigeId; a null item or a role without
        /// PrestigeData fails.
        /// </summary>
        public bool CheckPrestigeCondition(StoreItemData storeItemData)
        {
            if (storeItemData != null)
            {
                if (storeItemData.prestigeId == -1)
                    return true;
                int tPrestigeValue = 0;
                // If the PrestigeVO row is missing, the grade stays 0, and 0 is what gets mapped.
                var tTempData = ConfigVO<PrestigeVO>.Instance.GetData(storeItemData.prestigeId);
                if (tTempData != null)
                    tPrestigeValue = tTempData.GradeNum;

                if (Global.Data.roleData.PrestigeData != null)
                {
                    int tCurrentPrestigeIndex = ShiLiHotfixGameInterface.GetPrestigeIdByInfluenceId(tPrestigeValue);
                    if (tCurrentPrestigeIndex >= storeItemData.prestigeId)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 等级和颜色具体划分
        /// </summary>
        public static int[] priceLevels;

        public static string[] priceColors;

        /// <summary>
        /// Expects the config string as "level,color|level,color"; for example,
        /// "100,ff0000|500,00ff00" gives levels [100, 500] and colors ["ff0000", "00ff00"].
        /// </summary>
        public void ParseItemPriceColor()
        {
            string itemColorStr = UnifiedConfig.SpecialPara.GetStringData("ShangChengColor");
            // An empty or missing config leaves the arrays as they were, which is null before the
            // first successful parse.
            if (!string.IsNullOrEmpty(itemColorStr))
            {
                string[] colors = itemColorStr.Split('|');
                priceLevels = new int[colors.Length];
                priceColors = new string[colors.Length];
                for (int i = 0; i < colors.Length; i++)
                {
                    string[] details = colors[i].Split(',');

                    // A level that does not parse stays 0, and an entry with no color part falls
                    // back to white "ffffff".
                    if (details.Length > 0)
                        int.TryParse(details[0], out priceLevels[i]);
                    priceColors[i] = details.Length > 1 ? details[1] : "ffffff";
                }
            }
        }

        /// <summary>
        /// Scans the tiers from last to first and returns the color of the first tier whose level
        /// is at or below the price, so tiers listed in ascending order give the highest matching
        /// tier.
        /// </summary>
        public static string GetItemPriceColor(int price)
        {
            if (priceLevels == null)
                return "ffffff";

            // With levels [100, 500], a price of 300 fails at 500 and matches 100; a price of 50
            // matches no tier and gets "ffffff".
            for (int i = priceLevels.Length - 1; i >= 0; i--)
            {
                if (price >= priceLevels[i])
                    return priceColors[i];
            }
            return "ffffff";
        }

        /// <summary>
        /// 请求获取子页签的礼包信息
        /// </summary>
        /// <param name="shopType">商店类型 ShopTabs表，eg.折扣商店、限时商店</param>
        /// <param name="subTabType">子页签(直接策划表配子类型Shop.TB/商店类型)</param>
        public void RequestStoreItemsBySubTab(int shopType, int subTabType)
        {
            var respondItemData = new QueryShopItemsByFenYeReq();
            respondItemData.nType = shopType;
            respondItemData.nFenYe = subTabType;

            // The request is serialized and wrapped in a packet taken from the client's out-packet
            // pool, then sent; the reply arrives through RecvStoreItemsBySubTab.
            byte[] bytesData = DataHelper.ObjectToBytes<QueryShopItemsByFenYeReq>(respondItemData);
            var tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length,
                (ushort)TCPGameServerCmds.CMD_SPR_QUERY_SHOPITEMS_FENYE);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

        /// <summary>
        /// 接收子页签的礼包信息
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_QUERY_SHOPITEMS_FENYE)]
        public static void RecvStoreItemsBySubTab(SocketConnectEventArgs e)
        {
            // Raised by the NetworkCallback attribute for the matching command; the reply is
            // decoded and handed to UI listeners without updating StoreData.
            var msg = DataHelperEx.BytesToObject<RespondFreshShopItemsByFenYeData>(e.bytesData, 0, e.bytesData.Length);
            UIEventCenter.Instance.Execute(EventType.RecvStoreItemsInfo, msg);
        }

        //请求购买
        public void RequestBuyItem(int itemCount, int salesId, int buyType, StoreItemBuyMethod buyMethod, int DiscountId = 0)
        {
            // buyType is 0 for every call in this class except BindJinBi purchases, which pass 1;
            // TryBuyItem never sets DiscountId, so it stays 0.
            var respondItemData = new RequestShopBuy();
            respondItemData.RoleId = Global.Data.RoleID;
            respondItemData.Times = itemCount;
            respondItemData.SaleID = salesId;
            respondItemData.BuyType = buyType;
            respondItemData.BuyMethod = (int)buyMethod;
            respondItemData.DiscountId = DiscountId;

            byte[] bytesData = DataHelper.ObjectToBytes<RequestShopBuy>(respondItemData);
            var tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length,
                (ushort)TCPGameServerCmds.CMD_SPR_SHOPBUY);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

        public static void RequestQueryStoreItemQuickBuy(int goodsId)
        {
            var respondItemData = new CSQuickBuyShopGoodsInfo();
            respondItemData.RoleID = Global.Data.RoleID;
            respondItemData.GoodID = goodsId;

            byte[] bytesData = DataHelper.ObjectToBytes<CSQuickBuyShopGoodsInfo>(respondItemData);
            var tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length,
                (ushort)TCPGameServerCmds.CMD_QUICK_BUY_GOODINFO);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }
        /// <summary>
        /// The single decoded reply is raised as two events, quick-buy first and then goods
        /// refresh, so listeners of both receive the same message.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_QUICK_BUY_GOODINFO)]
        public static void OnCMD_QUICK_BUY_GOODINFOResponse(SocketConnectEventArgs e)
        {
            var msg = DataHelperEx.BytesToObject<SCQuickBuyShopGoodsInfo>(e.bytesData, 0, e.bytesData.Length);
            UIEventCenter.Instance.Execute(EventType.RefreshStoreQuick, msg);
            UIEventCenter.Instance.Execute(EventType.RefreshStoreGood, msg);
        }

        public void TryBuyItem(StoreItemData inTryBuyItemData, StoreItemBuyMethod inBuyMethod, ZuanQuanData mZuanQuanData = null)
        {
            // A null item ends the purchase without any message.
            if (inTryBuyItemData == null) return;

            // Sold-out limited items show a tip for their limit period and stop here; items with
            // limit type None never enter this branch.
            if (inTryBuyItemData.availableCount == 0 && inTryBuyItemData.mLimitType != StoreLimitBuyType.None)
            {
                switch (inTryBuyItemData.mLimitType)
                {
                    case StoreLimitBuyType.Day:
                        Super.ShowTextTipMessage(Global.GetLang("ShangCheng_Text7"));
                        break;
                    case StoreLimitBuyType.Life:
                        Super.ShowTextTipMessage(Global.GetLang("Store_BuyTimes"));
                        break;
                    case StoreLimitBuyType.Week:
                        Super.ShowTextTipMessage(Global.GetLang("ShangCheng_Text6"));
                        break;
                }
                return;
            }

            // A failed prestige check stops the purchase without a message.
            if (CheckPrestigeCondition(inTryBuyItemData) == false)
                return;

            // Total cost in int for the selected quantity; the gold-coin branches work out their
            // own long total instead.
            int requiredCount = inTryBuyItemData.discountPrice * mStoreData.selectedItemCount;
           
            // Double diamond lets bound and gold diamonds together pay the cost.
            if (inTryBuyItemData.moneyType == MoneyTypes.DoubleDiamond)
            {
                // When short, the tip amount is the gap against gold diamonds if the role has no
                // bound diamonds, otherwise the gap against bound diamonds; for example, a cost of
                // 180 with 50 bound and 100 gold shows a bound-diamond tip for 130.
                if (Global.Data.roleData.BindDiamond + Global.Data.roleData.Diamond < requiredCount)
                {
                    if (Global.Data.roleData.BindDiamond == 0)//绑钻为0提示充值，否则提示绑钻获取
                    {
                        MoneyObtainHotfixGameInterface.ShowTip(MoneyTypes.GoldenDiamond, requiredCount - Global.Data.roleData.Diamond);
                    }
                    else
                    {
                        MoneyObtainHotfixGameInterface.ShowTip(MoneyTypes.BindDiamond, requiredCount - Global.Data.roleData.BindDiamond);
                    }
                }
                else
                {
                    // When bound diamonds cover the whole cost, or the player chose never to see
                    // the dialog again, the purchase goes out with no confirmation.
                    if (mStoreData.neverShowAgainDoubleDiamond || Global.Data.roleData.BindDiamond >= requiredCount)
                    {
                        RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                    }
                    else
                    {
                        // If the goods config row is missing, no dialog opens and nothing is
                        // bought.
                        var tGoods = FlatBufferVO<GoodVO>.Instance.GetData(inTryBuyItemData.goodsId);
                        if (tGoods != null)
                        {
                            // Bound diamonds are used first, up to the cost, and gold covers the
                            // rest; for example, a cost of 180 with 50 bound shows 50 bound and
                            // 130 gold.
                            int bindDiamond = (int)(requiredCount > Global.Data.roleData.BindDiamond ? Global.Data.roleData.BindDiamond : requiredCount);
                            int goldDiamound = requiredCount - bindDiamond;
                            string MsgStr = string.Format(Global.GetLang("Store_Cost1"), tGoods.Title_Language, mStoreData.selectedItemCount);
                            // The first callback stores the dialog's never-show-again toggle, and
                            // the second sends the purchase and closes the box.
                            MessageBoxView.ShowStoreMessageBox(MsgStr, goldDiamound, bindDiamond,
                                                                (_) => { mStoreData.neverShowAgainDoubleDiamond = _; },
                                                            (msgBox) =>
                                                            {
                                                                RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                                                                msgBox.CloseWindow();
                                                            });
                        }
                    }
                }

            }
            else if (inTryBuyItemData.moneyType == MoneyTypes.GoldenDiamond)
            {
                if (Global.Data.roleData.Diamond < requiredCount)
                {
                    MoneyObtainHotfixGameInterface.ShowTip(MoneyTypes.GoldenDiamond, requiredCount - Global.Data.roleData.Diamond);
                }
                else
                {
                    var tGoods = FlatBufferVO<GoodVO>.Instance.GetData(inTryBuyItemData.goodsId);
                    if (tGoods != null)
                    {
                        string MsgStr;
                            if (mZuanQuanData != null)//是活动商品
                            {
                                // This local is shared by both lambdas: the toggle callback writes
                                // it, and the confirm callback reads it to choose between sharing
                                // and buying.
                                bool mZQState = false;
                                MsgStr = string.Format(Global.GetLang("DiscountShare_1"), tGoods.Title_Language, (mStoreData.selectedItemCount)) + Global.GetLang("DiscountShare_2");
                                // Gold-diamond dialog with a share toggle; the extra arguments set
                                // the dialog type, a hint showing the NotMoney discount, and the
                                // label for the button.
                                MessageBoxView.ShowStoreZQMessageBox(MsgStr, requiredCount, MAX_COUNT,
                                 (state, messageBox) =>{
                                    mZQState = state;
                                    if (mZQState)
                                    {
                                        // With the toggle on, the cost shown drops by NotMoney and
                                        // the button text changes; with it off, the full cost and
                                        // the default label come back.
                                        messageBox.SetCosetMoney(requiredCount - mZuanQuanData.NotMoney, 40);
                                        messageBox.MessageBoxButtonName(1, Global.GetLang("DiscountShare_4"));
                                    }
                                    else
                                    {
                                        messageBox.SetCosetMoney(requiredCount,40);
                                        messageBox.MessageBoxButtonName(1, Global.GetLang("DiscountShare_7"));
                                    }
                                }, (msgBox) =>
                                    {
                                        // Confirming with the toggle on saves the purchase context
                                        // and sends a non-silent friend link with no target
                                        // openId; no buy request is sent on this path.
                                        if (mZQState)
                                        {
                                            if (mShareLiBaoData == null)
                                            {
                                                mShareLiBaoData = new ShareLiBaoData();
                                            }
                                            mShareLiBaoData.ZuanQData = mZuanQuanData;
                                            mShareLiBaoData.inBuyMethod = inBuyMethod;
                                            mShareLiBaoData.StoreItemData = inTryBuyItemData;
                                            SendSDKFriendLink("", false);
                                        }
                                        else
                                        {
                                            RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                                        }
                                        msgBox.CloseWindow();
                                    },MessageBoxType.None, string.Format(Global.GetLang("DiscountShare_6"), mZuanQuanData.NotMoney)
                                    ,0, "", "",null,null, Global.GetLang("DiscountShare_7"));
                            }
                            else
                            {
                                // For ordinary gold-diamond goods, the confirmation is skipped
                                // once its never-show-again flag is set.
                                if (mStoreData.neverShowAgainGoldDiamond)
                                    RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                                else
                                {
                                    MsgStr = string.Format(Global.GetLang("Store_Cost1"), tGoods.Title_Language, mStoreData.selectedItemCount);
                                    MessageBoxView.ShowStoreMessageBox(MsgStr, requiredCount, MAX_COUNT,
                                                                        (_) => { mStoreData.neverShowAgainGoldDiamond = _; },
                                                                (msgBox) =>
                                                                {
                                                                    RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                                                                    msgBox.CloseWindow();
                                                                });
                                }
                            }
                    }
                }
            }
            else if (inTryBuyItemData.moneyType == MoneyTypes.BindDiamond)
            {
                if (Global.Data.roleData.BindDiamond < requiredCount)
                {
                    MoneyObtainHotfixGameInterface.ShowTip(inTryBuyItemData.moneyType, requiredCount - Global.Data.roleData.BindDiamond);
                }
                else
                {
                    RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                }
            }
            else if (inTryBuyItemData.moneyType == MoneyTypes.BindJinBi)
            {
                // The cost is multiplied as a long so that large quantities at high prices do not
                // overflow int.
                long requiredMoney = inTryBuyItemData.discountPrice * (long)mStoreData.selectedItemCount;
                // Affordability for bound gold coins is checked against the DoubleJinBi balance,
                // and a shortfall opens the money-source view.
                if (Global.GetMoneyByType(MoneyTypes.DoubleJinBi) < requiredMoney)
                {
                    Global.ShowMoneyWayView(MoneyTypes.BindJinBi);
                }
                else
                {
                    // The gold-cost confirmation runs unless neverShowAgainDoubleDiamond is set;
                    // both paths send buyType 1.
                    if (!mStoreData.neverShowAgainDoubleDiamond)
                    {
                        Super.CostGoldMoneyCheck("Store", requiredMoney, delegate
                        {
                            RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 1, inBuyMethod);
                        }, 0, Global.GetMoneyIconPathByType(MoneyTypes.JinBi), "");
                    }
                    else
                    {
                        RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 1, inBuyMethod);
                    }
                }
            }
            else if (inTryBuyItemData.moneyType == MoneyTypes.JinBi)
            {
                long requiredMoney = inTryBuyItemData.discountPrice * (long)mStoreData.selectedItemCount;
                if (Global.GetMoneyByType(MoneyTypes.JinBi) < requiredMoney)
                {
                    MoneyObtainHotfixGameInterface.ShowTip(inTryBuyItemData.moneyType, requiredCount - Global.GetMoneyByType(MoneyTypes.JinBi));
                }
                else
                {
                    RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                }
            }
            else if (inTryBuyItemData.moneyType == MoneyTypes.KnowledgeCoin)
            {
                // The knowledge-coin balance is compared with the item's discountPrice; if it is
                // lower, a hint text is shown and nothing is bought.
                long needCount = Global.GetMoneyByType(MoneyTypes.KnowledgeCoin);
                if (needCount >= inTryBuyItemData.discountPrice)
                    RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                else
                {
                    Super.HintMainText("StoreSys_RefreshCoinNotEnough");
                }
            }
            else
            {
                // Any other currency is checked directly against its own balance, and a shortfall
                // shows a tip for the missing amount.
                if (requiredCount > Global.GetMoneyByType(inTryBuyItemData.moneyType))
                {
                    MoneyObtainHotfixGameInterface.ShowTip(inTryBuyItemData.moneyType, requiredCount - Global.GetMoneyByType(inTryBuyItemData.moneyType));
                }
                else
                {
                    RequestBuyItem(mStoreData.selectedItemCount, inTryBuyItemData.salesId, 0, inBuyMethod);
                }
            }
        }

        public static StoreItemData SinglestoreItemData = null;

        /// <summary>
        /// Chooses the share channel from the SDK area: WeChat gets a friend request with a signed
        /// recall link, and every other area gets a QQ share whose link and JSON come from config.
        /// </summary>
        public void SendSDKFriendLink(string sOpenId, bool isSilent)
        {
            bool isWx = PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.Weixin);
            if (isWx)
            {
                string reallink = "";
                // The link is the configured base URL, then "?", then the signed parameters and an
                // sSign value, both computed from the current server id.
                reallink = string.Format("{0}?{1}sSign={2}", UnifiedConfig.SpecialPara.GetStringData("RecallFriendWeiXinLink"), MSDKHub.Instance.SignParam(GameLoginManager.Contex.ServerID.ToString()), MSDKHub.Instance.SignFunc(GameLoginManager.Contex.ServerID.ToString()));

                string title = Global.GetLang("RecallFriendTitle");
                string desc = Global.GetLang("RecallFriendDesc");
                string path = UnifiedConfig.SpecialPara.GetStringData("RecallFriendThumbPath");
                int type = 0;
                // isSilent picks between the two request type codes passed to the SDK.
                if (isSilent)
                {
                    type = 20001;
                }
                else
                {
                    type = 10001;
                }

                var extData = new Hashtable();
                extData["isFriendInGame"] = false;
                // The target openId goes into the extra data only when it is non-empty, and the
                // share path always passes an empty one.
                if (!string.IsNullOrEmpty(sOpenId))
                {
                    extData["gamesOpenId"] = sOpenId;
                }
                extData["media_tag_name"] = "MSG_Discount";
                string extHashString = MUJson.jsonEncode(extData);

                // The WeChat request carries the type, target user, link, texts, thumbnail and
                // encoded extra JSON to ShareOrSend on the "WeChat" channel.
                FriendReqInfo info = new FriendReqInfo();
                info.type = type;
                info.user = sOpenId;
                info.link = reallink;
                info.title = title;
                info.desc = desc;
                info.thumbPath = path;
                info.extraJson = extHashString;

                string share = "WeChat";
                SDKInterface.Instance.ShareOrSend(share, 2, info);
            }
            else
            {
                var title = UnifiedConfig.SpecialPara.GetStringData("ShareTitle");
                var desc = UnifiedConfig.SpecialPara.GetStringData("ShareText");
                var url = UnifiedConfig.SpecialPara.GetStringData("ShareAddressQQ");
                var json = UnifiedConfig.SpecialPara.GetStringData("ShareJsonQQ");
                FriendReqInfo info = new FriendReqInfo();
                // The QQ share uses a fixed type code, with its link and extra JSON built by the
                // two helpers below.
                info.type = 10008;
                info.title = title;
                info.desc = desc;
                info.link = CreateQQUrlParams(url);
                info.extraJson = CreateQQJsonParams(json);

                Debug.LogError("shareJson  " + CreateQQJsonParams(json) + "  shareUrl  " + CreateQQUrlParams(url));
                SDKInterface.Instance.ShareOrSend("QQ", 2, info);
            }
        }

        public string CreateQQUrlParams(string url)
        {
            // Same signed format as the WeChat link: the base URL, "?", the signed parameters for
            // the server id, then "sSign=" and the signature.
            string reallink = string.Format("{0}?{1}sSign={2}", url, MSDKHub.Instance.SignParam(GameLoginManager.Contex.ServerID.ToString()), MSDKHub.Instance.SignFunc(GameLoginManager.Contex.ServerID.ToString()));
            Debug.LogError(" newUrl |" + reallink);
            return reallink;
        }

        public string CreateQQJsonParams(string json)
        {
            // The config JSON must contain meta.shareData.extData; that object is filled in place
            // before the whole document is serialized again.
            JsonData shareJson = JsonMapper.ToObject(json);
            JsonData shareExtData = shareJson["meta"]["shareData"]["extData"];
            // Channel, platform id, server, role, openId and signature come from the current
            // session and overwrite any values with the same keys in the config.
            shareExtData["garea"] = SDKInterface.Instance.Result.channelID.ToString();
            shareExtData["gplatId"] = Global.SafeConvertToInt32(PlatSDKMgr.MSDKPlatId()).ToString();
            shareExtData["gpartition"] = GameLoginManager.Contex.ServerID.ToString();
            shareExtData["groleId"] = Global.Data.RoleID.ToString();
            shareExtData["gopenid"] = SDKInterface.Instance.Result.openID;
            shareExtData["sSign"] = MSDKHub.Instance.SignFunc(GameLoginManager.Contex.ServerID.ToString());
            string newJson = shareJson.ToJson();
            Debug.LogError(" | newJson |" + newJson);
            return newJson;
        }
    }
}
