/*
 * Runs one popup bag view for bag type 1022, built on BagPanel. It loads its prefab, binds buttons
 * and registers Refresh for goods updates. Clicking an item that can be moved sends a move request
 * and flies a copy of the icon toward DTS_BagView2.UITarget2, a static point that the second bag
 * view fills in. OnUpdate moves that flight forward and shows either a sort cooldown or the
 * auto-sort label. The cooldown timestamp NextTime is static, so the 5 s sort limit holds across
 * instances and reopenings.
 */
using System;

using AldaRix.GameFramework;
using System.Linq;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using System.Runtime.CompilerServices;
using System.Runtime;
using Server;

namespace AldaRix.GameLogic
{
    public class DTS_BagView : BagPanel
    {
        public CanvasPanel mCanvasPanel_TanChuang;
        public TMTextBlock mTMText_Name;
        public TMButton mClose;
        public TMButton mQueDing_1;

        public TMButton mZhengLi;
        public TextBlock TextBlock_1;
        public TMTextBlock TMTextBlock_130;

        private PrefabWidget Icon;

        /// <summary>
        /// Flight state for the hidden Icon widget: start time and duration in Time.milliseconds,
        /// start and target slot positions, and whether a flight is active.
        /// </summary>
        private long BeginTime = 0;
        private long FlyTime = 200;
        private bool Flying = false;
        private Vector2 Old = Vector2.zero;
        private Vector2 Tar = Vector2.zero;

        //下一次可以排序的时间
        private static long NextTime = 0;
        /// <summary>
        /// Binds widgets and handlers. The static NextTime field, declared just above, is the
        /// earliest local time at which another sort request may be sent.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/DTSBaoZang/DTS_Bag", true);
            AddToViewport();
            mCanvasPanel_TanChuang = this.mMainWindow.GetWidgetByName("_CanvasPanel_TanChuang") as CanvasPanel;
            mTMText_Name = this.mMainWindow.GetWidgetByName("_TMText_Name") as TMTextBlock;
            mListView = this.mMainWindow.GetWidgetByName("_BagListView") as ListView;
            mClose = this.mMainWindow.GetWidgetByName("_Close") as TMButton;
            mQueDing_1 = this.mMainWindow.GetWidgetByName("_QueDing_1") as TMButton;
            mZhengLi = this.mMainWindow.GetWidgetByName("_ZhengLi") as TMButton;
            TextBlock_1 = this.mMainWindow.GetWidgetByName("TextBlock_1") as TextBlock;
            TMTextBlock_130 = this.mMainWindow.GetWidgetByName("TMTextBlock_130") as TMTextBlock;
            InitData(1022);
            RegisterUIEvent(EventType.UpdateGoodsData, this.Refresh);

            // BagPanel hands each goods icon to this delegate, which attaches the click behaviour.
            IconClick = HaveGoodGridClick;

            // Icon is a hidden template that is shown only while it flies.
            Icon = this.mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
            Icon.SetVisibility(false, false, false);

            // One close action shuts both bag windows, because the two views are shown together.
            this.mClose.OnClick = () =>
            {
                //这个里面可存在多个窗口用于显示
                UIViewManager.Instance.CloseWindow(UIViewID.ChouJiangDTSBag);
                UIViewManager.Instance.CloseWindow(UIViewID.ChouJiangDTSBag2);
            };
            this.mQueDing_1.OnClick = ()=>
            {
                // Refuses with a hint when bag 1022 holds nothing, so no request is sent.
                if (BagCangKuManager.GetGoodsDataListByBagType(1022).Count <= 0)
                {
                    Super.HintMainText("MeiYouKeLinQuDeDongXi");
                    return;
                }
                // Asks to move everything from bag 1022 with 0 as the second argument, then plays
                // the collect-all animation.
                BagCangKuManager.SendMoveCangKuToBagAll(1022, 0);
                this.mMainWindow.PlayUMGAnimationByName("QuanBuLingQuAnim", 0.0f, 1, EUMGSequencePlayMode.Forward, 1f, false);
            };
            this.mZhengLi.OnClick = ()=>
            {
                if (BagCangKuManager.GetGoodsDataListByBagType(1022).Count <= 0)
                {
                    Super.HintMainText("KongCangKuBuYongZhengLi");
                    return;
                }
                // Still inside the 5 s cooldown from the last sort, so only a hint is shown.
                if (TimeManager.GetCorrectLocalTime() < NextTime)
                {
                    Super.HintMainText("dengdaiyihuizaidian");
                    return;
                }

                // Example: a sort at local time 100000 blocks further sorts until 105000.
                NextTime = TimeManager.GetCorrectLocalTime() + 5000;
                BagCangKuManager.SendCMD_SPR_BAG_RESET(1022);
            };



