/*
 * Builds one row of a ranking list from a ZhanMengDaTiPaiHangBangData entry. It fills the name,
 * score and representative texts and adds a reward goods icon chosen by rank. A second constructor
 * only binds the widgets of an existing layout without filling them.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class DaTiHangItem
    {
        public TMTextBlock mTMTextMeng = null;
        public TMTextBlock mTMTextScore = null;
        public TMTextBlock mTMTextName = null;                //代表人
        public TMImage mTMImage_Paihang = null;                 //排行榜
        public TMTextBlock mTMTextBlock_Num = null;            //数字
        public TMButton mebtn_select = null;
        public PrefabWidget mIcon = null;
        public PrefabWidget mDaTiHangItem = null;
        public PrefabWidget PrefabWidget_DaTiHangItem
        {
            get
            {
                return this.mDaTiHangItem;
            }
            set
            {
                this.mDaTiHangItem = value;
            }
        }

        /// <summary>
        /// Rank is 1-based. Ranks 1 to 3 get a rank image, while every other rank shows its number
        /// as text.
        /// </summary>
        public DaTiHangItem(ZhanMengDaTiPaiHangBangData item, int Rank)
        {
            mDaTiHangItem = PrefabWidget.LoadUI("/Game/UI/ZhanMeng/ZhanMengDaTi/DaTiHangItem");
            mTMTextMeng = mDaTiHangItem.GetWidgetByName("_TMTextMeng") as TMTextBlock;
            mTMTextScore = mDaTiHangItem.GetWidgetByName("_TMTextScore") as TMTextBlock;
            mTMTextName = mDaTiHangItem.GetWidgetByName("_TMTextName") as TMTextBlock;
            mTMImage_Paihang = mDaTiHangItem.GetWidgetByName("_TMImage_Paihang") as TMImage;
            mTMTextBlock_Num = mDaTiHangItem.GetWidgetByName("_TMTextBlock_Num") as TMTextBlock;
            mebtn_select = mDaTiHangItem.GetWidgetByName("_ebtn_select") as TMButton;
            mIcon = mDaTiHangItem.GetWidgetByName("_Icon") as PrefabWidget;
            if (Rank <= 3 && Rank >= 1)
            {
                mTMImage_Paihang.SetVisibility(true);
                mTMTextBlock_Num.SetVisibility(false);
                // The sprite path carries the rank number, so rank 2 loads the Friend_PaiHang2
                // frame.
                mTMImage_Paihang.spriteName = string.Format("/Game/UI/Atlas/0_20/Friend/Frames/Friend_PaiHang{0}_png", Rank);
                GoodsData ADD_mGoodsData = new GoodsData();
                // The RankItem config array supplies the reward goods. Ranks 1 to 3 read entries 0
                // to 2, so rank 3 uses entry 2.
                ADD_mGoodsData.GoodsID = UnifiedConfig.SpecialPara.GetIntArrData("RankItem")[Rank - 1];
                // The icon is built on the existing _Icon widget from a fresh GoodsData holding
                // only the goods ID.
                QuadGoodsIcon Icon = new QuadGoodsIcon(mIcon, ADD_mGoodsData);
                Icon.AddGoodsTipEvent(false);
            }
            else
            {
                mTMImage_Paihang.SetVisibility(false);
                mTMTextBlock_Num.SetVisibility(true);
                // Rank numbers pass through Global.ToString_Region, as does the score below.
                mTMTextBlock_Num.text = Global.ToString_Region(Rank);
                GoodsData ADD_mGoodsData = new GoodsData();
                // Every rank from 4 on, and any rank below 1, shares entry 3, so RankItem needs at
                // least four entries.
                ADD_mGoodsData.GoodsID = UnifiedConfig.SpecialPara.GetIntArrData("RankItem")[3];
                QuadGoodsIcon Icon = new QuadGoodsIcon(mIcon, ADD_mGoodsData);
                Icon.AddGoodsTipEvent(false);
            }
            mTMTextMeng.text = item.BHName;
            mTMTextScore.text = Global.ToString_Region(item.Score);
            mTMTextName.text = item.BestRoleName;
        }

        /// <summary>
        /// Binds to an existing layout without setting any text, image or icon.
        /// </summary>
        public DaTiHangItem(PrefabWidget ItemWidget)
        {
            mDaTiHangItem = ItemWidget;
            mTMTextMeng = mDaTiHangItem.GetWidgetByName("_TMTextMeng") as TMTextBlock;
            mTMTextScore = mDaTiHangItem.GetWidgetByName("_TMTextScore") as TMTextBlock;
            mTMTextName = mDaTiHangItem.GetWidgetByName("_TMTextName") as TMTextBlock;
            mTMImage_Paihang = mDaTiHangItem.GetWidgetByName("_TMImage_Paihang") as TMImage;
            mTMTextBlock_Num = mDaTiHangItem.GetWidgetByName("_TMTextBlock_Num") as TMTextBlock;
            mebtn_select = mDaTiHangItem.GetWidgetByName("_ebtn_select") as TMButton;
            mIcon = mDaTiHangItem.GetWidgetByName("_Icon") as PrefabWidget;
        }
    }
}
