/*
 * One reward-chest cell on the result screen. The constructor loads the chest prefab, wraps its
 * Icon child in a QuadGoodsIcon with tips, clears the text and hides the marker image. SetGoodsId
 * then shows a goods id, writes the score threshold into a localized string, and shows the image
 * when isTo is true.
 */
using AldaRix.GameData;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class TaiLaShiLianResultBoxItem
    {
        public PrefabWidget mMainWindow;

        public PrefabWidget MainWindow { get { return mMainWindow; } }

        public QuadGoodsIcon icon;
        public TMTextBlock m_TMText;
        public TMImage mTMImage;

        public TaiLaShiLianResultBoxItem()
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/TaiLa/TaiLaJiFenBaoXiang", false, false);
            PrefabWidget resultBoox = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
            icon = new QuadGoodsIcon(resultBoox);
            icon.AddGoodsTipEvent();
            m_TMText = mMainWindow.GetWidgetByName("_TMText") as TMTextBlock;
            m_TMText.text = string.Empty;
            mTMImage = mMainWindow.GetWidgetByName("TMImage") as TMImage;
            mTMImage.SetVisibility(false);
        }

        public void SetGoodsId(int goodsID, int sorce, bool isTo)
        {
            // A fresh GoodsData with only GoodsID set is enough for the icon; every other field
            // keeps its default.
            GoodsData goodsData = new GoodsData();
            goodsData.GoodsID = goodsID;
            icon.SetGoodsData(goodsData);
            if (m_TMText != null)
            {
                // The score is formatted by ToString_Region and inserted into the localized
                // STR_101715 text.
                m_TMText.text = string.Format(Global.GetLang("STR_101715"), Global.ToString_Region(sorce));
            }
            if (mTMImage != null)
            {
                mTMImage.SetVisibility(isTo);
            }
        }
    }
}
