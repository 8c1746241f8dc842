/*
 * Runs the second bag view, for bag type 0, paired with DTS_BagView. Clicking an item only opens
 * its tips. Each update caches the absolute position of "CanvasPanel_89" into the static
 * UITarget2, which DTS_BagView uses as the target of its flying icon. The close button shuts both
 * bag windows.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using System.Runtime.CompilerServices;
using System.Runtime;
using Server;

namespace AldaRix.GameLogic
{
    public class DTS_BagView2 : BagPanel
    {
        public TMButton mClose;

        /// <summary>
        /// Shared with DTS_BagView; zero means not measured yet.
        /// </summary>
        public static Vector2 UITarget2 = Vector2.zero;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/DTSBaoZang/DTS_Bag_2", true);
            AddToViewport();
            mListView = this.mMainWindow.GetWidgetByName("_ListView") as ListView;
            InitData(0);
            RegisterUIEvent(EventType.UpdateGoodsData, this.Refresh);
            IconClick = HaveGoodGridClick;
            mClose = this.mMainWindow.GetWidgetByName("_Close") as TMButton;
            this.mClose.OnClick = () =>
            {
                //这个里面可存在多个窗口用于显示
                UIViewManager.Instance.CloseWindow(UIViewID.ChouJiangDTSBag);
                UIViewManager.Instance.CloseWindow(UIViewID.ChouJiangDTSBag2);
            };
        }

        public void HaveGoodGridClick(QuadGoodsIcon goodsIcon)
        {
            var gd = goodsIcon.GoodsDataObject;
            goodsIcon.OnClick = () =>
            {
                // Reads the icon's current goods data when clicked and shows its tips as a
                // self-bag item.
                Global.ShowTips(goodsIcon.GoodsDataObject, null, GoodsOwnerTypes.SelfBag, UIViewID.Bag);
            };
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Recomputed only while still zero, so after the first nonzero reading the cached
            // point is never updated.
            if (UITarget2 == Vector2.zero)
            {
                UITarget2 = this.mMainWindow.GetWidgetByName("CanvasPanel_89").WidgetLocalSlotAbsolute(Vector2.zero);
            }
        }
    }
}
