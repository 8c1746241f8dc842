/*
 * Binds one store cell prefab to either a store entry or an exchange entry, and keeps its child
 * widgets in step with that data. The constructor looks up the child widgets by name once and
 * hides the limit, level and pet overlays. It also builds a map from DropColorVO ID to the effect
 * widget named by that row's StoreEffect. One SetData overload fills name, icon, price, discount,
 * limit, sold-out, pet and label widgets from a StoreItemData, and the other fills a reduced set
 * from an ExcellentExchangeVO. Both overloads use the widgets cached by the constructor directly,
 * so the view must be built from a non-null prefab that contains them. Clicks are forwarded
 * through OnClickEvent together with the cell's index.
 */
using AldaRix.GameFramework;
using Server;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class StoreItemView
	{
		public const string NORMAL_COLOR_STRING = "687A83";

		/// <summary>
		/// Raised by the click-area button with mIndex and this view. The handler lambda reads this
		/// field at click time, so it can be assigned at any point after construction.
		/// </summary>
		public Action<int, StoreItemView> OnClickEvent;

		public PrefabWidget mPrefabWidget;

		public StoreItemData mStoreItemData;

		public TMButton mClickAreaButton;

		public TMImage mSelectImage;

		public QuadGoodsIcon mQuadGoodsIcon;

		public CanvasPanel mDiscountCanvasPanel;

		public TextBlock mDiscountTextBlock;

		public TextBlock mNameTextBlock;

		public RichTextBlock mTextBlock_132;

		public CanvasPanel mDiscountPriceCanvasPanel;

		public TMImage mDiscountCostImage;

		public TextBlock mDiscountPriceTextBlock;

		public CanvasPanel mOriginalPriceCanvasPanel;

		public TMImage mOriginalCostImage;

		public TextBlock mOriginalPriceTextBlock;

		public TMTextBlock mBuyLimitText;

		public CanvasPanel mBuyLimitPanel;

		public TextBlock mRequiredShengWangTextBlock;

		public CanvasPanel mZhouXianGou;

		public CanvasPanel mZhongShenXianGou;

		public CanvasPanel mRiXianGou;

		public CanvasPanel m_SellOutImage;

		public TMImage RedDot;

		public TextBlock mShowLevel;

		public CanvasPanel mShowLevelPanel;

		public CanvasPanel CanvasPanel_PetBiaoQian;

		public TMImage PetStateImg;

		public TMImage mDiscountImage;

		public TMImage mCenterIconImg;

		public CanvasPanel mNewPanel;

		public CanvasPanel mNewPanel2;

		public TMImage mItemBG;

		public CanvasPanel mSpecialLabelPanel;

		public TMImage mSpecialLabelImg;

		/// <summary>
		/// Keyed by DropColorVO ID and filled only in the constructor. SetData shows at most the
		/// entry whose key equals the goods quality. Dictionary.Add throws if the config list
		/// repeats an ID.
		/// </summary>
		public Dictionary<int, Widget> mPinZhiEffectDic = new Dictionary<int, Widget>();

		/// <summary>
		/// Set to false only by ShowPetShopState, for a pet already at max star. It is set back to
		/// true at the start of the pet category branch and by the non-pet branch of SetData.
		/// </summary>
		public bool BuyButtonEnabled = true;

		public int mIndex;

		public bool mIsSelected;

		public string mNameColorString = "ffffff";

		public int Index
		{
			get
			{
				return mIndex;
			}
			set
			{
				mIndex = value;
			}
		}

		/// <summary>
		/// Setting this also toggles the selection image, with the same effect as SetSelect.
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return mIsSelected;
			}
			set
			{
				mIsSelected = value;

				if (mIsSelected)
				{
					SetSelectImageVisibility(UIVisibility.SelfHitTestInvisible);
				}
				else
				{
					SetSelectImageVisibility(UIVisibility.Hidden);
				}
			}
		}

		public StoreItemView(PrefabWidget prefabWidget)
		{
			mPrefabWidget = prefabWidget;

			if (mPrefabWidget != null)
			{
				mClickAreaButton = mPrefabWidget.GetWidgetByName("ClickAreaButton") as TMButton;

				if (mClickAreaButton != null)
				{
					// The lambda reads OnClickEvent and mIndex when the click happens, so a
					// handler or index set later is the one used. With no handler, the click is
					// ignored.
					mClickAreaButton.OnClick = () =>
					{
						if (OnClickEvent != null)
						{
							OnClickEvent(mIndex, this);
						}
					};
				}

				mSelectImage = mPrefabWidget.GetWidgetByName("SelectImage") as TMImage;

				PrefabWidget iconPrefabWidget = mPrefabWidget.GetWidgetByName("Icon") as PrefabWidget;

				if (iconPrefabWidget != null)
				{
					// The icon wrapper is built once here with its tip event and several overlays
					// switched off. SetData repeats some of these calls after SetGoodsData.
					mQuadGoodsIcon = new QuadGoodsIcon(iconPrefabWidget);
					mQuadGoodsIcon.AddGoodsTipEvent(false, UIViewID.None, false);
					mQuadGoodsIcon.SetCDImageVisibility(false);
					mQuadGoodsIcon.SetBackgroundImageVisibility(false);
					mQuadGoodsIcon.SetGoodsQualityVis(false);
					mQuadGoodsIcon.SetJianDingVisibility(false);
				}

				mDiscountCanvasPanel = mPrefabWidget.GetWidgetByName("DiscountCanvasPanel") as CanvasPanel;

				mDiscountTextBlock = mPrefabWidget.GetWidgetByName("DiscountTextBlock") as TextBlock;

				mNameTextBlock = mPrefabWidget.GetWidgetByName("NameTextBlock") as TextBlock;

				mTextBlock_132 = mPrefabWidget.GetWidgetByName("mTextBlock_132") as RichTextBlock;

				mDiscountPriceCanvasPanel = mPrefabWidget.GetWidgetByName("DiscountPriceCanvasPanel") as CanvasPanel;

				mDiscountCostImage = mPrefabWidget.GetWidgetByName("DiscountCostImage") as TMImage;

				mDiscountPriceTextBlock = mPrefabWidget.GetWidgetByName("DiscountPriceTextBlock") as TextBlock;

				mOriginalPriceCanvasPanel = mPrefabWidget.GetWidgetByName("OriginalPriceCanvasPanel") as CanvasPanel;

				mOriginalCostImage = mPrefabWidget.GetWidgetByName("OriginalCostImage") as TMImage;

				mOriginalPriceTextBlock = mPrefabWidget.GetWidgetByName("OriginalPriceTextBlock") as TextBlock;

				mBuyLimitPanel = mPrefabWidget.GetWidgetByName("BuyLimitPanel") as CanvasPanel;

				mBuyLimitText = mPrefabWidget.GetWidgetByName("BuyLimitText") as TMTextBlock;

				mRequiredShengWangTextBlock = mPrefabWidget.GetWidgetByName("RequiredShengWangTextBlock") as TextBlock;

				mZhouXianGou = mPrefabWidget.GetWidgetByName("CanvasPanel_ZhouXianGou") as CanvasPanel;
				mZhongShenXianGou = mPrefabWidget.GetWidgetByName("CanvasPanel_ZhongShengGou") as CanvasPanel;
				m_SellOutImage = mPrefabWidget.GetWidgetByName("CanvasPanel_SellOut") as CanvasPanel;
				mRiXianGou = mPrefabWidget.GetWidgetByName("CanvasPanel_RiXianGou") as CanvasPanel;
				// These three panels are used without a null check, so the prefab must contain
				// them. All start hidden until SetData picks at most one by limit type.
				mZhouXianGou.SetVisibility(false);
				mZhongShenXianGou.SetVisibility(false);
				mRiXianGou.SetVisibility(false);
				if (m_SellOutImage != null)
					m_SellOutImage.Visibility = UIVisibility.Hidden;

				// The widget named TMImage_5 serves as the red dot. SetData shows it only for an
				// entry with a zero discount price that still has available count.
				RedDot = mPrefabWidget.GetWidgetByName("TMImage_5") as TMImage;
				RedDot.Visibility = UIVisibility.Hidden;

				mShowLevel = mPrefabWidget.GetWidgetByName("showLevel") as TextBlock;

				mShowLevelPanel = mPrefabWidget.GetWidgetByName("ShowLevelPanel") as CanvasPanel;

				mShowLevelPanel.SetVisibility(false);

				CanvasPanel_PetBiaoQian = mPrefabWidget.GetWidgetByName("CanvasPanel_PetBiaoQian") as CanvasPanel;

				CanvasPanel_PetBiaoQian.Visibility = UIVisibility.Hidden;

				// Receives the pet-state sprite chosen in ShowPetShopState.
				PetStateImg = mPrefabWidget.GetWidgetByName("TMImage_2") as TMImage;

				mDiscountImage = mPrefabWidget.GetWidgetByName("DiscountImage") as TMImage;

				mCenterIconImg = mPrefabWidget.GetWidgetByName("CenterIconImg") as TMImage;

				mNewPanel = mPrefabWidget.GetWidgetByName("Xin") as CanvasPanel;
				mNewPanel2 = mPrefabWidget.GetWidgetByName("Xin2") as CanvasPanel;

				mItemBG = mPrefabWidget.GetWidgetByName("ItemBG") as TMImage;

				// For each DropColorVO row with a non-empty StoreEffect, the widget of that name
				// under ShangChengPinZhi is hidden and stored under the row's ID. Rows with no
				// matching widget are skipped. For example, a row with ID 3 whose StoreEffect
				// names an existing widget becomes mPinZhiEffectDic[3].
				PrefabWidget pinzhiPrefabWidget = mPrefabWidget.GetWidgetByName("ShangChengPinZhi") as PrefabWidget;
				List<DropColorVO> tempList = ConfigVO<DropColorVO>.Instance.GetDataList();
				for (int i = 0; i < tempList.Count; i++)
				{
					if (!string.IsNullOrEmpty(tempList[i].StoreEffect))
					{
						Widget tempWidget = pinzhiPrefabWidget.GetWidgetByName(tempList[i].StoreEffect);
						if (tempWidget != null)
						{
							tempWidget.SetVisibility(false);
							mPinZhiEffectDic.Add(tempList[i].ID, tempWidget);
						}
					}
				}


				mSpecialLabelPanel = mPrefabWidget.GetWidgetByName("SpecialLabelPanel") as CanvasPanel;
				mSpecialLabelImg = mPrefabWidget.GetWidgetByName("SpecialLabelImg") as TMImage;
			}
		}

		/// <summary>
		/// Resolves the currency actually charged. DoubleDiamond becomes BindDiamond while the
		/// player holds more than zero of it, and GoldenDiamond otherwise. Every other type is
		/// returned unchanged. Example: DoubleDiamond with a BindDiamond balance of 0 yields
		/// GoldenDiamond.
		/// </summary>
		public static MoneyTypes GetMoneyType(StoreItemData storeItemData)
		{
			if (storeItemData.moneyType == MoneyTypes.DoubleDiamond)
			{
				if (Global.GetMoneyByType(MoneyTypes.BindDiamond) > 0L)
				{
					return MoneyTypes.BindDiamond;
				}
				return MoneyTypes.GoldenDiamond;
			}

			return storeItemData.moneyType;
		}

		/// <summary>
		/// Fills the cell from a store entry; a null entry leaves the view as it was. str is
		/// written to mTextBlock_132 only when the goods config is found. Each call resets every
		/// widget it touches, so repeated calls on one view overwrite the previous entry's state.
		/// </summary>
		public void SetData(StoreItemData storeItemData, bool inIsCanShowNewLabel,string str)
		{
			if (storeItemData == null)
			{
				return;
			}

			mStoreItemData = storeItemData;

			GoodsData goodsData = GoodsManager.Parse(storeItemData.goodsId);
			// The parsed goods are flagged isAward before being handed to the icon.
			goodsData.isAward = true;
			mQuadGoodsIcon.SetGoodsData(goodsData);
			mQuadGoodsIcon.SetBackgroundImageVisibility(false);
			mQuadGoodsIcon.SetStarPanelVisiblility(false);
			mQuadGoodsIcon.SetTextJieVisiblility(false);
			mQuadGoodsIcon.SetJianDingVisibility(false);

			GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(storeItemData.goodsId);

			if (goodVO != null)
			{
				SetNameText(goodVO.Title_Language);
				mTextBlock_132.text = str;
			}


			// For example, discount price 0 with available count 2 shows the dot, while price 0
			// with count 0, or any nonzero price, hides it.
			if (storeItemData.discountPrice == 0 && storeItemData.availableCount > 0)
			{
				RedDot.Visibility = UIVisibility.Visible;
			}
			else
			{
				RedDot.Visibility = UIVisibility.Hidden;
			}

			ShowNormalState();

			// isShowlv becomes true once the role level reaches MinBuyLevel; for example, level 30
			// against MinBuyLevel 30 is true. When it is false, the level panel shows, and both
			// price panels, the limit badges and the limit panel stay hidden.
			bool isShowlv = Global.Data.roleData.Level >= storeItemData.MinBuyLevel;
			mShowLevel.text = string.Format(Global.GetLang("Store_BuyLevel1"), Global.GetShowLevel(storeItemData.MinBuyLevel));

			// ShowleveState sets the price panels from the level check, and the discount branch
			// below then sets them again, so the branch's result is what remains.
			ShowleveState(isShowlv);

			// 检测是否为折扣物品

			if (storeItemData.isDiscount)
			{
				// The badge and the original price panel show only when the level requirement is
				// met. The same currency icon is used for both the discounted and the original
				// price.
				SetDiscountCanvasPanelVisibility(isShowlv ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden);

				double value = storeItemData.discountValue;

				// discountValue is passed to the Store_Discount format as a double, so the
				// language string decides how it is rendered.
				string discountStr = string.Format(Global.GetLang("Store_Discount"), value);

				SetDiscountText(discountStr);

				SetOriginalPriceCanvasPanelVisibility(isShowlv ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden);

				string costImagePathFilename = string.Empty;
				CoinVO coinVO = CoinVO.GetDataByMoneyType(GetMoneyType(storeItemData));
				if (coinVO != null)
				{
					costImagePathFilename = coinVO.Image;
				}

				SetDiscountCostImage(costImagePathFilename);

				// SetDiscountCostText picks its colour from mStoreItemData, which is why that
				// field is assigned near the top of this method.
				SetDiscountCostText(storeItemData.discountPrice);

				SetOriginalCostImage(costImagePathFilename);

				// The original price goes through ToString_Region, while the discounted price is
				// formatted with N0.
				SetOriginalCostText(Global.ToString_Region(storeItemData.originalPrice));
			}
			else
			{
				// Without a discount, the badge and the original price panel are hidden whatever
				// the level, and the shown price is still discountPrice.
				SetDiscountCanvasPanelVisibility(UIVisibility.Hidden);

				SetOriginalPriceCanvasPanelVisibility(UIVisibility.Hidden);

				string costImagePathFilename = string.Empty;
				CoinVO coinVO = CoinVO.GetDataByMoneyType(GetMoneyType(storeItemData));
				if (coinVO != null)
				{
					costImagePathFilename = coinVO.Image;
				}

				SetDiscountCostImage(costImagePathFilename);

				SetDiscountCostText(storeItemData.discountPrice);
			}

			// All three limit badges are hidden first, so at most the one matching mLimitType
			// reappears, and only when isShowlv is true. None, or any other type, leaves all three
			// hidden.
			mRiXianGou.SetVisibility(false);
			mZhouXianGou.SetVisibility(false);
			mZhongShenXianGou.SetVisibility(false);
			switch (storeItemData.mLimitType)
			{
				case StoreLimitBuyType.Day:
					mRiXianGou.SetVisibility(isShowlv);
					break;
				case StoreLimitBuyType.Week:
					mZhouXianGou.SetVisibility(isShowlv);
					break;
				case StoreLimitBuyType.Life:
					mZhongShenXianGou.SetVisibility(isShowlv);
					break;
			}

			//设置物品是否已售完
			if (storeItemData.mLimitType == StoreLimitBuyType.None)
			{
				ShowNormalState();
			}
			else
			{
				// A limited entry with availableCount 0 shows the sell-out panel. Entries with
				// limit type None never do, whatever their count.
				if (storeItemData.availableCount == 0)
				{
					ShowGrayState();
				}
				else
				{
					ShowNormalState();
				}
			}

			//设置物品次数限制
			string limitText = mStoreItemData.GetLimitText();
			// An empty limit text hides the panel. Otherwise the text is set even while the panel
			// stays hidden because the level requirement is unmet.
			if (string.IsNullOrEmpty(limitText))
			{
				mBuyLimitPanel.SetVisibility(false);
			}
			else
			{
				mBuyLimitText.text = limitText;
				if (isShowlv)
					mBuyLimitPanel.SetVisibility(true);
				else
					mBuyLimitPanel.SetVisibility(false);
			}

			// 宠物商品处理  针对 tabId = 1600 的宠物商品 做特殊处理
			if (storeItemData.tabId == 1600)
			{
				// This branch overrides the limit badges and limit panel set above, hiding them
				// regardless of level. It then redraws the icon with GoodsNum, and the count text
				// shows only when GoodsNum is above 0.
				mZhouXianGou.SetVisibility(false);
				mRiXianGou.SetVisibility(false);
				mZhongShenXianGou.SetVisibility(false);
				mBuyLimitPanel.SetVisibility(false);

				mQuadGoodsIcon.SetGoodsDataByID(storeItemData.goodsId, storeItemData.GoodsNum, true);
				mQuadGoodsIcon.SetBackgroundImageVisibility(false);
				mQuadGoodsIcon.SetGoodsCountTextVisibility(storeItemData.GoodsNum > 0 ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden);
				mQuadGoodsIcon.SetCDImageVisibility(false);

				ShowPetShopState(storeItemData.goodsId);
			}
			else
			{
				// Without this reset, the pet tag and a disabled BuyButtonEnabled from an earlier
				// SetData call on this view would remain.
				CanvasPanel_PetBiaoQian.SetVisibility(false);
				BuyButtonEnabled = true;
			}

			// The discount icon, center icon and special label each show only when their path is
			// non-empty, and that path is then applied as the sprite.
			if (string.IsNullOrEmpty(storeItemData.DiscountShoweIcon))
			{
				mDiscountImage.SetVisibility(false);
			}
			else
			{
				mDiscountImage.SetVisibility(true);
				mDiscountImage.SetSprite(storeItemData.DiscountShoweIcon);
			}

			if (string.IsNullOrEmpty(storeItemData.mCenterIconPath))
			{
				mCenterIconImg.SetVisibility(false);
			}
			else
			{
				mCenterIconImg.SetVisibility(true);
				mCenterIconImg.SetSprite(storeItemData.mCenterIconPath);
			}

			// For example, quality 4 with mIsShowEffect true shows mPinZhiEffectDic[4] if present
			// and hides every other entry. Without a goods config, all entries are hidden.
			foreach (KeyValuePair<int, Widget> Item in mPinZhiEffectDic)
			{
				if (goodVO != null && Item.Key == goodVO.GoodsQuality)
				{
					Item.Value.SetVisibility(storeItemData.mIsShowEffect);
				}
				else
				{
					Item.Value.SetVisibility(false);
				}
			}

			if (string.IsNullOrEmpty(storeItemData.mSpecialLabelPath))
			{
				mSpecialLabelPanel.SetVisibility(false);
			}
			else
			{
				mSpecialLabelPanel.SetVisibility(true);
				mSpecialLabelImg.SetSprite(storeItemData.mSpecialLabelPath);
			}

			// If the goods config or its DropColorVO row is missing, the background keeps whatever
			// sprite it had before.
			DropColorVO vo = goodVO != null ? ConfigVO<DropColorVO>.Instance.GetData(goodVO.GoodsQuality) : null;
			if (vo != null)
			{
				mItemBG.SetSpriteSync(vo.StoreImage);
			}

			// The new label follows the entry's own check and drives both Xin panels.
			SetNewLabelVis(mStoreItemData.IsCanShowNewLabel());
		}


		/// <summary>
		/// Fills the cell from an exchange entry, where the cost is a count of another item rather
		/// than money; mStoreItemData is not changed. mGoodsData supplies the held count of that
		/// item.
		/// </summary>
		public void SetData(ExcellentExchangeVO ExcellentExchange, GoodsData mGoodsData)
		{
			if (ExcellentExchange == null)
			{
				return;
			}

			GoodsData goodsData = GoodsManager.Parse(ExcellentExchange.ID);
			goodsData.isAward = true;
			mQuadGoodsIcon.SetGoodsData(goodsData);
			mQuadGoodsIcon.SetBackgroundImageVisibility(false);
			mQuadGoodsIcon.SetStarPanelVisiblility(false);
			mQuadGoodsIcon.SetTextJieVisiblility(false);
			mQuadGoodsIcon.SetJianDingVisibility(false);

			GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(ExcellentExchange.ID);

			if (goodVO != null)
			{
				SetNameText(goodVO.Title_Language);
			}

			ShowNormalState();

			// Here isShowlv is true while the role level is below BuyLv, and the level text and
			// panel show only then. ShowleveState(false) hides both price panels and shows the
			// level panel, and the next line replaces that level panel state.
			bool isShowlv = Global.Data.roleData.Level < ExcellentExchange.BuyLv;
			mShowLevel.text = isShowlv ? string.Format(Global.GetLang("ExcellentExchangeText1"), Global.GetShowLevel(ExcellentExchange.BuyLv)) : "";

			ShowleveState(false);

			mShowLevelPanel.SetVisibility(isShowlv);

			SetDiscountCanvasPanelVisibility(UIVisibility.Hidden);

			SetOriginalPriceCanvasPanelVisibility(UIVisibility.Hidden);

			string costImagePathFilename = string.Empty;
			GoodVO coinVO = FlatBufferVO<GoodVO>.Instance.GetData(ExcellentExchange.NeedsItem);
			if (coinVO != null)
			{
				// The needed item's IconCodeNew fills both placeholders, so code 1234 gives
				// /Game/UI/Icon/1234.1234.
				costImagePathFilename = string.Format("/Game/UI/Icon/{0}.{0}",coinVO.IconCodeNew.ToString());
			}

			SetDiscountCostImage(costImagePathFilename);

			if (mDiscountPriceTextBlock != null)
			{
				mDiscountPriceTextBlock.text = string.Format("{0:N0}", ExcellentExchange.NeedsItemNum);
			}
			// The price turns red when the held count is below NeedsItemNum, for example 3 held
			// against 5 needed; an equal or larger count is white.
			if (mGoodsData.GCount < ExcellentExchange.NeedsItemNum)
			{
				mDiscountPriceTextBlock.SetColor(Super.RED_COLOR);
			}
			else
			{
				mDiscountPriceTextBlock.SetColor(Super.PURE_WHITE_COLOR);
			}

			//设置物品次数限制
			mBuyLimitPanel.SetVisibility(false);

			mDiscountImage.SetVisibility(false);

			// Exchange entries never show a quality effect or the new label.
			foreach (KeyValuePair<int, Widget> Item in mPinZhiEffectDic)
			{
				Item.Value.SetVisibility(false);
			}

			DropColorVO vo = goodVO != null ? ConfigVO<DropColorVO>.Instance.GetData(goodVO.GoodsQuality) : null;
			if (vo != null)
			{
				mItemBG.SetSpriteSync(vo.StoreImage);
			}

			SetNewLabelVis(false);
		}

		/// <summary>
		/// Shows the pet tag for goods whose category is 513, choosing a sprite by pet state. A
		/// missing config or another category leaves the tag and BuyButtonEnabled unchanged. The
		/// checks run in order: not owned, then max star (which also clears BuyButtonEnabled), then
		/// a fight index other than 100, then on formation. An owned pet that matches none of these
		/// hides the tag.
		/// </summary>
		public void ShowPetShopState(int GoodsId)
		{
			GoodVO _data = FlatBufferVO<GoodVO>.Instance.GetData(GoodsId);
			if (_data == null)
				return;
			int type = _data.Categoriy;
			if (type == 513)
			{
				CanvasPanel_PetBiaoQian.SetVisibility(true);
				BuyButtonEnabled = true;
				// The pet id is parsed from the goods Params string.
				int pet_id = LibExt.SafeToInt32(_data.Params);
				if (PetInterface.IsHasPet(pet_id))
				{
					if (PetInterface.PetIsMaxStar(pet_id))
					{
						PetStateImg.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen2/Frames/ShangCheng_JiaoBiao_ManXing_png", true);
						BuyButtonEnabled = false;
					}
					else
					{
						if (PetInterface.GetFightPetIndex(pet_id) != 100)
						{
							//已出战
							PetStateImg.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen2/Frames/ShangCheng_JiaoBiao_ChuZhan_png", true);
						}
						else
						{
							if (PetInterface.PetOnFormation(pet_id))
							{
								PetStateImg.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen2/Frames/ShangCheng_JiaoBiao_ShouHu_png", true);
							}
							else
							{
								CanvasPanel_PetBiaoQian.SetVisibility(false);
							}
						}
					}
				}
				else
				{
					PetStateImg.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen2/Frames/ShangCheng_JiaoBiao_WeiJiHuo_png", true);
				}
			}

		}

		/// <summary>
		/// Passing true hides the level panel and shows both price panels; passing false does the
		/// reverse.
		/// </summary>
		public void ShowleveState(bool isShowLevel)
		{
			mShowLevelPanel.SetVisibility(!isShowLevel);

			SetDiscountCanvasPanelVisibility(isShowLevel ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden);

			SetOriginalPriceCanvasPanelVisibility(isShowLevel ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden);
		}



		public void SetVisibility(UIVisibility visibility)
		{
			if (mPrefabWidget != null)
			{
				mPrefabWidget.Visibility = visibility;
			}
		}

		/// <summary>
		/// Has the same effect as assigning IsSelected.
		/// </summary>
		public void SetSelect(bool isSelected)
		{
			mIsSelected = isSelected;

			if (mIsSelected)
			{
				SetSelectImageVisibility(UIVisibility.SelfHitTestInvisible);
			}
			else
			{
				SetSelectImageVisibility(UIVisibility.Hidden);
			}
		}

		public void SetSelectImageVisibility(UIVisibility visibility)
		{
			if (mSelectImage != null)
			{
				mSelectImage.Visibility = visibility;
			}
		}

		public void SetDiscountCanvasPanelVisibility(UIVisibility visibility)
		{
			if (mDiscountCanvasPanel != null)
			{
				mDiscountCanvasPanel.Visibility = visibility;
			}
		}

		public void SetDiscountText(string text)
		{
			if (mDiscountTextBlock != null)
			{
				mDiscountTextBlock.text = text;
			}
		}

		public void SetNameText(string text)
		{
			if (mNameTextBlock != null)
			{
				mNameTextBlock.text = text;
			}
		}

		public void SetDiscountCostImage(string pathFilename)
		{
			if (mDiscountCostImage != null)
			{
				mDiscountCostImage.SetSprite(pathFilename);
			}
		}

		/// <summary>
		/// Writes the value with N0 grouping, so 12500 appears as 12,500 in a culture that groups
		/// with commas. The colour ignores the argument: it is red when the balance of
		/// mStoreItemData.moneyType, as stored, is below discountPrice, and otherwise the
		/// StoreModule colour for that price. mStoreItemData must therefore be set first.
		/// </summary>
		public void SetDiscountCostText(int text)
		{
			if (mDiscountPriceTextBlock != null)
			{
				mDiscountPriceTextBlock.text = string.Format("{0:N0}", text);
			}

			if (Global.GetMoneyByType(mStoreItemData.moneyType) < mStoreItemData.discountPrice)
			{
				mDiscountPriceTextBlock.SetColor(Super.RED_COLOR);
			}
			else
			{
				mDiscountPriceTextBlock.SetColor(StoreModule.GetItemPriceColor(mStoreItemData.discountPrice));
			}
		}

		public void SetOriginalPriceCanvasPanelVisibility(UIVisibility visibility)
		{
			if (mOriginalPriceCanvasPanel != null)
			{
				mOriginalPriceCanvasPanel.Visibility = visibility;
			}
		}

		public void SetOriginalCostImage(string pathFilename)
		{
			if (mOriginalCostImage != null)
			{
				mOriginalCostImage.SetSprite(pathFilename);
			}
		}

		public void SetOriginalCostText(string text)
		{
			if (mOriginalPriceTextBlock != null)
			{
				mOriginalPriceTextBlock.text = text;
			}
		}

		/// <summary>
		/// The camp is derived from the prestige id with CalculateCampId. If either config row is
		/// missing, the requirement text is cleared instead of formatted.
		/// </summary>
		public void SetRequiredPrestige(int prestigeId)
		{
			int campID = PrestigeVO.CalculateCampId(prestigeId);
			PrestigeCampVO campVO = ConfigVO<PrestigeCampVO>.Instance.GetData(campID);
			PrestigeVO vo = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);

			if (campVO != null && vo != null)
			{
				string prestigeText = string.Format(Global.GetLang("Store_PrestigeBuy"), campVO.Name, vo.StageName);
				SetRequiredPrestigeText(prestigeText);
			}
			else
			{
				SetRequiredPrestigeText(string.Empty);
			}
		}

		public void SetRequiredPrestigeText(string text)
		{
			if (mRequiredShengWangTextBlock != null)
			{
				mRequiredShengWangTextBlock.text = text;
			}
		}

		/// <summary>
		/// The gray state consists only of showing the sell-out panel, and ShowNormalState hides it
		/// again.
		/// </summary>
		public void ShowGrayState()
		{
			if (m_SellOutImage != null)
				m_SellOutImage.Visibility = UIVisibility.SelfHitTestInvisible;
		}

		public void ShowNormalState()
		{
			if (m_SellOutImage != null)
				m_SellOutImage.Visibility = UIVisibility.Hidden;
		}

		/// <summary>
		/// Both Xin panels always share one visibility.
		/// </summary>
		public void SetNewLabelVis(bool inIsVis)
		{
			mNewPanel.SetVisibility(inIsVis);
			mNewPanel2.SetVisibility(inIsVis);
		}
	}
}
