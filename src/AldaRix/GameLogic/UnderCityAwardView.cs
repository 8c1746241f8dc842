/*
 * Builds a two-tab panel. It loads the layout, binds named widgets, and fills one grid with a row
 * per DXCScoreAwardVO entry. A second grid gets rows for the AuctionDXCConfigVO entries that pass
 * a show flag and an open-server-day window. Each row holds a grid of goods icons, each built from
 * its own GoodsData. The tab buttons only toggle widget visibility, so both grids are filled once
 * in OnOpen and never rebuilt, and the last step runs the rank tab handler so the panel opens on
 * that tab.
 */
using System;
using ZalbeRia;
using AldaRix.GameFramework;
using PELLAREX;
using System.Collections.Generic;
using Server;

using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 地下城排名和排卖界面
    /// </summary>
    public class UnderCityAwardView : UIView
    {
        private TextBlock Text_Title;
        private TMButton TMButton_Close;
        private TMGridCanvasPanel _TMGrid;

        private Widget RankAward; //排名界面
        private Widget PaiMaiAward;
        private TMButton TMButton_RankAward;           //选项卡按钮
        private TMButton TMButton_PaiMaiAward;
        private TextBlock Text_RankBtn;
        private TextBlock Text_PaiMaiBtn;
        private TextBlock Text_RankBtn2;
        private TextBlock Text_PaiMaiBtn2;

        /// <summary>
        /// Highlight widgets for the selected tab; the two tab handlers always leave exactly one of
        /// them visible.
        /// </summary>
        private Widget RankBtn_Selected;               //两个选择按钮
        private Widget PaiMaiBtn_Selected;

        private TMTextBlock TMText_PaiMaiDes; //拍买界面
        private TMGridCanvasPanel TMGrid_PaiMai;

        CanvasPanel mBtnGroup_off4_1;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            // Lookups go by widget name inside the loaded layout, so they must follow LoadUI;
            // field names do not always match layout names, e.g. Text_RankBtn reads Text_BtnRank
            // and TMButton_Close reads _Close.
            Text_Title = mMainWindow.GetWidgetByName("Text_Title") as TextBlock;
            TMButton_Close = mMainWindow.GetWidgetByName("_Close") as TMButton;
            _TMGrid = mMainWindow.GetWidgetByName("_TMGrid") as TMGridCanvasPanel;

            RankAward = mMainWindow.GetWidgetByName("RankAward");
            PaiMaiAward = mMainWindow.GetWidgetByName("PaiMaiAward");
            TMButton_RankAward = mMainWindow.GetWidgetByName("TMButton_RankAward") as TMButton;
            TMButton_PaiMaiAward = mMainWindow.GetWidgetByName("TMButton_PaiMaiAward") as TMButton;
            Text_RankBtn = mMainWindow.GetWidgetByName("Text_BtnRank") as TextBlock;
            Text_RankBtn2 = mMainWindow.GetWidgetByName("Text_BtnRank2") as TextBlock;
            Text_PaiMaiBtn = mMainWindow.GetWidgetByName("Text_BtnPaiMai") as TextBlock;
            Text_PaiMaiBtn2 = mMainWindow.GetWidgetByName("Text_BtnPaiMai2") as TextBlock;
            RankBtn_Selected = mMainWindow.GetWidgetByName("BtnGroup_on1");
            PaiMaiBtn_Selected = mMainWindow.GetWidgetByName("BtnGroup_on4_1");

            TMText_PaiMaiDes = mMainWindow.GetWidgetByName("TMText_PaiMaiDes") as TMTextBlock;
            TMGrid_PaiMai = mMainWindow.GetWidgetByName("TMGrid_PaiMai") as TMGridCanvasPanel;

            Text_Title.text = Global.GetLang("UnderCity_RankAward");
            Text_RankBtn.text = Global.GetLang("UnderCity_RankAwardBtn");
            Text_PaiMaiBtn.text = Global.GetLang("UnderCity_PaiMaiAwardBtn");
            Text_RankBtn2.text = Global.GetLang("UnderCity_RankAwardBtn");
            Text_PaiMaiBtn2.text = Global.GetLang("UnderCity_PaiMaiAwardBtn");

            // 关闭
            TMButton_Close.OnClick = () =>
            {
                CloseWindow();
            };

            // Each tab handler sets the same six widgets to mirrored states: its own highlight and
            // content panel shown and the other tab's hidden, and its own plain label hidden while
            // the other tab's plain label shows.
            TMButton_RankAward.OnClick = () =>
            {
                RankBtn_Selected.SetVisibility(true);
                PaiMaiBtn_Selected.SetVisibility(false);
                RankAward.SetVisibility(true);
                PaiMaiAward.SetVisibility(false);
                Text_RankBtn.SetVisibility(false);
                Text_PaiMaiBtn.SetVisibility(true);
            };

            TMButton_PaiMaiAward.OnClick = () =>
            {
                RankBtn_Selected.SetVisibility(false);
                PaiMaiBtn_Selected.SetVisibility(true);
                RankAward.SetVisibility(false);
                PaiMaiAward.SetVisibility(true);
                Text_RankBtn.SetVisibility(true);
                Text_PaiMaiBtn.SetVisibility(false);
            };

            // Clearing first means the grid holds only the rows built below.
            _TMGrid.ClearChildren();

            // ① 预览
            List<DXCScoreAwardVO> RankList = ConfigVO<DXCScoreAwardVO>.Instance.GetDataList();
            if (RankList != null)
            {
                PrefabWidget mRankItem = null;
                TMImage mTextName = null;
                TextBlock mTextScore = null;
                TMGridCanvasPanel mGridPanel = null;

                // One DXJiangLi_Item row per config entry in list order; each row is added to the
                // grid before its child widgets are looked up and filled.
                for (int i = 0; i < RankList.Count; i++)
                {
                    mRankItem = PrefabWidget.LoadUI("/Game/UI/DiXiaCheng/DXJiangLi_Item");
                    _TMGrid.AddChildToReposition(mRankItem);
                    mTextName = mRankItem.GetWidgetByName("_TMText_Name") as TMImage;
                    mTextScore = mRankItem.GetWidgetByName("_TMText_Score") as TextBlock;
                    mGridPanel = mRankItem.GetWidgetByName("_TMGridPanel") as TMGridCanvasPanel;

                    mTextName.SetSprite(RankList[i].Path, true);
                    mTextScore.text = string.Format(Global.GetLang("UnderCity_ScoreLevel"), Global.ToString_Region(RankList[i].ScoreNum));

                    mGridPanel.ClearChildren();

                    // Icons are built only when the item and count lists have equal length,
                    // pairing them by index; on a mismatch the row keeps its sprite and score text
                    // but gets an empty goods grid.
                    if (RankList[i].ItemPreview.Count == RankList[i].NumPreview.Count)
                    {
                        for (int j = 0; j < RankList[i].ItemPreview.Count; j++)
                        {
                            var Leader_Skill_Icon = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                            mGridPanel.AddChildToReposition(Leader_Skill_Icon);

                            var mData = new GoodsData();
                            mData.GoodsID = RankList[i].ItemPreview[j];
                            mData.GCount = RankList[i].NumPreview[j];
                            var mGoodsIcon = new QuadGoodsIcon(Leader_Skill_Icon, mData);
                            mGoodsIcon.AddGoodsTipEvent(false);
                        }
                    }
                }
            }

            // ②拍卖会预览

            int days = Global.GetOpenServerDays();

            // Init is called before this list is read; the rank config above is read without such
            // a call.
            ConfigVO<AuctionDXCConfigVO>.Instance.Init();

            List<AuctionDXCConfigVO> arr = ConfigVO<AuctionDXCConfigVO>.Instance.GetDataList();
            List<AuctionDXCConfigVO> toshow = new List<AuctionDXCConfigVO>();

            // An entry is kept only when PaiMaiShow is positive and the open-server day count lies
            // in [DateMin, DateMax], where a negative DateMax leaves the window open-ended.
            // Example: with days = 10 and DateMin = 7, DateMax = -1 keeps the entry and DateMax =
            // 9 drops it.
            for (int i = 0; i < arr.Count; i++)
            {
                if(!(arr[i].PaiMaiShow>0))
                {
                }
                else if(days>= arr[i].DateMin&&(days<=arr[i].DateMax||arr[i].DateMax<0))
                {
                    toshow.Add(arr[i]);
                }
            }

            TMGrid_PaiMai.ClearChildren();

            for (int i = 0; i < toshow.Count; i++)
            {
                var PaiMaiItems = PrefabWidget.LoadUI("/Game/UI/DiXiaCheng/DXJiangLi_Item1");
                TMGrid_PaiMai.AddChildToReposition(PaiMaiItems);
                var Text = PaiMaiItems.GetWidgetByName("CengShu_Txt")as RichTextBlock;
                Text.text = string.Format(Global.GetLang("DXC_PaiMaiShow"), toshow[i].MonsterName);

                TMGridCanvasPanel PaiMaiItemsGrid = PaiMaiItems.GetWidgetByName("_TMGridPanel") as TMGridCanvasPanel;
                PaiMaiItemsGrid.ClearChildren();


                // Every goods ID in GoodsList gets its own icon with a fixed count of 1, unlike
                // the rank rows, which take counts from NumPreview.
                for (int j = 0; j < toshow[i].GoodsList.Length; j++)
                {
                    
                    PrefabWidget DXItems = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                    PaiMaiItemsGrid.AddChildToReposition(DXItems);

                    Server.Data.GoodsData data = new Server.Data.GoodsData();
                    data.GoodsID = toshow[i].GoodsList[j];
                    data.GCount = 1;

                    QuadGoodsIcon mGoodsIcon = new QuadGoodsIcon(DXItems, data);

                    mGoodsIcon.AddGoodsTipEvent(false);
                }
            }

            // Runs the rank tab handler directly so the opening visibility matches a click on that
            // tab.
            TMButton_RankAward.OnClick.Invoke();
        }

        /// <summary>
        ///  设置界面 ui 的路径
        /// </summary>
        /// <returns></returns>
        public override string GetUIPath()
        {
            return "/Game/UI/DiXiaCheng/DXJiangLi";
        }
    }   // class
}