            // Shows item count over mMaxOpenNum; RefreshOther repeats this after each refresh.
            TMTextBlock_130.text = Global.ToString_Region(BagCangKuManager.GetGoodsDataListByBagType(1022).Count) + "/" + Global.ToString_Region(mMaxOpenNum);
        }


        /// <summary>
        /// Android back runs the same close action and reports the press as handled.
        /// </summary>
        public override bool OnHandleAndroidBackBtnClicked()
        {

            Global.SafeRunAction(mClose.OnClick);
            return true;
        }



        /// <summary>
        /// Captures the goods data once; the click closure uses that snapshot.
        /// </summary>
        public void HaveGoodGridClick(QuadGoodsIcon goodsIcon)
        {
            var gd = goodsIcon.GoodsDataObject;
            goodsIcon.OnClick = () =>
            {
                // Items that cannot be added get only a hint, with no flight and no request.
                if (BagCangKuManager.CanAddGoods(gd))
                {
                    // Converts the clicked icon's origin to absolute space and back into Icon's
                    // local slot space, so the flight starts over the clicked icon.
                    var p = goodsIcon.MainWidget.WidgetLocalSlotAbsolute(Vector2.zero);
                    Icon.slotPosition = Icon.WidgetAbsoluteToLocalSlot(p);
                    var icon = new QuadGoodsIcon(Icon, gd);

                    // Must follow the position set above, because BeginFly reads slotPosition as
                    // the start point.
                    this.BeginFly();

                    // Requests the move of the whole stack (GCount) from its current site, with 0
                    // as the second argument.
                    BagCangKuManager.SpriteMoveGoods(gd.Site, 0, gd.GCount, gd.Id);
                }
                else
                {
                    Super.HintMainText("DtsLottery03");
                }
            };
        }

        /// <summary>
        /// Records the start time and start point, shows Icon and arms updateFly.
        /// </summary>
        public void BeginFly()
        {
            BeginTime = Time.milliseconds;
            Old = Icon.slotPosition;
            Icon.SetVisibility(true, false, false);
            Flying = true;
            // Target comes from the static point written by DTS_BagView2.OnUpdate, converted into
            // Icon's local slot space.
            Tar = Icon.WidgetAbsoluteToLocalSlot(DTS_BagView2.UITarget2);

        }

        public void updateFly()
        {
            if (!Flying) return;

            if (Flying)
            {
                // Fraction of the 200 ms flight that has passed; 100 ms elapsed gives 0.5, halfway
                // between Old and Tar.
                float per = (Time.milliseconds - BeginTime) / (float)FlyTime;
                Icon.slotPosition = Vector2.Lerp(Old, Tar, per);

            }


            // Once 200 ms have passed, the flight stops and Icon is hidden again.
            if (Time.milliseconds - BeginTime >= FlyTime)
            {
                Flying = false;
                Icon.SetVisibility(false, false, false);
            }

        }
        /// <summary>
        /// Moves the flight first, then runs the base update, then refreshes the sort label.
        /// </summary>
        protected override void OnUpdate()
        {
            updateFly();
            base.OnUpdate();
            //更新排序信息

            if (TimeManager.GetCorrectLocalTime() < NextTime)
            {
                // Shows the remaining whole seconds plus one; 3200 ms left gives 3200/1000 + 1 = 4
                // "s".
                TextBlock_1.text = Global.ToString_Region((int)((NextTime - TimeManager.GetCorrectLocalTime()) / 1000 + 1)) + "s";
            }
            else
            {
                TextBlock_1.text = Global.GetLang("ZiDongZhengLi");
            }
        }

        /// <summary>
        /// Keeps the count/cap text in step with each base refresh.
        /// </summary>
        public override void RefreshOther()
        {
            base.RefreshOther();
            TMTextBlock_130.text = Global.ToString_Region(BagCangKuManager.GetGoodsDataListByBagType(1022).Count) + "/" + Global.ToString_Region(mMaxOpenNum);
        }
    }
}
