/*
 * Shows the attributes of one equipped star-soul item and manages the buttons that open and close
 * the star-soul bag. OnOpen loads the window and looks up its widgets. It then builds the view
 * once through RefreshPanel, wires the buttons, and re-runs RefreshPanel on the level, quality,
 * star and selection-change events. RefreshPanel picks the displayed item from
 * mModule.LastSelectID, falls back to the first equipped item, and writes that choice back to the
 * module. The module's OpenXingHunBag flag, set while the bag window is open, decides whether the
 * attribute panel, the empty-state text and the bag red dot show.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 星魂属性界面模块
    /// </summary>
    public class XingHunAtributeView : XingMingBase
    {
        /// <summary>
        /// Grid that RefreshAdditionAttrPanel fills with the selected item's additional attributes.
        /// </summary>
        public PELLAREX.TMGridCanvasPanel mAdditionGrid;

        public PELLAREX.TextBlock mRuleTipText;

        public PELLAREX.TMButton mSlztBtn;

        public PELLAREX.TMButton mXhbbBtn;

        public PELLAREX.TMButton mCloseXHBagBtn;

        /// <summary>
        /// Red dot on the bag button; RefreshRedPoint shows it only while the bag window is closed.
        /// </summary>
        public PELLAREX.TMImage mBagRedImage;

        public PELLAREX.CanvasPanel mXingHunPanel;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            base.OnOpen(paras);

            // Every widget RefreshPanel touches must be looked up before the RefreshPanel call
            // below, or it would use null fields on the first open.
            mNothingText = MainWindow.GetWidgetByName("NothingTipText") as PELLAREX.TextBlock;
            mRuleTipText = MainWindow.GetWidgetByName("TipText") as PELLAREX.TextBlock;
            mBagRedImage = MainWindow.GetWidgetByName("TMImage_Tip") as PELLAREX.TMImage;

            mSlztBtn = MainWindow.GetWidgetByName("SLZTBtn") as PELLAREX.TMButton;
            mXhbbBtn = MainWindow.GetWidgetByName("XHBag") as PELLAREX.TMButton;
            mCloseXHBagBtn = MainWindow.GetWidgetByName("CloseXHBag") as PELLAREX.TMButton;

            mBasicGrid = MainWindow.GetWidgetByName("BasicAtributeList") as PELLAREX.TMGridCanvasPanel;
            mAdditionGrid = MainWindow.GetWidgetByName("AddditionAtributeList") as PELLAREX.TMGridCanvasPanel;
            mXingHunPanel = MainWindow.GetWidgetByName("XingHunPanel") as PELLAREX.CanvasPanel;

            RefreshPanel();

            mSlztBtn.OnClick = OnSLZTClick;
            mXhbbBtn.OnClick = OnXHBBClick;
            mCloseXHBagBtn.OnClick = OnCloseXHBagClick;

            // All four events rebuild the whole panel rather than updating single widgets.
            RegisterUIEvent((int)EventType.XHLevelUp, RefreshEvent);
            RegisterUIEvent((int)EventType.XHQualityUp, RefreshEvent);
            RegisterUIEvent((int)EventType.XHStarUp, RefreshEvent);

            RegisterUIEvent((int)EventType.XHChangeSelect, RefreshEvent);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/XingHun";
        }

        public void RefreshPanel()
        {
            GoodsData curUsedXHData = null;
            List<GoodsData> usedXingHunList = XingMingManager.GetUsedXHList();
            // While slots remain locked, the tip shows the value GetMinLv returns for the next
            // slot: with 3 of 5 slots open, GetMinLv(4) supplies the number.
            if (mModule.OpenSlotNum < mModule.OpenSlotMax)
            {
                int giftNum = XingMingManager.GetMinLv(mModule.OpenSlotNum + 1);
                mRuleTipText.text = string.Format(AldaRix.GameFramework.Global.GetLang("XM_NextUnlockInfo"), AldaRix.GameFramework.Global.ToString_Region(giftNum));
            }
            else
            {
                mRuleTipText.text = string.Format(AldaRix.GameFramework.Global.GetLang("XM_FinalUnlockInfo"));
            }
            InitBagBtnStyle(usedXingHunList.Count);
            RefreshRedPoint();
            // With nothing equipped the attribute panel is hidden and the empty-state text shows,
            // unless the bag window is open, in which case neither shows.
            if (usedXingHunList.Count == 0)
            {
                ZalbeRia.Debug.LogError("XingHunAtributeView 没有镶嵌任何星魂 ");
                mNothingText.SetVisibility(mModule.OpenXingHunBag ? false : true);
                mXingHunPanel.SetVisibility(false, true);
                return;//提示界面没有星魂
            }
            else
            {
                // If the lookup yields null, the first equipped item is shown instead.
                curUsedXHData = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID);
                if (curUsedXHData == null)
                {
                    curUsedXHData = usedXingHunList[0];
                }
                if(curUsedXHData == null)
                    return;
                // Writing the choice back keeps later refreshes on the same item; the level-up
                // view also reads LastSelectID from its module to pick its item.
                mModule.LastSelectID = curUsedXHData.Id;
                mModule.UsedGoodsDataList = usedXingHunList;
                mNothingText.SetVisibility(false);
                // The attribute panel stays hidden while the bag window is open.
                mXingHunPanel.SetVisibility(mModule.OpenXingHunBag ? false : true, true);
                RefreshBasicInfoPanel(curUsedXHData);
                RefreshBasicAttrPanel(curUsedXHData);
                RefreshAdditionAttrPanel(curUsedXHData, mAdditionGrid, ShowType.None);
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="obj"></param>
        public void RefreshEvent(EventObject obj)
        {
            ZalbeRia.Debug.LogError("刷新属性界面");
            RefreshPanel();
        }

        public void RefreshRedPoint()
        {
            mBagRedImage.SetVisibility((XingMingManager.IsShowRedPoint(mModule.CurSelectedTab) && !mModule.OpenXingHunBag) ? true : false);
        }

        /// <summary>
        /// The label depends on whether every open slot is filled; for example, 4 used of 4 open
        /// picks STR_102133. This method only switches the buttons toward the bag-open state;
        /// OnCloseXHBagClick switches them back.
        /// </summary>
        public void InitBagBtnStyle(int usedCount)
        {
            (mXhbbBtn.GetChildAt(0) as PELLAREX.TextBlock).text = usedCount == mModule.OpenSlotNum ? AldaRix.GameFramework.Global.GetLang("STR_102133") : AldaRix.GameFramework.Global.GetLang("STR_102134");
            if (mModule.OpenXingHunBag)
            {
                mXhbbBtn.Visibility = PELLAREX.UIVisibility.Hidden;
                mCloseXHBagBtn.Visibility = PELLAREX.UIVisibility.Visible;
            }
        }

        public void OnSLZTClick()
        {
            // Sets the module tab before the window opens; RefreshRedPoint also reads this
            // CurSelectedTab.
            mModule.CurSelectedTab = 8001;
            AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(AldaRix.GameFramework.UIViewID.ShiLuoZhiTa, AldaRix.GameFramework.UIViewID.XingMing);
        }

        /// <summary>
        /// Swaps the open button for the close button; OnCloseXHBagClick reverses both visibility
        /// changes.
        /// </summary>
        public void OnXHBBClick()
        {
            AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(AldaRix.GameFramework.UIViewID.XMXingHunBag);
            mXhbbBtn.Visibility = PELLAREX.UIVisibility.Hidden;
            mCloseXHBagBtn.Visibility = PELLAREX.UIVisibility.Visible;

        }

        public void OnCloseXHBagClick()
        {
            AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(AldaRix.GameFramework.UIViewID.XMXingHunBag);
            mXhbbBtn.Visibility = PELLAREX.UIVisibility.Visible;
            mCloseXHBagBtn.Visibility = PELLAREX.UIVisibility.Hidden;
        }


        /// <summary>
        /// Closes the bag window together with this view.
        /// </summary>
        protected override void OnClose()
        {
            AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(AldaRix.GameFramework.UIViewID.XMXingHunBag);
        }
    }
}
