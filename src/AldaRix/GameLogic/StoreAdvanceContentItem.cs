/*
 * Fills one goods cell of a store bundle from a GoodsData. The constructor keeps the given widget
 * and data, then calls InitVariable and RefreshUI in that order. InitVariable finds the icon, name
 * and count widgets by name. RefreshUI reads the goods and quality configs to set the name, its
 * color, the count text and the icon, and InitVariable must have run first because RefreshUI
 * writes into the widgets it binds.
 */
using PELLAREX;
using AldaRix.GameData;
using Server.Data;
using AldaRix.GameFramework;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 这是商店特惠与的组合项的类，可放到一个gridbox 以实现一个显示商店特惠礼包组合礼包
    /// </summary>
    public class StoreAdvanceContentItem
    {
        private PrefabWidget mMainWindow = null;

        /// <summary>
        /// 商品的数据
        /// </summary>
        private GoodsData mGoodsData;

        /// <summary>
        /// 商品的显示图标（不带数量）
        /// </summary>
        private QuadGoodsIcon mQuadGoodsIcon;

        /// <summary>
        /// 名称
        /// </summary>
        private TMTextBlock mGoodsNameText;

        /// <summary>
        /// 数量
        /// </summary>
        private TMTextBlock mGoodsNumText;

        public PrefabWidget MainWindow { get { return mMainWindow; } }

        public StoreAdvanceContentItem(GoodsData inGoodsData, PrefabWidget inTargetWidget)
        {
            // The widget is supplied by the caller, not loaded here; SetVisibility acts on this
            // same instance.
            mMainWindow = inTargetWidget;

            mGoodsData = inGoodsData;

            InitVariable();

            RefreshUI();
        }

        public void InitVariable()
        {
            //初始化组件
            mQuadGoodsIcon = new QuadGoodsIcon(mMainWindow.GetWidgetByName("GoodsIcon") as PrefabWidget);

            mGoodsNameText = mMainWindow.GetWidgetByName("GoodsNameText") as TMTextBlock;

            mGoodsNumText = mMainWindow.GetWidgetByName("GoodsNumText") as TMTextBlock;
        }

        public void RefreshUI()
        {
            GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(mGoodsData.GoodsID);
            // A missing goods config or quality config makes RefreshUI return before any widget is
            // written, leaving the prefab's defaults.
            if (goodsVO == null)
            {
                return;
            }

            var iqvo = ConfigVO<DropColorVO>.Instance.GetData(goodsVO.GoodsQuality);
            if(iqvo == null)
            {
                return;
            }
            //赋值名称及颜色
            mGoodsNameText.text = goodsVO.Title_Language;
            mGoodsNameText.SetColor(iqvo.FontColor);

            // The amount is shown through ToString_Region in the separate count text, while the
            // icon itself is given a count of 1.
            mGoodsNumText.text = Global.ToString_Region(mGoodsData.GCount);

            mQuadGoodsIcon.SetGoodsData(mGoodsData);
            mQuadGoodsIcon.SetGoodsCount(1);
            mQuadGoodsIcon.AddGoodsTipEvent();
        }

        /// <summary>
        /// Does nothing when no widget was supplied.
        /// </summary>
        public void SetVisibility(bool inIsVis)
        {
            if (mMainWindow != null)
            {
                mMainWindow.SetVisibility(inIsVis);
            }
        }
    }
}
