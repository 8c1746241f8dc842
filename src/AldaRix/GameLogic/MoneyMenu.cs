/*
 * Drives a five-slot currency bar. The constructor binds a prefab's widgets into lists indexed by
 * slot 0 to 4, and CurrentPosType records which money type each slot shows. Init or InitDefind
 * fill that array, set icons and texts, and hook the red dot for QianNeng. UpdateMoney
 * (UpdateMoneyValue) later refreshes the text of any slot whose type matches a changed type.
 * Button clicks go through OnClickOther, which reads the slot's current type to choose a store, an
 * activity, a source-of-goods view or a tip.
 */
using PELLAREX;
using System.Collections.Generic;
using ZalbeRia;
using Server.Data;
using System;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Keeps no balances of its own; every text is rebuilt from Global at the moment Init,
	/// InitDefind or UpdateMoneyValue runs.
	/// </summary>
	public class MoneyMenu
	{
		private PELLAREX.HorizontalBox HorizontalBox_Money;
		private CanvasPanel Canvas_Other;
		private TMImage TMImage_DiamondHongDian;
		private TextBlock Text_Diamond;
		private TMButton TMButton_Diamond;

		private TMImage TMImage_BindDiamondHongDian;
		private TextBlock Text_BindDiamond;
		private TMButton TMButton_BindDiamond;

		private TMImage TMImage_GoldHongDian;
		private TextBlock Text_Gold;
		private TMButton TMButton_Gold;

		private TMImage TMImage_BindGoldHongDian;
		private TextBlock Text_BindGold;
		private TMButton TMButton_BindGold;


		private TMImage TMImage_OtherIcon;
		private TMImage TMImage_OtherHongDian;
		private TextBlock Text_Other;
		private TMButton TMButton_Other;

		/// <summary>
		/// The lists below are indexed by slot in the order of the Add calls in the constructor.
		/// OnClickOther, Init, InitDefind and UpdateMoneyValue use one index across CanvasList,
		/// TMImageIconList and TextValueList, so reordering any Add shifts which widgets a slot
		/// drives.
		/// </summary>
		public List<CanvasPanel> CanvasList = new List<CanvasPanel>();
		public List<TMImage> TMImageIconList = new List<TMImage>();
		public List<TextBlock> TextValueList = new List<TextBlock>();
        /// <summary>
        /// Effect widgets per slot; ShowGetEffect plays entries of both lists at the same index, so
        /// both need as many entries as there are slots.
        /// </summary>
        public List<PrefabWidget> CoinGetEffectList = new List<PrefabWidget>();
        public List<PrefabWidget> HuoDeHuoBiList = new List<PrefabWidget>();

        /// <summary>
        /// Money type shown in each slot, as the int value of MoneyTypes. Zero or below marks an
        /// empty slot, and UpdateMoneyValue returns early for such types, so an empty slot is never
        /// refreshed.
        /// </summary>
        private int[] CurrentPosType = new int[5];
		
		/// <summary>
		/// Set to UpdateMoneyValue by the constructor, so callers can hold it as a callback that
		/// takes a money type.
		/// </summary>
		public Action<int> UpdateMoney;
		public MoneyMenu(PrefabWidget widget)
		{
			if (widget == null)
				widget = PrefabWidget.LoadUI("/Game/UI/SystemUI/MoneyMenu", true, false);
			HorizontalBox_Money = widget.GetWidgetByName("HorizontalBox_Money") as HorizontalBox;
			Canvas_Other = widget.GetWidgetByName("Canvas_Other") as CanvasPanel;

			CanvasList.Add(widget.GetWidgetByName("Canvas_BaoShi") as CanvasPanel);
			CanvasList.Add(widget.GetWidgetByName("Canvas_BindBaoShi") as CanvasPanel);
			CanvasList.Add(widget.GetWidgetByName("Canvas_Gold") as CanvasPanel);
			CanvasList.Add(widget.GetWidgetByName("Canvas_BindGold") as CanvasPanel);
			// Canvas_Other is also slot 4 of CanvasList, so Init shows or hides the same panel
			// through either reference.
			CanvasList.Add(Canvas_Other);
			TMImage_OtherIcon = widget.GetWidgetByName("TMImage_OtherIcon") as TMImage;

			TMImageIconList.Add(widget.GetWidgetByName("BlueDiamondImage") as TMImage);
			TMImageIconList.Add(widget.GetWidgetByName("PinkDiamondImage") as TMImage);
			TMImageIconList.Add(widget.GetWidgetByName("GoldCoinImage") as TMImage);
			TMImageIconList.Add(widget.GetWidgetByName("TMImage_BindGoldIcon") as TMImage);
			TMImageIconList.Add(TMImage_OtherIcon);

            CoinGetEffectList.Add(widget.GetWidgetByName("GoldCoin_Get")as PrefabWidget);
            CoinGetEffectList.Add(widget.GetWidgetByName("GoldCoin_Get_1")as PrefabWidget);
            CoinGetEffectList.Add(widget.GetWidgetByName("GoldCoin_Get_2")as PrefabWidget);
            CoinGetEffectList.Add(widget.GetWidgetByName("GoldCoin_Get_3")as PrefabWidget);
            CoinGetEffectList.Add(widget.GetWidgetByName("GoldCoin_Get_4")as PrefabWidget);

            HuoDeHuoBiList.Add(widget.GetWidgetByName("A_HuoDeHuoBi_1") as PrefabWidget);
            HuoDeHuoBiList.Add(widget.GetWidgetByName("A_HuoDeHuoBi_2") as PrefabWidget);
            HuoDeHuoBiList.Add(widget.GetWidgetByName("A_HuoDeHuoBi_3") as PrefabWidget);
            HuoDeHuoBiList.Add(widget.GetWidgetByName("A_HuoDeHuoBi_4") as PrefabWidget);
            HuoDeHuoBiList.Add(widget.GetWidgetByName("A_HuoDeHuoBi_5") as PrefabWidget);


            // RedPoint0 to RedPoint4 are the per-slot dots; only the slot-4 one is ever shown or
            // hidden, through RegisterOtherRedPoint.
            TMImage_DiamondHongDian = widget.GetWidgetByName("RedPoint0") as TMImage;
			Text_Diamond = widget.GetWidgetByName("Text_BaoShi") as TextBlock;
			TMButton_Diamond = widget.GetWidgetByName("TMButton_BaoShi") as TMButton;

			TMImage_BindDiamondHongDian = widget.GetWidgetByName("RedPoint1") as TMImage;
			Text_BindDiamond = widget.GetWidgetByName("Text_BindBaoShi") as TextBlock;
			TMButton_BindDiamond = widget.GetWidgetByName("TMButton_BindBaoShi") as TMButton;

			TMImage_GoldHongDian = widget.GetWidgetByName("RedPoint2") as TMImage;
			Text_Gold = widget.GetWidgetByName("Text_Gold") as TextBlock;
			TMButton_Gold = widget.GetWidgetByName("TMButton_Gold") as TMButton;

			TMImage_BindGoldHongDian = widget.GetWidgetByName("RedPoint3") as TMImage;
			Text_BindGold = widget.GetWidgetByName("Text_BindGold") as TextBlock;
			TMButton_BindGold = widget.GetWidgetByName("TMButton_BindGold") as TMButton;

		
			TMImage_OtherHongDian = widget.GetWidgetByName("RedPoint4") as TMImage;
			Text_Other = widget.GetWidgetByName("Text_Other") as TextBlock;
			TMButton_Other = widget.GetWidgetByName("TMButton_Other") as TMButton;

			TextValueList.Add(Text_Diamond);
			TextValueList.Add(Text_BindDiamond);
			TextValueList.Add(Text_Gold);
			TextValueList.Add(Text_BindGold);
			TextValueList.Add(Text_Other);

			// Each button passes its fixed slot index, not a money type; OnClickOther looks the
			// type up in CurrentPosType at click time, so the action follows whatever Init or
			// InitDefind last placed in that slot. These buttons must exist in the prefab, since
			// OnClick is set without a null check.
			TMButton_Diamond.OnClick = () => { OnClickOther(0); };
			TMButton_BindDiamond.OnClick = () => { OnClickOther(1); };
			TMButton_Gold.OnClick = () => { OnClickOther(2); };
			TMButton_BindGold.OnClick = () => { OnClickOther(3); };
			TMButton_Other.OnClick = () => { OnClickOther(4); };

			UpdateMoney = UpdateMoneyValue;
		}

        /// <summary>
        /// Only QianNeng has a hookup: the QianNengExchangeTip event shows or hides the slot-4 dot
        /// from e.IsActive. Any other type does nothing. The dot bound is the slot-4 one even when
        /// InitDefind passes a QianNeng that sits in another slot.
        /// </summary>
        public void RegisterOtherRedPoint(int type)
        {
            switch (type)
            {
                case (int)MoneyTypes.QianNeng:
                    RedDotModule.Instance.RegRedDotEvent(RedDotId.QianNengExchangeTip, (id, e) => { TMImage_OtherHongDian.SetVisibility(e.IsActive); }, true);
                    break;
                default:
                    break;
            }
        }

        public void Clear()
        {
            RedDotModule.Instance.RegRedDotEvent(RedDotId.QianNengExchangeTip, (id, e) => { TMImage_OtherHongDian.SetVisibility(e.IsActive); }, true);
        }

        /// <summary>
        /// pos is a slot index from 0 to 4. Diamond opens the charge store through a module invoked
        /// by name; green_diamond opens an activity view; Power, LegionXunZhang and LuoLanMark open
        /// the source-of-goods view for their money goods id; RongYuDian does the same from its
        /// CoinVO. Every other type, an empty slot's included, falls to the default branch.
        /// </summary>
        public void OnClickOther(int pos)
		{
			int type = CurrentPosType[pos];
            switch (type)
            {
                case (int)MoneyTypes.Diamond:
                    HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.StoreModule_New", "OpenChargeStore");
                    break;
                case (int)MoneyTypes.green_diamond:
                    int id = 301;
                    // Only when the view opens are the dialog, store and store-menu layers closed;
                    // otherwise a hint is shown and those layers stay open.
                    if(!YunYingActivityHotfixGameInterface.OpenYunYingActivityView(id))
                    {
                        Super.HintMainText("GetStar_Text2");
                    }
                    else
                    {
                        UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                        UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
                        UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
                    }
                    break;
                case (int)MoneyTypes.Power:
                    {
                        int typeId = Global.GetMoneyGoodsIdByType(MoneyTypes.Power);
                        Global.ShowGoodsWayView(typeId);
                    }
                    break;
                case (int)MoneyTypes.RongYuDian:
                    {
                       
                        CoinVO _c = CoinVO.GetDataByMoneyType((MoneyTypes)type);
                        // Nothing happens when no CoinVO exists for the type or its GoodsId is not
                        // positive.
                        if (_c != null && _c.GoodsId > 0)
                        {
                            Global.ShowGoodsWayView(_c.GoodsId);
                        }
                        break;
                    }
                case (int)MoneyTypes.LegionXunZhang:
                    {
                        int typeId = Global.GetMoneyGoodsIdByType(MoneyTypes.LegionXunZhang);
                        Global.ShowGoodsWayView(typeId);
                    }
                    break;
                case (int)MoneyTypes.LuoLanMark:
                    {
                        int typeId = Global.GetMoneyGoodsIdByType(MoneyTypes.LuoLanMark);
                        Global.ShowGoodsWayView(typeId);
                    }
                    break;
                default:
                    // With a positive GoodsId, the GetWay window opens at the point (0.5, 1) of
                    // this slot's canvas when the goods lists at least one get-way; with none, a
                    // goods tip is shown for a GoodsData holding only the id. Without a usable
                    // CoinVO a localized hint is shown.
                    CoinVO c = CoinVO.GetDataByMoneyType((MoneyTypes)type);
                    if (c != null && c.GoodsId > 0)
                    {
                        GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(c.GoodsId);
                        if (data.GetGetWayArray() != null && data.GetGetWayArray().Length > 0)
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.GetWay, true, c.GoodsId, 0, 0, CanvasList[pos].WidgetLocalSlotAbsolute(new Vector2(0.5f, 1)), PositionType.Top);
                        }
                        else
                        {
                            GoodsData goodsData = new GoodsData();
                            goodsData.GoodsID = c.GoodsId;
                            Global.ShowTips(goodsData, null, GoodsOwnerTypes.None, UIViewID.None, null, false, false);
                        }
                    }
                    else
                    {
                        Super.HintMainText(Global.GetLang("STR_102053"));
                    }
                    break;
            }

        }

		/// <summary>
		/// Fills slots 0 to 3 with Diamond, BindDiamond, green_diamond and BindMoney and puts
		/// other, a money type, into slot 4; other at or below 0 hides slot 4. Diamond and
		/// BindDiamond are formatted with ToString_Region here, while UpdateMoneyValue later writes
		/// them with plain ToString.
		/// </summary>
		public void Init(int other)
		{

			Text_Diamond.text = Global.ToString_Region(Global.Data.roleData.Diamond);
			Text_BindDiamond.text = Global.ToString_Region(Global.Data.roleData.BindDiamond);
			Text_BindGold.text = TMTools.GetMoneyNumText(Global.Data.roleData.BindJinBi);
			Text_Gold.text = TMTools.GetMoneyNumText(Global.GetMoneyByType(MoneyTypes.green_diamond));

			CurrentPosType[0] = (int)MoneyTypes.Diamond;
			CurrentPosType[1] = (int)MoneyTypes.BindDiamond;
			// Slot 2 holds green_diamond, not gold, so its text was just filled from the
			// green_diamond balance. UpdateMoneyValue later rewrites it with that balance.
			CurrentPosType[2] = (int)MoneyTypes.green_diamond;
			CurrentPosType[3] = (int)MoneyTypes.BindMoney;


			// Only slots 0 to 3 get their icon here; the slot-4 icon is set below, and only when
			// its type changes.
			for (int i = 0; i < 4; i++)
			{
				TMImageIconList[i].SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)CurrentPosType[i]));
			}
			if (other > 0)
			{
				CanvasList[4].SetVisibility(true);
				// Calling Init(QianNeng) twice in a row skips the icon lookup the second time and
				// only rewrites the text and red dot.
				if (CurrentPosType[4] != other)
				{
					CurrentPosType[4] = other;
					string path = Global.GetMoneyIconPathByType((MoneyTypes)other);
					// A type with no icon path hides slot 4 and returns before the text and red
					// dot are set; CurrentPosType[4] was already set just above.
					if (string.IsNullOrEmpty(path))
					{
						Canvas_Other.SetVisibility(false);
						return;
					}
					Canvas_Other.SetVisibility(true);
					TMImage_OtherIcon.SetSprite(path, true);
				}
				// QianNeng uses GetMoneyNumText, the same as UpdateMoneyValue uses for it; every
				// other slot-4 type uses ToString_Region.
				if (other == (int)MoneyTypes.QianNeng)
					Text_Other.text = TMTools.GetMoneyNumText(Global.GetMoneyByType((MoneyTypes)other));
				else
					Text_Other.text = Global.ToString_Region(Global.GetMoneyByType((MoneyTypes)other));
               
                RegisterOtherRedPoint(other);
			}
			else
			{
				CanvasList[4].SetVisibility(false);
			}
			// A zero or negative other is stored too, and UpdateMoneyValue ignores such types, so
			// a hidden slot 4 is not refreshed.
			CurrentPosType[4] = other;
		}

		/// <summary>
		/// Updates every slot whose recorded type equals type, so a type shown in two slots changes
		/// both. BindMoney, green_diamond and QianNeng go through GetMoneyNumText; every other type
		/// prints the raw balance, so a balance of 12345 becomes "12345".
		/// </summary>
		public void UpdateMoneyValue(int type)
		{
			if (type <= 0)
				return;
			for (int i = 0; i < CurrentPosType.Length; i++)
			{
				 if (CurrentPosType[i] == type)
				{
					long balance = Global.GetMoneyByType((MoneyTypes)type);
					string content = "";
					if (type == (int)MoneyTypes.BindMoney || type == (int)MoneyTypes.green_diamond || type == (int)MoneyTypes.QianNeng)
					{
						content = TMTools.GetMoneyNumText(balance);
					}
					else
					{
						content = balance.ToString();
					}
					TextValueList[i].text = content;
				}
			}
		}

        /// <summary>
        /// 播放获得特效
        /// </summary>
        /// <param name="index"></param>
        public void ShowGetEffect(int index)
        {
            // Only an index below CoinGetEffectList.Count plays; larger indexes do nothing.
            if (index < CoinGetEffectList.Count)
            {
                CoinGetEffectList[index].SetVisibility(true, false);

                for (int i = 0; i < 3; i++)//连续播放三下 效果
                {
                    // The delays are 0, 0.1 and 0.2 seconds, so both animations restart three
                    // times within 0.2 seconds. The lambda captures index, and HuoDeHuoBiList is
                    // read at that same index.
                    UIHelper.DelayInvoke(0.1f*i, (a, b) =>
                    {
                        CoinGetEffectList[index].PlayUMGAnimationByName("HuoDeJinBi");
                        HuoDeHuoBiList[index].PlayUMGAnimationByName("HuoDeAnim");
                    });
                }
            }
        }
        /// <summary>
        /// Sets all five slots from types. Slot i shows types[i] when it is positive; slots past
        /// the end of the array, or holding zero or a negative value, are hidden and stored as 0.
        /// For example, {Diamond, 0} shows slot 0 and hides slots 1 to 4. Entries after index 4 are
        /// ignored, and null or empty input leaves the bar unchanged.
        /// </summary>
        public void InitDefind(int[] types)
        {
            if (types == null || types.Length == 0)
                return;
            for (int i = 0; i < 5; i++)
            {
                bool active = types.Length > i && types[i] > 0;
                CanvasList[i].SetVisibility(active);
                if (active)
                {
                    // The icon reloads only when the slot's type changes, but the text is
                    // rewritten every time, with the same formatting rule as UpdateMoneyValue.
                    if (CurrentPosType[i] != types[i])
                    {
                        TMImageIconList[i].SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)types[i]));
                    }
                    long balance = Global.GetMoneyByType((MoneyTypes)types[i]);
                    string content = "";
                    if (types[i] == (int)MoneyTypes.BindMoney || types[i] == (int)MoneyTypes.green_diamond || types[i] == (int)MoneyTypes.QianNeng)
                    {
                        content = TMTools.GetMoneyNumText(balance);
                    }
                    else
                    {
                        content = balance.ToString();
                    }
                    TextValueList[i].text = content;
                    CurrentPosType[i] = types[i];
                }
                else
                {
                    CurrentPosType[i] = 0;
                }
                // Registration runs for every entry inside the array, hidden ones included;
                // RegisterOtherRedPoint ignores any type but QianNeng.
                if (types.Length > i)
                    RegisterOtherRedPoint(types[i]);
            }
        }


        /// <summary>
        /// Opens the QianNeng get-way window at each slot that currently shows QianNeng; unlike the
        /// default branch of OnClickOther, it shows no tip or hint when there is no get-way or no
        /// CoinVO.
        /// </summary>
        public void ShowQianNengGoodsWay()
        {
            for (int i = 0; i < CurrentPosType.Length; i++)
            {
                if (CurrentPosType[i] == (int)MoneyTypes.QianNeng)
                {
                    CoinVO c = CoinVO.GetDataByMoneyType(MoneyTypes.QianNeng);
                    if (c != null && c.GoodsId > 0)
                    {
                        GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(c.GoodsId);
                        if (data.GetGetWayArray() != null && data.GetGetWayArray().Length > 0)
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.GetWay, true, c.GoodsId, 0, 0, CanvasList[i].WidgetLocalSlotAbsolute(new Vector2(0.5f, 1)), PositionType.Top);
                        }
                    }
                }
            }
        }
    }
}
