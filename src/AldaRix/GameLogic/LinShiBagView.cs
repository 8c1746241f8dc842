/*
 * Displays the goods and two currency amounts that LinShiBagModule currently holds, in list rows
 * of four icons each. OnOpen binds the named widgets, hooks row generation and the buttons,
 * registers for LinShiBagRefresh and fills the panel; each refresh event repeats those same two
 * fill steps. RefreshPanel tells the list how many rows to create. OnGenerateEntry fills each
 * row's four icon slots from mDataList using 1-based positions. RefrehMoney picks the gold and
 * bound-gold counts from the module's resource list. The Open and Close buttons only toggle the
 * popup panel and the close button together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameFramework;
using ZalbeRia;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class LinShiBagView : UIView
    {
        /// <summary>
        /// Icons per list row; each row prefab must contain widgets Icon1 through Icon4 for this
        /// value.
        /// </summary>
        public const int PERCOUNTINRAW = 4;
        public TMButton mTMButton_Close;
        public CanvasPanel mCanvasPanel_TanChuang;
        public TMTextBlock mTMText_Name;
        public ListView mBagListView;
        public CanvasPanel mCanvasPanel_Money1;
        public TMImage mTMImage_Coin;
        public TextBlock mText_Coin;
        public CanvasPanel mCanvasPanel_Money2;
        public TMImage mTMImage_Coin2;
        public TextBlock mTextBlock_Coin2;
        public TMButton mTMButton_Tips;
        public CanvasPanel mCanvasPanel_LinShiBag;
        public TMImage mTMImage_HongDian;
        public TMButton mTMButton_Open;
        public List<GoodsData> mDataList;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI("/Game/UI/FuBen/LinShiBag/LinShiBag", true);
            this.AddToViewport();
            mTMButton_Close = mMainWindow.GetWidgetByName("_TMButton_Close") as TMButton;
            mCanvasPanel_TanChuang = mMainWindow.GetWidgetByName("_CanvasPanel_TanChuang") as CanvasPanel;
            mTMText_Name = mMainWindow.GetWidgetByName("_TMText_Name") as TMTextBlock;
            mBagListView = mMainWindow.GetWidgetByName("_BagListView") as ListView;
            mBagListView.OnGenerateEntry = OnGenerateEntry;
            mCanvasPanel_Money1 = mMainWindow.GetWidgetByName("_CanvasPanel_Money1") as CanvasPanel;
            mTMImage_Coin = mMainWindow.GetWidgetByName("_TMImage_Coin") as TMImage;
            mText_Coin = mMainWindow.GetWidgetByName("_Text_Coin") as TextBlock;
            mCanvasPanel_Money2 = mMainWindow.GetWidgetByName("_CanvasPanel_Money2") as CanvasPanel;
            mTMImage_Coin2 = mMainWindow.GetWidgetByName("_TMImage_Coin2") as TMImage;
            mTextBlock_Coin2 = mMainWindow.GetWidgetByName("_TextBlock_Coin2") as TextBlock;
            mTMButton_Tips = mMainWindow.GetWidgetByName("_TMButton_Tips") as TMButton;
            mCanvasPanel_LinShiBag = mMainWindow.GetWidgetByName("_CanvasPanel_LinShiBag") as CanvasPanel;
            mTMImage_HongDian = mMainWindow.GetWidgetByName("_TMImage_HongDian") as TMImage;
            mTMButton_Open = mMainWindow.GetWidgetByName("_TMButton_Open") as TMButton;

            // The popup and its close button start hidden until Open is pressed.
            mTMButton_Close.SetVisibility(false, false);
            mCanvasPanel_TanChuang.SetVisibility(false, false);

            mTMButton_Close.OnClick = () =>
            {
                mTMButton_Close.SetVisibility(false, false);
                mCanvasPanel_TanChuang.SetVisibility(false, false);
            };
            mTMButton_Open.OnClick = () =>
            {
                mTMButton_Close.SetVisibility(true, false);
                mCanvasPanel_TanChuang.SetVisibility(true, false);
            };

            mTMButton_Tips.OnClick = () =>
            {
                Super.HintMainText("Numen_Bag_Tips");
            };

            this.RegisterUIEvent(EventType.LinShiBagRefresh, RefreshPanelInfo);      

            RefreshPanel();
            RefrehMoney();
        }

        public void RefreshPanelInfo(EventObject obj)
        {
            RefreshPanel();
            RefrehMoney();
        }

        public void RefreshPanel()
        {
            // The panel reads the module's list directly rather than receiving data through the
            // event.
            mDataList = LinShiBagModule.CurrentShowGoods;
            if (mDataList == null)
            {
                return;
            }
            // Ceiling division: 9 goods give 9 / 4 = 2 full rows plus 1 for the remainder of 1, so
            // 3 rows, the last holding one item.
            int count = mDataList.Count / PERCOUNTINRAW + (mDataList.Count % PERCOUNTINRAW > 0 ? 1 : 0);
            mBagListView.AddItemData(count);
        }
        public void OnGenerateEntry(int index, PrefabWidget widget)
        {
            // Slots are numbered from 1 to match the widget names Icon1 to Icon4.
            for (int i = 1; i <= PERCOUNTINRAW; i++)
            {
                var itemIcon = widget.GetWidgetByName(string.Format("Icon{0}", i)) as PrefabWidget;
                itemIcon.Visibility = UIVisibility.Visible;

                // The formula treats the row index as starting at 1: row 1 maps to positions 1–4,
                // and row 2, slot 3 gives 3 + 4 = 7, which reads mDataList[6].
                int tempIndex = i + (index - 1) * PERCOUNTINRAW;
                QuadGoodsIcon quadGoodsIcon = new QuadGoodsIcon(itemIcon, null);
                quadGoodsIcon.Index = tempIndex;
                // Slots past the end of the list stay visible but get no goods data; with 9 goods,
                // row 3's positions 10–12 are empty icons.
                if (tempIndex <= mDataList.Count)
                {
                    quadGoodsIcon.GoodsDataObject = mDataList[quadGoodsIcon.Index - 1];
                    quadGoodsIcon.AddGoodsTipEvent(false, UIViewID.None, false);
                }
            }
        }

        public void RefrehMoney() 
        {
            long Coin = 0;//银两
            long BindCoin = 0;//绑定银两

            // Each matching entry overwrites the previous one, so if a money type appears twice
            // the last count wins, and a missing type shows 0.
            List<ResData> Res_list = LinShiBagModule.CurrentResList;
            for (int i = 0; i < Res_list.Count; i++)
            {
                if (Res_list[i].moneyType == (int)MoneyTypes.JinBi)
                {
                    Coin = Res_list[i].count;
                }

                if (Res_list[i].moneyType == (int)MoneyTypes.BindJinBi)
                {
                    BindCoin = Res_list[i].count;
                }
            }
            // The first text shows the bound amount and the second the unbound amount.
            mText_Coin.text = Global.ToString_Region(BindCoin);
            mTextBlock_Coin2.text = Global.ToString_Region(Coin);
        }
    }
}
