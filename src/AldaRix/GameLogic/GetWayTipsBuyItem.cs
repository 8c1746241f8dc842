/*
 * Builds one quick-buy row for a single goods ID: it loads the row prefab, fills in the icon, name
 * and owned count, and sends a quick-buy query to the store module. The three observers registered
 * in the constructor drive the row after that. OnBuy takes the store's reply and picks an offer
 * into Cur, then shows that offer's price. OnGoodChange keeps the owned count current. The buy
 * button turns Cur into a StoreItemData, publishes it on StoreModule.SinglestoreItemData and runs
 * the limit, prestige and money checks. It then sends the purchase, asking for confirmation
 * depending on the currency. Clear must run to unregister the observers and reset the shared item
 * data.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class GetWayTipsBuyItem
    {
        public PrefabWidget mIcon;
        public TMTextBlock mName;
        public TMTextBlock mYongYouShu;
        public HorizontalBox mGoldCanvasPanel;
        public TMImage mGoldImage;
        public TextBlock mGoldTextBlock;
        public TMButton mBuyButton;
        public PrefabWidget mGetWayTipsBuyItem;
        public PrefabWidget PrefabWidget_GetWayTipsBuyItem
        {
            set { mGetWayTipsBuyItem = value; }
            get { return mGetWayTipsBuyItem; }
        }
        /// <summary>
        /// Offer chosen by OnBuy; stays null until a matching reply with at least one offer
        /// arrives, and OnClickBuyButton does nothing while it is null.
        /// </summary>
        ShopItemData Cur = null;
        private int mgoodID;
        /// <summary>
        /// Stored in availableCount and maxCount for offers whose limit type is Life, which also
        /// makes OnClickBuyButton skip the zero-remaining check.
        /// </summary>
        public const int MAX_COUNT = -1;
        public GetWayTipsBuyItem(int goodID)
        {
            mgoodID = goodID;
            mGetWayTipsBuyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/GetWayTipsBuyItem", false, false);

            mIcon = mGetWayTipsBuyItem.GetWidgetByName("_Icon") as PrefabWidget;
            mName = mGetWayTipsBuyItem.GetWidgetByName("_Name") as TMTextBlock;
            mYongYouShu = mGetWayTipsBuyItem.GetWidgetByName("_YongYouShu") as TMTextBlock;
            mGoldCanvasPanel = mGetWayTipsBuyItem.GetWidgetByName("_GoldCanvasPanel") as HorizontalBox;
            mGoldImage = mGetWayTipsBuyItem.GetWidgetByName("_GoldImage") as TMImage;
            mGoldTextBlock = mGetWayTipsBuyItem.GetWidgetByName("_GoldTextBlock") as TextBlock;
            // The price icon and text stay hidden until OnBuy has picked an offer, so no price
            // shows before the store replies.
            mGoldImage.SetVisibility(false, false, false);
            mGoldTextBlock.SetVisibility(false, false, false);
            mBuyButton = mGetWayTipsBuyItem.GetWidgetByName("_BuyButton") as TMButton;


            // A GoodsData carrying only the goods ID is enough to drive the icon widget.
            GoodsData temp = new GoodsData();
            temp.GoodsID = goodID;
            QuadGoodsIcon qgi = new QuadGoodsIcon(mIcon, temp); 
            // Without a config entry for the ID, the name and owned count keep whatever the prefab
            // shows.
            var vo = FlatBufferVO<GoodVO>.Instance.GetData(goodID);
            if (vo != null)
            {
                Global.SetText(mName, vo.Title_Language);

                Global.SetText(mYongYouShu, GoodsManager.GetTotalGoodsCountByID(goodID).ToString());

            }
            StoreModule.RequestQueryStoreItemQuickBuy(goodID);


            // These registrations keep this instance referenced by the event center until Clear
            // removes them with the same delegates.
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshStoreQuick, OnBuy);
            UIEventCenter.Instance.RegisterObserver(EventType.NoticeGoodCountChange, OnGoodChange);//监听背包数量变化
            UIEventCenter.Instance.RegisterObserver(EventType.AddGoodsData, OnGoodChange);
            mBuyButton.OnClick = OnClickBuyButton;
        }

        /// <summary>
        /// Ignores the event payload and recounts the total owned for the stored goods ID, for both
        /// count-change and add-goods events.
        /// </summary>
        public void OnGoodChange(EventObject obj)
        {
            Global.SetText(mYongYouShu, GoodsManager.GetTotalGoodsCountByID(mgoodID).ToString());
        }

        public void OnBuy(EventObject obj)
        {
            DefaultEventObject targetObj = obj as DefaultEventObject;

            // The reply is expected as the first element of Param, typed as
            // SCQuickBuyShopGoodsInfo.
            if (targetObj != null && targetObj.Param != null && targetObj.Param.Length > -1)
            {
                SCQuickBuyShopGoodsInfo info = targetObj.Param[0] as SCQuickBuyShopGoodsInfo;
                // A missing reply, a failed result (nResule below zero) or an empty offer list
                // removes the whole row from the viewport. A reply for another goods ID is ignored
                // and leaves the row in place.
                if(info == null)
                {
                    PrefabWidget_GetWayTipsBuyItem.RemoveFromViewport();
                    return;
                }

                if (info.GoodID != mgoodID) return;
                //-1.失败
                if (info.nResule < 0)
                {
                    PrefabWidget_GetWayTipsBuyItem.RemoveFromViewport();
                    return;
                }

                if (info.goodsInfos == null || !(info.goodsInfos.Count > 0))
                {
                    PrefabWidget_GetWayTipsBuyItem.RemoveFromViewport();
                    return;
                }

                //排序
                info.goodsInfos.Sort((ShopItemData a, ShopItemData b) =>
                {
                    // Offers are ordered by ascending Sort of their tab config, e.g. tabs with
                    // Sort 3 and 1 put the Sort 1 offer first; if either tab has no config the
                    // pair compares as equal.
                    ShangChengTabVO ag = ConfigVO<ShangChengTabVO>.Instance.GetData(a.TabID);
                    ShangChengTabVO bg = ConfigVO<ShangChengTabVO>.Instance.GetData(b.TabID);
                    if (ag == null || bg == null) return 0;
                    if (ag.Sort < bg.Sort) return -1;
                    else if (ag.Sort > bg.Sort) return 1;
                    return 0;
                });

                //排序，按钮显示第一个可以购买的，如果没有则显示列表里面的第一个）
                foreach (var ent in info.goodsInfos)
                {
                    // Picks the first offer in sorted order that the player can afford in that
                    // offer's own currency. Example: sorted offers cost 500 gold then 200
                    // diamonds; a player holding 300 gold and 1000 diamonds gets the second offer.
                    if (Global.GetMoneyByType(ent.goodsInfo.MoneyType) < ent.goodsInfo.Price) continue;
                    Cur = ent;
                    break;
                }
                //如果当前货币不够，则显示列表里面的第一个；
                if (Cur == null)
                {
                    // If nothing is affordable, the first sorted offer is still shown so the price
                    // stays visible.
                    Cur = info.goodsInfos[0];
                }


                // The money type goes through GetRealMoneyType before the icon lookup, and the
                // price is formatted with ToString_Region.
                mGoldImage.spriteName = Global.GetMoneyIconPathByType(Global.GetRealMoneyType(Cur.goodsInfo.MoneyType));
                mGoldTextBlock.text = Global.ToString_Region(Cur.goodsInfo.Price);
                mGoldImage.SetVisibility(true, false, false);
                mGoldTextBlock.SetVisibility(true, false, false);
            }
        }

        /// <summary>
        /// Copies the chosen offer into a StoreItemData, runs the checks in order (remaining count,
        /// prestige, money) and sends a quick-buy request whose confirmation depends on the
        /// currency.
        /// </summary>
        public void OnClickBuyButton()
        {
            if (Cur == null)
            {
                return;
            }

            StoreItemData itemData = new StoreItemData();

            itemData.goodsId = Cur.goodsInfo.GoodsId;
            itemData.discountPrice = Cur.goodsInfo.Price;

            // A Discount of -1 marks an undiscounted offer; the value is compared as a float with
            // Mathf.Approximately.
            if (Mathf.Approximately((float)Cur.goodsInfo.Discount, -1f))
            {
                itemData.isDiscount = false;
            }
            else
            {
                itemData.isDiscount = true;
            }

            itemData.originalPrice = Cur.goodsInfo.BeforePri;

            itemData.mLimitType = Cur.GetLimitBuyType();
            // Only non-Life limits carry real remaining and maximum counts; Life limits get the
            // MAX_COUNT sentinel.
            if (StoreLimitBuyType.Life != itemData.mLimitType)
            {
                itemData.availableCount = Cur.GetAvailableCount();
                itemData.maxCount = Cur.GetLimitBuyNum();
            }
            else
            {
                itemData.availableCount = MAX_COUNT;
                itemData.maxCount = MAX_COUNT;
            }


            itemData.tabId = Cur.TabID;
            itemData.salesId = Cur.SalesID;
            itemData.subTabId = Cur.FenYeID;
            itemData.prestigeId = Cur.goodsInfo.PrestigeId;
            itemData.discountValue = Cur.goodsInfo.Discount;
            itemData.moneyType = (MoneyTypes)Cur.goodsInfo.MoneyType;
            itemData.placeId = Cur.PlacesID;
            itemData.MinBuyLevel = Cur.goodsInfo.MinBuyLevel;
            itemData.MaxBuyNum_OneTime = Cur.goodsInfo.MaxBuyNum_OneTime;
            itemData.GoodsNum = Cur.goodsInfo.GoodsNum;
            itemData.ShowGiftData = Cur.goodsInfo.ShowGiftData;
            itemData.DiscountShowe = Cur.goodsInfo.DiscountShowe;
            itemData.DiscountShoweIcon = Cur.goodsInfo.DiscountShoweIcon;
            itemData.ShoweNew = Cur.goodsInfo.ShoweNew;
            itemData.mIsShowOnly = LibExt.SafeToInt32(Cur.goodsInfo.DZLabel, 0) > 0;
            itemData.MaxBuyNum_OneTime = Cur.goodsInfo.MaxBuyNum_OneTime;
            // Published on a static field of StoreModule that Clear resets to null.
            StoreModule.SinglestoreItemData = itemData;

            //选中(商场详情UI)物品购买数量
            StoreModule mStoreModule = ModuleManager.Instance.GetUILogic<StoreModule>();
            StoreData mStoreData = mStoreModule.GetData();

            // Quick buy always buys one unit, so totalPrice below equals discountPrice.
            mStoreData.selectedItemCount = 1;

            int totalPrice;
            if (StoreLimitBuyType.Life != itemData.mLimitType)
            {
                // Zero remaining purchases shows the Store_BuyTimes tip and stops before any
                // request.
                if (0 == itemData.availableCount)
                {
                    string text = string.Format(Global.GetLang("Store_BuyTimes"));
                    Super.ShowTextTipMessage(text, false);
                    return;
                }
            }

            // CheckPrestigeCondition returning false aborts the purchase.
            if (!mStoreModule.CheckPrestigeCondition(itemData))
            {
                return;
            }

            // Example: price 120 times 1 unit gives 120, which is compared against the player's
            // money of the offer's currency.
            totalPrice = itemData.discountPrice * mStoreData.selectedItemCount;
            if (totalPrice > Global.GetMoneyByType(itemData.moneyType))
            {
                Super.HintMainText(string.Format(Global.GetLang("Store_fail"), GoodsManager.GetMoneyNameByType((int)itemData.moneyType)));
                return;
            }

            // DoubleDiamond buys at once if the player turned off the prompt or bind diamonds
            // cover the whole total; otherwise a box shows how the cost splits.
            if (itemData.moneyType == MoneyTypes.DoubleDiamond)
            {
                if (mStoreData.neverShowAgainDoubleDiamond || Global.Data.roleData.BindDiamond >= totalPrice)
                {
                    mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                    UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
                    return;
                }

                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(itemData.goodsId);
                if (null == goodVO)
                {
                    return;
                }
                // At this point bind diamonds are below the total, so exceedDiamond is the bind
                // diamonds spent and realDiamond is the remainder. Example: total 120 with 50 bind
                // gives 50 and 70.
                int exceedDiamond = totalPrice > Global.Data.roleData.BindDiamond ? (int)Global.Data.roleData.BindDiamond : totalPrice;
                int realDiamond = totalPrice - exceedDiamond;
                string strMsg = string.Format(Global.GetLang("Store_Cost1"), goodVO.Title_Language, mStoreData.selectedItemCount);
                // The first callback stores the box's checkbox state so later DoubleDiamond buys
                // skip the box. The second sends the purchase, closes the box and raises
                // ClickQuickBuyBtn.
                MessageBoxView.ShowStoreMessageBox(strMsg, realDiamond, exceedDiamond,
                    (bool state) => { mStoreData.neverShowAgainDoubleDiamond = state; },
                    (MessageBoxView msgBox) =>
                    {
                        mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                        msgBox.CloseWindow();
                        UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
                    },
                    MessageBoxType.None, null, 0, "", "", null, null,null);
            }
            else if (itemData.moneyType == MoneyTypes.GoldenDiamond)
            {
                // GoldenDiamond asks for confirmation unless neverShowAgainGoldDiamond is set, and
                // it passes -1 as the second amount to the message box.
                if (mStoreData.neverShowAgainGoldDiamond)
                {
                    mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                    UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
                    return;
                }

                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(itemData.goodsId);
                if (null == goodVO)
                {
                    return;
                }
                int exceedDiamond = -1;
                string strMsg = string.Format(Global.GetLang("Store_Cost1"), goodVO.Title_Language, mStoreData.selectedItemCount);
                MessageBoxView.ShowStoreMessageBox(strMsg, totalPrice, exceedDiamond,
                    (bool state) => { mStoreData.neverShowAgainGoldDiamond = state; },
                    (MessageBoxView msgBox) =>
                    {
                        mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                        msgBox.CloseWindow();
                        UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
                    },
                    MessageBoxType.None, null, 0, "", "", null, null,null);
            }
            else if (itemData.moneyType == MoneyTypes.BindDiamond)
            {
                // BindDiamond purchases send without any confirmation.
                mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
            }
            else if (itemData.moneyType == MoneyTypes.BindJinBi)
            {
                // BindJinBi passes 1 as the third RequestBuyItem argument where the other branches
                // pass 0. It goes through CostGoldMoneyCheck unless neverShowAgainDoubleDiamond is
                // set.
                if (!mStoreData.neverShowAgainDoubleDiamond)
                {
                    Super.CostGoldMoneyCheck("Store", totalPrice,
                        () =>
                        {
                            mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 1, StoreItemBuyMethod.QuickBuy);
                            UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
                        }, 0, Global.GetMoneyIconPathByType(MoneyTypes.JinBi));
                }
                else
                {
                    mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 1, StoreItemBuyMethod.QuickBuy);
                    UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
                }
            }
            else
            {
                mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, itemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                UIEventCenter.Instance.Execute(EventType.ClickQuickBuyBtn, itemData);
            }
        }

        /// <summary>
        /// Removes the three observers added in the constructor and clears the shared store item
        /// data.
        /// </summary>
        public void Clear()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshStoreQuick, OnBuy);
            UIEventCenter.Instance.UnRegisterObserver(EventType.NoticeGoodCountChange, OnGoodChange);
            UIEventCenter.Instance.UnRegisterObserver(EventType.AddGoodsData, OnGoodChange);

            StoreModule.SinglestoreItemData = null;
        }
    }
}
