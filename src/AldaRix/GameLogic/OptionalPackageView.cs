/*
 * Shows the choose-one reward window for an optional gift package. OnOpen reads a GoodsData from
 * parameters[0], loads the package config by GoodsID and binds the widgets. It builds one item per
 * configured reward, wires the count buttons and number keyboard, and listens for choice events.
 * Refresh then sets the maximum count from the owned quantity. Choosing an item enables commit;
 * commit checks bag space, asks for confirmation and sends the package ID, count and chosen goods
 * through the module. A GoodsData with Id <= 0 (isFake) hides the count panel and commit button.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
	public class OptionalPackageView : UIView
	{
        public OptionalPackageModule mModule;

        TextBlock txtTitle;
        ScrollBox scroll;
        TMGridCanvasPanel grid;
        TextBlock txtTotalTitle;
        TMTextBlock txtTotalBody;
        TextBlock txtCount;
        PELLAREX.TMButton btnKeyboard;
        PELLAREX.TMButton btnKeyboardClose;
        PELLAREX.TMButton btnMinus;
        PELLAREX.TMButton btnAdd;
        PELLAREX.TMButton btnMax;

        TMButton btnClose;
        TMButton btnCommit;
        TextBlock txtIntro;

        CanvasPanel pnlKeyboard;
        public NumberKeyboardView viewNumberKeyboard;

        public List<OptionalPackageItem> listItem = new List<OptionalPackageItem> { };

        public int currGoodsID = -1;
        public int currCount = 1;
        public int maxCount = 1;

        OptionalPackageVO vo;
        public bool isFake = false;

		protected internal override void OnOpen (params object[] parameters)
		{
            // parameters[0] must be a GoodsData, and a non-positive Id marks the view as isFake.
            var gd = (GoodsData)parameters[0];
            int id = gd.GoodsID;
            isFake = gd.Id <= 0;

            mModule = ModuleManager.Instance.GetUILogic<OptionalPackageModule>();

            vo = ConfigVO<OptionalPackageVO>.Instance.GetData(id);
            if (vo != null) vo.ClearGoods();

            // The window must be loaded before any widget lookup below.
            mMainWindow = LoadUI ( GetUIPath(), false, false );
            AddToViewport();

            txtTitle = mMainWindow.GetWidgetByName("TextBlock_233") as TextBlock;

            grid = mMainWindow.GetWidgetByName("_TMGridPanel") as TMGridCanvasPanel;
            txtTotalTitle = mMainWindow.GetWidgetByName("TextBlock1") as TextBlock;
            txtTotalBody = mMainWindow.GetWidgetByName("TextBlock2") as TMTextBlock;
            txtCount = mMainWindow.GetWidgetByName("NumberTextBlock") as TextBlock;
            btnMinus = mMainWindow.GetWidgetByName("MinusButton") as TMButton;
            btnAdd = mMainWindow.GetWidgetByName("PlusButton") as TMButton;
            btnMax = mMainWindow.GetWidgetByName("MaxButton") as TMButton;
            btnKeyboard = mMainWindow.GetWidgetByName("NumberButton") as TMButton;
            btnKeyboardClose = mMainWindow.GetWidgetByName("BackButton") as TMButton;

            btnClose = mMainWindow.GetWidgetByName("_Close") as TMButton;
            btnCommit = mMainWindow.GetWidgetByName("GetButton") as TMButton;
            txtIntro = mMainWindow.GetWidgetByName("TextBlock_0") as TextBlock;

            pnlKeyboard = mMainWindow.GetWidgetByName("CanvasPanel_ShuLiang") as CanvasPanel;
            scroll = mMainWindow.GetWidgetByName("ScrollBox_82") as ScrollBox;

            txtTitle.text = GoodVOLogic.GetGoodsNameByID ( id, false );
            txtTotalTitle.SetVisibility ( vo.isBatch, true, false );
            txtTotalBody.SetVisibility(vo.isBatch, true, false);

            // Items are built before the keyboard view exists. Refresh, which uses
            // viewNumberKeyboard, runs only after it is created further down.
            RefreshAllItem();

            PrefabWidget pw = mMainWindow.GetWidgetByName("NumberKeyBoard") as PrefabWidget;
            viewNumberKeyboard = new NumberKeyboardView(pw);

            // Typed values are clamped to 1..maxCount. For example, 0 becomes 1, and 50 with
            // maxCount 12 becomes 12; SetCount then updates the label and button greying.
            viewNumberKeyboard.OnValueChangedEvent = (int e) => {
                if ( e < 1 ) e = 1;
                if ( e > maxCount ) e = maxCount;
                currCount = e;
                SetCount();
            };

            // Confirm clamps the same way but clears the keyboard instead of calling SetCount.
            viewNumberKeyboard.OnConfirmEvent = (int e) => {
                if ( e < 1 ) e = 1;
                if ( e > maxCount ) e = maxCount;
                currCount = e;
                viewNumberKeyboard.ClearContent();
            };

            btnClose.OnClick = () => {
                CloseWindow ();
            };

            btnCommit.OnClick = () => {
                //提交
                if (GoodsManager.GetBaoGuoSpaceCount () == 0)
                {
                    Super.HintMainText(Global.GetLang("STR_102089"),false,false);
                    return;
                }

                Action<MessageBoxView> noo = (MessageBoxView messageBoxView) => {
                    messageBoxView.CloseWindow();
                };
                
                Action<MessageBoxView> yess = (MessageBoxView messageBoxView) => {
                    //send!
                    mModule.SendMsg(id, currCount, currGoodsID);
                    messageBoxView.CloseWindow();
                };
                
                // The shown amount is the chosen item's per-package amount times currCount. For
                // example, 5 per package with count 3 shows 15; it stays 1 if no item matches.
                int shownAmount = 1;
                foreach ( OptionalPackageItem item in listItem ) {
                    if ( item.id == currGoodsID ) {
                        shownAmount = item.amount * currCount;
                        break;
                    }
                }
                string color = DropColorVO.GetRichTextColorKey ( GoodVOLogic.GetGoodsQuality ( currGoodsID ) );

                string msg = string.Format( Global.GetLang ( "Gift" ), color, GoodVOLogic.GetGoodsNameByID ( currGoodsID, false ), shownAmount );
                MessageBoxView.ShowMessageBox(msg, Global.GetLang("STR_101243"), noo, Global.GetLang("STR_101244"), yess, false, -1, null, MessageBoxType.CheckName);
                
            };

            btnKeyboard.OnClick = () => {
                viewNumberKeyboard.SetVisibility(UIVisibility.Visible);
                btnKeyboardClose.Visibility = UIVisibility.Visible;
            };

            btnKeyboardClose.OnClick = () => {
                viewNumberKeyboard.SetVisibility(UIVisibility.Hidden);
                viewNumberKeyboard.ClearContent();
                btnKeyboardClose.Visibility = UIVisibility.Hidden;
            };

            btnMinus.OnClick = () => {
                // Minus, Add and Max keep currCount within 1..maxCount.
                currCount = Mathf.Max(currCount - 1, 1);
                SetCount();
            };
            btnAdd.OnClick = () => {
                currCount = Mathf.Min(currCount + 1, maxCount);
                SetCount();
            };
            btnMax.OnClick = () => {
                currCount = maxCount;
                SetCount();
            };

            // Item choices arrive as OptionalPackageChoose events handled by OnChooseChange.
            RegisterUIEvent ( EventType.OptionalPackageChoose, OnChooseChange );

            Refresh(true);

            // isFake hides the count panel, uses the second intro text and a taller slot (340
            // instead of 288).
            pnlKeyboard.SetVisibility(!isFake, false, false);
            txtIntro.text = Global.GetLang( isFake ? "SelectBoxText2" : "SelectBoxText1" );
            scroll.slotSize = new Vector2(694f, isFake ? 340 : 288);
            if (isFake)
            {
                btnCommit.SetVisibility(false, false, true);
            }
            else
            {
                // Real packages start with commit greyed and not hit-testable until OnChooseChange
                // receives a positive ID.
                btnCommit.SetIsGray(true);
                btnCommit.Visibility = UIVisibility.HitTestInvisible;
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/ZiXuanLiBao/zixuan";
        }

        /// <summary>
        /// Resets the choice and count, disables commit, and creates one grid child per entry in
        /// vo.ListGoods. listCount and SuitGroupID are read at the same index, so they need at
        /// least as many entries. Each item is also appended to listItem, which OnChooseChange and
        /// commit search.
        /// </summary>
        public void RefreshAllItem ()
        {
            currGoodsID = -1;
            currCount = 1;

            btnCommit.SetIsGray(true);
            btnCommit.Visibility = UIVisibility.HitTestInvisible;

            if ( vo != null && vo.ListGoods != null )
            {
                grid.ClearChildren();
                
                for ( int i = 0; i < vo.ListGoods.Count; i++ )
                {
                    PrefabWidget pw = PrefabWidget.LoadUI("/Game/UI/CommonUI/ZiXuanLiBao/ZiXuanItem", false, false);
                    OptionalPackageItem item = new OptionalPackageItem(pw);
                    item.SetInfo(vo.ListGoods[i], vo.listCount[i], vo.isBind, isFake, vo.SuitGroupID[i]);

                    grid.AddChild(pw);

                    listItem.Add(item);
                }
            }

            // Runs even when vo or its goods list is null.
            grid.Reposition();
        }

        /// <summary>
        /// Minus greys at 1, and Add and Max grey at maxCount, so with maxCount 1 all three are
        /// grey.
        /// </summary>
        public void SetCount ()
        {
            txtCount.text = Global.ToString_Region ( currCount );
            btnMinus.SetIsGray ( currCount == 1 );
            btnAdd.SetIsGray ( currCount == maxCount );
            btnMax.SetIsGray (currCount == maxCount);
        }

        /// <summary>
        /// Param[0] holds the chosen goods ID, and every item gets it so each can update its own
        /// state; commit is enabled only for a positive ID.
        /// </summary>
        public void OnChooseChange ( EventObject obj )
        {
            DefaultEventObject eo = obj as DefaultEventObject;
            int goodsID = (int)eo.Param[0];

            currGoodsID = goodsID;

            foreach ( OptionalPackageItem item in listItem ) {
                item.SetInfo(goodsID);
            }

            btnCommit.SetIsGray(currGoodsID <= 0);
            btnCommit.Visibility = currGoodsID > 0 ? UIVisibility.Visible : UIVisibility.HitTestInvisible;
        }

        public void Refresh(bool isInit)
        {
            viewNumberKeyboard.ClearContent();
            currCount = 1;

            // Owned count of this package, used both to close the window and to cap the count.
            int count = GoodsManager.GetTotalGoodsCountByID(vo.ID, false);
            // Once opened, a refresh that finds no packages left closes the window; the initial
            // call never closes it.
            if (count == 0 && !isInit)
            {
                CloseWindow();
                return;
            }
            // Batch packages allow up to the owned count, for example 7 owned gives maxCount 7,
            // while others allow 1.
            maxCount = vo.isBatch ? count : 1;
            txtTotalBody.text = String.Format(Global.GetLang("STR_102090"), Global.ToString_Region(maxCount));
            viewNumberKeyboard.MaxValue = maxCount;
            SetCount();
        }
	}
}
