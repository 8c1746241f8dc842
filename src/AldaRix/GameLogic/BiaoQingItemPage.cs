/*
 * One page of the emoji picker: a prefab whose grid panel holds emoji item widgets. BiaoQing
 * creates each page, sizes it with SetHeight, and adds items with AddItems until 12 are placed.
 */
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class BiaoQingItemPage
    {
        public TMGridCanvasPanel mTMGridCanvasPanel;
        public PrefabWidget mBiaoQingItemPage;
        public PrefabWidget PrefabWidget_BiaoQingItemPage
        {
            get { return mBiaoQingItemPage; }
            set { mBiaoQingItemPage = value; }
        }

        public BiaoQingItemPage()
        {
            mBiaoQingItemPage = PrefabWidget.LoadUI("/Game/UI/JiaoHuDongZuo/BiaoQingItemPage");
            mTMGridCanvasPanel = mBiaoQingItemPage.GetWidgetByName("_TMGridCanvasPanel") as TMGridCanvasPanel;
        }
        public BiaoQingItemPage(PrefabWidget ItemWidget)
        {
            mBiaoQingItemPage = ItemWidget;
            mTMGridCanvasPanel = mBiaoQingItemPage.GetWidgetByName("_TMGridCanvasPanel") as TMGridCanvasPanel;
        }
        /// <summary>
        /// Items are laid out by the grid's own repositioning, in the order they are added.
        /// </summary>
        public void AddItems(PrefabWidget prefabWidget)
        {
            mTMGridCanvasPanel.AddChildToReposition(prefabWidget);
        }
        /// <summary>
        /// Sets the items per line first, then cell height, then width; the calls run in a
        /// different order from the parameters. BiaoQing passes 4, 90, 90.
        /// </summary>
        public void SetHeight(int Count, float W, float H)
        {
            mTMGridCanvasPanel.OneLineCountAutoRePosition(Count);
            mTMGridCanvasPanel.OneHeightAutoRePosition(H);
            mTMGridCanvasPanel.OneWidthAutoRePosition(W);
        }
    }
}
