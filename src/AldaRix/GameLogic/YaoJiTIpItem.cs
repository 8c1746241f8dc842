/*
 * Drives one goods row whose description comes from MedicineVO, with an optional quick-buy panel.
 * The constructor binds the row's widgets and an icon that supports cooldowns, which Update
 * advances. SetGoodsData must come first: it fills the icon, name and description, wires the click
 * handlers to the caller's callback and, when the MedicineVO allows buying, sends a quick-buy
 * query. SetMoneyPrice then stores the shop entry and shows its price. OnClickBuy turns that entry
 * into a StoreItemData and requests one unit, checking funds or asking for confirmation according
 * to the currency.
 */
using System;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameLogic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	public class YaoJiTIpItem 
	{
        public PrefabWidget mIcon;////格子中的图标
        public TMTextBlock mName;////名字
        public TMButton mItemCell;////格子
		public TMRichTextBlock mDes;////描述
		public PrefabWidget  mItem = null;
		public QuadGoodsIcon mQuadIcon;
		public CanvasPanel mPanel_QuickBuy;
        public TMImage mImage_CostImage;
        public TextBlock mText_Price;
        public TMButton mBtn_QuickBuy;
        /// <summary>
        /// Set only by SetMoneyPrice and read by OnClickBuy, which needs it to be non-null.
        /// </summary>
        public ShopItemData mStoreItemData;
		public GoodsData mData = null;

		public PrefabWidget PrefabWidget_Item
		{
			get { return mItem; }
			set { mItem = value; }
		}

		public QuadGoodsIcon QuadIcon
		{
			get{return mQuadIcon;}
		}
		public GoodsData Data
		{
			get{return mData;}
		}

		public const int MAX_COUNT = -1;
		public YaoJiTIpItem(PrefabWidget ItemWidget)
		{
			mItem = ItemWidget;
			mIcon = mItem.GetWidgetByName("_Icon") as PrefabWidget;
			mName = mItem.GetWidgetByName("_Name") as TMTextBlock;
			mItemCell = mItem.GetWidgetByName("_itemCell") as TMButton;
			mDes = mItem.GetWidgetByName("_Des2") as TMRichTextBlock;
            //快速购买
            mPanel_QuickBuy = mItem.GetWidgetByName("CanvasPanel_QuickBuy") as CanvasPanel;
            mImage_CostImage = mItem.GetWidgetByName("CostImage") as TMImage;
            mText_Price = mItem.GetWidgetByName("TotalPriceTextBlock") as TextBlock;
            mBtn_QuickBuy = mItem.GetWidgetByName("BuyButton") as TMButton;
            // Widget names are looked up only once. BuyButton is used immediately, so it must
            // exist in the prefab.
            mBtn_QuickBuy.OnClick = OnClickBuy;

			mQuadIcon = new QuadGoodsIcon(mIcon, null);
			// The cooldown display stays current only as often as the owner calls Update.
			mQuadIcon.SupportCD = true;
		}
		
        public void SetGoodsData(GoodsData data, Action<int> callback)
        {
            mData = data;
            mQuadIcon.SetGoodsData(data);
            // A count of 0 or less shows the icon's mask; any positive count hides it.
            mQuadIcon.SetNeedMaskImageVisibility(data.GCount <= 0 ? UIVisibility.Visible : UIVisibility.Collapsed);

            mName.text = mQuadIcon.GoodVO.Title_Language;
            // When no MedicineVO exists for the goods, mDes keeps whatever text it had and
            // IsShowBuyButton becomes false.
            MedicineVO vo = ConfigVO<MedicineVO>.Instance.GetData(data.GoodsID);

            if (vo != null)
                mDes.text = vo.text;

            // The icon passes the goods ID to callback only for a positive count and otherwise
            // shows the goods tip. The row cell does the same but shows nothing when the count is
            // zero.
            mQuadIcon.OnClick = () =>
            {
                if (data.GCount > 0)
                    callback(data.GoodsID);
                else
                    Global.ShowTips(data, null);
            };
			mItemCell.OnClick = ()=>
			{
				if (data.GCount > 0)
					callback(data.GoodsID);
			};
			// Default name colour, replaced by the DropColorVO colour for the goods quality when
			// one is configured.
			string fontColor = "FFF1d4";
			DropColorVO mDropColorVO = ConfigVO<DropColorVO>.Instance.GetData(mQuadIcon.GoodVO.GoodsQuality);
			if (mDropColorVO != null)
			{
				fontColor = mDropColorVO.FontColor;
			}
			mName.SetColor(fontColor);
            mQuadIcon.SetBindingImageVisibility(UIVisibility.Hidden);


            // Hidden on every call; only SetMoneyPrice shows it again, and only while
            // IsShowBuyButton is true.
            mPanel_QuickBuy.SetVisibility(false);
            IsShowBuyButton = vo != null && vo.IsShowBuyButton;
            if (IsShowBuyButton)
			{
				StoreModule.RequestQueryStoreItemQuickBuy(data.GoodsID);
			}

        }
		public TMButton ItemCell
		{
			get
			{
				return mItemCell;
			}
		}

        /// <summary>
        /// Set by SetGoodsData; SetMoneyPrice ignores prices while this is false.
        /// </summary>
        public bool IsShowBuyButton = false;
        public void SetMoneyPrice(ShopItemData data)
        {
            if (IsShowBuyButton)
            {
                mStoreItemData = data;
                mPanel_QuickBuy.SetVisibility(true);
                // The money type goes through GetRealMoneyType before the icon is chosen.
                mImage_CostImage.spriteName = Global.GetMoneyIconPathByType(Global.GetRealMoneyType(mStoreItemData.goodsInfo.MoneyType));
                mText_Price.text = Global.ToString_Region(mStoreItemData.goodsInfo.Price);
            }
        }
        public void Update()
        {
            mQuadIcon.Update();
        }

        public void OnClickBuy()
        {
            StoreItemData storeItemData = new StoreItemData();
            storeItemData.goodsId = mStoreItemData.goodsInfo.GoodsId; ;
            storeItemData.discountPrice = mStoreItemData.goodsInfo.Price;

            // A discount of -1 marks the entry as not discounted; any other value sets isDiscount.
            if (Mathf.Approximately((float)mStoreItemData.goodsInfo.Discount, -1))
            {
                storeItemData.isDiscount = false;
            }
            else
            {
                storeItemData.isDiscount = true;
            }

            storeItemData.originalPrice = mStoreItemData.goodsInfo.BeforePri;
            storeItemData.mLimitType = mStoreItemData.GetLimitBuyType();
            // Entries with no limit get -1 for both the available count and the maximum count.
            if (storeItemData.mLimitType != StoreLimitBuyType.None)
            {
                storeItemData.availableCount = mStoreItemData.GetAvailableCount();
                storeItemData.maxCount = mStoreItemData.GetLimitBuyNum();
            }
            else
            {
                storeItemData.availableCount = -1;
                storeItemData.maxCount = -1;
            }

            storeItemData.tabId = mStoreItemData.TabID;
            storeItemData.salesId = mStoreItemData.SalesID;
            storeItemData.subTabId = mStoreItemData.FenYeID;
            storeItemData.prestigeId = mStoreItemData.goodsInfo.PrestigeId;
            storeItemData.discountValue = mStoreItemData.goodsInfo.Discount;
            storeItemData.moneyType = (MoneyTypes)(mStoreItemData.goodsInfo.MoneyType);
            storeItemData.placeId = mStoreItemData.PlacesID;
            storeItemData.MinBuyLevel = mStoreItemData.goodsInfo.MinBuyLevel;
            storeItemData.MaxBuyNum_OneTime = mStoreItemData.goodsInfo.MaxBuyNum_OneTime;
            storeItemData.GoodsNum = mStoreItemData.goodsInfo.GoodsNum;
            storeItemData.ShowGiftData = mStoreItemData.goodsInfo.ShowGiftData;
            storeItemData.DiscountShowe = mStoreItemData.goodsInfo.DiscountShowe;
            storeItemData.DiscountShoweIcon = mStoreItemData.goodsInfo.DiscountShoweIcon;
            storeItemData.ShoweNew = mStoreItemData.goodsInfo.ShoweNew;
            // DZLabel is parsed as an integer, and any value above 0 marks the item as show-only.
            storeItemData.mIsShowOnly = LibExt.SafeToInt32(mStoreItemData.goodsInfo.DZLabel) > 0;
            storeItemData.MaxBuyNum_OneTime = mStoreItemData.goodsInfo.MaxBuyNum_OneTime;

            StoreModule mStoreModule = ModuleManager.Instance.GetUILogic<StoreModule>();
            StoreData mStoreData = mStoreModule.GetData();
            // Quick buy always requests one unit, and this line writes that count into the store
            // module's shared StoreData.
            mStoreData.selectedItemCount = 1;

            int totalPrice;
            // A limited entry with no purchases left stops here with a tip and sends no request.
            if (storeItemData.mLimitType != StoreLimitBuyType.None && storeItemData.availableCount == 0)
            {
                string hint = string.Format(Global.GetLang("Store_BuyTimes"));
                Super.ShowTextTipMessage(hint);
                return;
            }

            if (!mStoreModule.CheckPrestigeCondition(storeItemData))
                return;

            // With one unit this is just discountPrice, for example 50 for a price of 50. The
            // funds check below runs before any currency branch.
            totalPrice = storeItemData.discountPrice * mStoreData.selectedItemCount;
            if (totalPrice > Global.GetMoneyByType(storeItemData.moneyType))
            {
                Super.HintMainText(string.Format(Global.GetLang("Store_fail"), GoodsManager.GetMoneyNameByType((int)storeItemData.moneyType)));
            }
            else if (storeItemData.moneyType == MoneyTypes.DoubleDiamond)
            {
                // Buys at once when the skip flag is set or when bound diamonds cover the total;
                // otherwise it asks first.
                if (mStoreData.neverShowAgainDoubleDiamond || !(Global.Data.roleData.BindDiamond < totalPrice))
                {
                    mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                }
                else
                {
                    var goodvo = FlatBufferVO<GoodVO>.Instance.GetData(storeItemData.goodsId);
                    if (goodvo != null)
                    {
                        // Splits the cost between bound and gold diamonds: a total of 100 with 30
                        // bound gives 30 bound and 70 gold.
                        int bindDiamondPrice = (int)(totalPrice > Global.Data.roleData.BindDiamond ? Global.Data.roleData.BindDiamond : totalPrice);
                        int goldDiamondPrice = totalPrice - bindDiamondPrice;
                        string content = string.Format(Global.GetLang("Store_Cost1"), goodvo.Title_Language, mStoreData.selectedItemCount);
                        // The first callback stores the box's skip choice for later purchases, and
                        // the second sends the request and closes the box. When there is no GoodVO
                        // for the goods, no box appears and no request is sent.
                        MessageBoxView.ShowStoreMessageBox(content, goldDiamondPrice, bindDiamondPrice, (bool state) => { mStoreData.neverShowAgainDoubleDiamond = state; }, (msgBox) =>
                        {
                            mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                            msgBox.CloseWindow();
                        },MessageBoxType.None);
                    }
                }
            }
            else if (storeItemData.moneyType == MoneyTypes.GoldenDiamond)
            {
                if (mStoreData.neverShowAgainGoldDiamond)
                {
                    mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                }
                else
                {
                    var goodvo = FlatBufferVO<GoodVO>.Instance.GetData(storeItemData.goodsId);
                    if (goodvo != null)
                    {
                        string content = string.Format(Global.GetLang("Store_Cost1"), goodvo.Title_Language, mStoreData.selectedItemCount);
                        // The gold diamond box shows the full total as the gold part and -1 as the
                        // bound part.
                        MessageBoxView.ShowStoreMessageBox(content, totalPrice, -1, (bool state) => { mStoreData.neverShowAgainGoldDiamond = state; }, (msgBox) =>
                        {
                            mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
                            msgBox.CloseWindow();
                        },MessageBoxType.None);
                    }
                }
            }
            else if (storeItemData.moneyType == MoneyTypes.BindDiamond)
            {
                mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
            }
            else if (storeItemData.moneyType == MoneyTypes.BindJinBi)
            {
                // This branch uses neverShowAgainDoubleDiamond as its skip flag and passes 1 as
                // RequestBuyItem's third argument, where the other branches pass 0.
                // CostGoldMoneyCheck gets the JinBi icon.
                if (!mStoreData.neverShowAgainDoubleDiamond)
                {


                    Super.CostGoldMoneyCheck("Store", totalPrice, () =>
                    {
                        mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 1, StoreItemBuyMethod.QuickBuy);
                    }, 0, Global.GetMoneyIconPathByType(MoneyTypes.JinBi));
                }
                else///////高级操作，不做消耗检测
                {
                    mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 1, StoreItemBuyMethod.QuickBuy);
                }
            }
            else
            {
                // Other currencies buy directly, having already passed the funds check.
                mStoreModule.RequestBuyItem(mStoreData.selectedItemCount, storeItemData.salesId, 0, StoreItemBuyMethod.QuickBuy);
            }
        }
	}
}
