/*
 * Drives a panel for repeating XiLian on the item whose database ID is mModule.LastSelectID. The
 * panel shows the item's current and new power and attribute grids side by side, along with either
 * the free uses left or the coin-and-dust cost. OnOpen binds the widgets, fills them through
 * InitData and RefreshPanel, then wires the buttons and subscribes to the money, XiLian and save
 * events. Button handlers only send requests through mModule. The screen changes later, when the
 * XHXiLian event reruns RefreshPanel or the XHXiLianSave event runs SaveXiLianResult. mIsSave, the
 * two power fields and the two cost fields are shared between the refresh methods and the click
 * handlers, so each handler acts on the values left by the last refresh.
 */
using System;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class XingHunQuickXiLianView : XingMingBase
    {
        /// <summary>
        /// Set to true as soon as a save request is sent, and back to false by each RefreshPanel;
        /// while it is false, closing asks before discarding and Again may prompt.
        /// </summary>
        public bool mIsSave = false;

        /// <summary>
        /// Power figures from the last RefreshPanel: the old one is computed with GetEquipZhanLi's
        /// extra true argument, the new one without it; Save and Again compare them to decide
        /// whether to ask first.
        /// </summary>
        public int mOldZhanLi = 0;
        public int mNewZhanLi = 0;

        public TMGridCanvasPanel mOldAddAttrGrid;
        public TMGridCanvasPanel mNewAddAttrGrid;

        public TextBlock mOldZhanLiText;
        public TextBlock mNewZhanLiText;

        /// <summary>
        /// Widget that RefreshPanel wraps in a new QuadGoodsIcon on every paid refresh; it is
        /// hidden while free uses remain.
        /// </summary>
        public PrefabWidget mCostIcon;

        public TMImage mTipImage;

        public TMButton mSaveBtn;
        public TMButton mAgainBtn;
        public TMButton mCloseBtn;
        public TMButton mTipBtn;

        public TMImage mCostCoinImage;
        public TextBlock mCostNumText;

        public TextBlock mFreshTimeText;

        public TextBlock mFreeNumText;

        public HorizontalBox mNewZhanLiBox;
        public TMImage mNewZhanLiImage;

        /// <summary>
        /// Null until RefreshPanel first takes the paid branch, which points it at a fresh wrapper
        /// of mCostIcon.
        /// </summary>
        public QuadGoodsIcon mCostQIcon;

        //花费
        public int mCostCoinNum = 0;
        /// <summary>
        /// Costs cached by the last cost computation; the Again checks and UpdateMoneyEvent compare
        /// current holdings against these numbers rather than recomputing them.
        /// </summary>
        public int mCostDustNum = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            ZalbeRia.Debug.LogWarning("OnOpen XingHunQuickXiLianView.....................");

            // 更新数据
            mModule = ModuleManager.Instance.OpenUILogic<XingHunAtributeModule>();

            // Widgets must be looked up after the UI is loaded and before InitData and
            // RefreshPanel, which write into them.
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            // 获取控件
            mOldAddAttrGrid = (TMGridCanvasPanel)mMainWindow.GetWidgetByName("OldAddAttrGrid");
            mNewAddAttrGrid = (TMGridCanvasPanel)mMainWindow.GetWidgetByName("NewAddAttrGrid");

            mOldZhanLiText = (TextBlock)mMainWindow.GetWidgetByName("OldZhanLiText");
            mNewZhanLiText = (TextBlock)mMainWindow.GetWidgetByName("NewZhanLiText");

            mCostIcon = (PrefabWidget)mMainWindow.GetWidgetByName("Icon");

            mTipImage = (TMImage)mMainWindow.GetWidgetByName("TipImage");

            mSaveBtn = (TMButton)mMainWindow.GetWidgetByName("SaveBtn");
            mAgainBtn = (TMButton)mMainWindow.GetWidgetByName("XLAgain");
            mCloseBtn = (TMButton)mMainWindow.GetWidgetByName("CloseBtn");
            mTipBtn = (TMButton)mMainWindow.GetWidgetByName("RuleTipBtn");

            mFreshTimeText = (TextBlock)mMainWindow.GetWidgetByName("FreshTimeText");

            mFreeNumText = (TextBlock)mMainWindow.GetWidgetByName("FreeNumText");

            mCostNumText = (TextBlock)mMainWindow.GetWidgetByName("CostCoinText");
            mCostCoinImage = (TMImage)mMainWindow.GetWidgetByName("CostImage");

            mNewZhanLiBox = (HorizontalBox)mMainWindow.GetWidgetByName("HorizontalBox_257");
            mNewZhanLiImage = (TMImage)mMainWindow.GetWidgetByName("TMImage_Zhanli_New");

            InitData();
            RefreshPanel();

            // Handlers are attached after the first refresh; they only send requests, and the
            // screen updates when the events registered below arrive.
            mSaveBtn.OnClick = SaveBtnClick;
            mAgainBtn.OnClick = AgainBtnClick;
            mCloseBtn.OnClick = OnCloseBtnClick;
            mTipBtn.OnClick = RileTipClick;

            // 增加监听
            RegisterUIEvent(EventType.UpdateMoney, UpdateMoneyEvent);
            // XHXiLian reruns RefreshPanel with the new result; XHXiLianSave switches the panel to
            // its saved state.
            RegisterUIEvent(EventType.XHXiLian, XiLianAgain);
            RegisterUIEvent(EventType.XHXiLianSave, SaveXiLianResult);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/QuickXiLian";
        }

        protected override void OnUpdate()
        {
            // Called on every update with the refresh-time text, which RefreshPanel makes visible
            // only in the paid branch.
            UpdateRefresh(mFreshTimeText);
        }

        // 刷新花费
        public override void RefreshCost()
        {
            GoodsData data = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID, (int)PackType.Main);

            if (data == null) return;

            // needCount is the number of true entries in LockedIndexList, e.g. [true, false, true]
            // gives 2; both costs depend on it and on the item's GoodsID.
            int needCount = mModule.LockedIndexList.FindAll(((bool x) => { return x; })).Count;

            // 尘的数量
            mCostDustNum = XingMingManager.GetXiLianCostDustNum(data.GoodsID, needCount);
            // Shows the held count of mModule.CostGoodID against the dust needed.
            mCostQIcon.SetNeedGoodsCount(GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID), mCostDustNum);
            mCostQIcon.SetGoodsCountTextVisibility(UIVisibility.Visible);

            // 金币的数量
            mCostCoinNum = XingMingManager.GetXiLianCostCoinNum(data.GoodsID, needCount);
            long userMoney = Global.GetMoneyByType(MoneyTypes.DoubleJinBi); 
            // The text is recolored only when coins fall short; UpdateMoneyEvent is the method
            // that sets the color in both directions.
            if (userMoney < mCostCoinNum)
            {
                mCostNumText.SetColor("960500");
            }
            mCostNumText.text = Global.ToString_Region(mCostCoinNum);
        }

        public void RefreshPanel()
        {
            GoodsData data = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID, (int)PackType.Main);

            // If no item is found, the panel is left as it was.
            if (data == null) return;

            // SaveXiLianResult may have collapsed the new-result column, so it is shown again
            // here.
            mNewAddAttrGrid.Visibility = UIVisibility.Visible;
            mNewZhanLiBox.Visibility = UIVisibility.Visible;
            mNewZhanLiImage.Visibility = UIVisibility.Visible;

            // 战力
            mOldZhanLi = (int)GoodsManager.GetEquipZhanLi(data, true);
            mNewZhanLi = (int)GoodsManager.GetEquipZhanLi(data);
            mOldZhanLiText.text = Global.ToString_Region(mOldZhanLi);
            mNewZhanLiText.text = Global.ToString_Region(mNewZhanLi);

            mSaveBtn.enabled = true;
            // A fresh result is unsaved, so closing and Again go back to their unsaved behaviour.
            mIsSave = false;
            (mAgainBtn.GetChildAt(0) as TextBlock).text = Global.GetLang("STR_102137");

            // Equal power counts as not worse and selects the second sprite.
            if (mOldZhanLi > mNewZhanLi)
            {
                mTipImage.SetSprite("/Game/UI/Atlas/BagUI/Frames/Beibao_jiantou2_png");
            }
            else
            {
                mTipImage.SetSprite("/Game/UI/Atlas/0_20/Bag/Frames/t_jiantou_shangsheng_png");
            }

            // 花费
            // 免费次数
            if (mModule.UsedFreeFreshNum < mModule.FreeXiLianNum)
            {
                // Free branch: shows remaining over total, e.g. FreeXiLianNum 3 and
                // UsedFreeFreshNum 1 give "2/3"; every cost widget and the refresh-time text are
                // hidden, and the costs are not recomputed.
                mFreeNumText.text = string.Format("{0}/{1}", Global.ToString_Region(mModule.FreeXiLianNum - mModule.UsedFreeFreshNum), Global.ToString_Region(mModule.FreeXiLianNum));

                mFreeNumText.Visibility = UIVisibility.Visible;
                mFreshTimeText.Visibility = UIVisibility.Hidden;
                mCostNumText.Visibility = UIVisibility.Hidden;
                mCostIcon.Visibility = UIVisibility.Hidden; 
                mCostCoinImage.Visibility = UIVisibility.Hidden;
            }
            else
            {
                // Paid branch: a new QuadGoodsIcon is built around mCostIcon on every refresh and
                // becomes mCostQIcon, with a GoodsData that carries only CostGoodID.
                QuadGoodsIcon costIcons = new QuadGoodsIcon(mCostIcon);
                mCostQIcon = costIcons;
                mCostQIcon.AddGoodsTipEvent(false, UIViewID.None);
                GoodsData costData = new GoodsData();
                costData.GoodsID = mModule.CostGoodID;
                costIcons.GoodsDataObject = costData;
                
                // Same cost computation as RefreshCost, repeated here against the icon that was
                // just created.
                int needCount = mModule.LockedIndexList.FindAll(((bool x) => { return x; })).Count;

                // 尘的数量
                mCostDustNum = XingMingManager.GetXiLianCostDustNum(data.GoodsID, needCount);
                costIcons.SetNeedGoodsCount(GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID), mCostDustNum);
                costIcons.SetGoodsCountTextVisibility(UIVisibility.Visible);

                // 金币的数量
                mCostCoinNum = XingMingManager.GetXiLianCostCoinNum(data.GoodsID, needCount);

                long userMoney = Global.GetMoneyByType(MoneyTypes.DoubleJinBi); 
                if (userMoney < mCostCoinNum)
                {
                    mCostNumText.SetColor("960500");
                }
                mCostNumText.text = Global.ToString_Region(mCostCoinNum);

                // Set only here, so the timer flag stays false until the free uses run out.
                mStartTimer = true;

                mCostNumText.Visibility = UIVisibility.Visible;
                mCostIcon.Visibility = UIVisibility.Visible;
                mFreeNumText.Visibility = UIVisibility.Hidden;
                mFreshTimeText.Visibility = UIVisibility.Visible;
                mCostCoinImage.Visibility = UIVisibility.Visible;
            }

            // Both grids use ShowLocked; the right grid differs only by the trailing true
            // argument.
            RefreshAdditionAttrPanel(data, mOldAddAttrGrid, ShowType.ShowLocked);
            RefreshAdditionAttrPanel(data, mNewAddAttrGrid, ShowType.ShowLocked, true);
        }

        public void SaveBtnClick()
        {
            // Only a strictly worse result triggers a prompt; otherwise Save is sent directly.
            if (mOldZhanLi > mNewZhanLi)
            {
                Action<MessageBoxView> onConfirmBtnClick = new Action<MessageBoxView>((MessageBoxView messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                });

                // This handler is passed for the second button and is the one that sends Save; the
                // first button only closes the box.
                Action<MessageBoxView> onCancelBtnClick = new Action<MessageBoxView>((MessageBoxView messageBoxView) =>
                {
                    // mIsSave is set when the request goes out, before any server reply.
                    mIsSave = true;
                    mModule.SendSaveXiLianResult((int)WashPropertyResultType.Save);
                    messageBoxView.CloseWindow();
                });

                MessageBoxView.ShowMessageBox(Global.GetLang("XM_OldBetter"), Global.GetLang("STR_101243"), onConfirmBtnClick, Global.GetLang("STR_101244"), onCancelBtnClick);
            }
            else
            {
                mIsSave = true;
                mModule.SendSaveXiLianResult((int)WashPropertyResultType.Save);
            }
        }

        public void AgainBtnClick()
        {
            // Prompts only when the new result is better and unsaved, since another XiLian would
            // replace it; the second button continues with the same checks as the direct path
            // below.
            if (mNewZhanLi > mOldZhanLi && !mIsSave)
            {
                Action<MessageBoxView> onConfirmBtnClick = new Action<MessageBoxView>((MessageBoxView messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                });

                Action<MessageBoxView> onCancelBtnClick = new Action<MessageBoxView>((MessageBoxView messageBoxView) =>
                {
                    int dustCount = GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID); 
                    long userMoney = Global.GetMoneyByType(MoneyTypes.DoubleJinBi); 

                    // While free uses remain, the coin and dust checks are skipped entirely.
                    if (mModule.UsedFreeFreshNum < mModule.FreeXiLianNum)
                    {
                        mModule.SendXHXiLian();
                    }
                    else
                    {
                        // Coins are checked before dust, so when both are short only the coin hint
                        // appears.
                        if (userMoney >= mCostCoinNum)
                        {
                            if (dustCount >= mCostDustNum)
                            {
                                mModule.SendXHXiLian();
                            }
                            else
                            {
                                Super.HintMainText("XM_DustNotEnough");
                            }
                        }
                        else
                        {
                            Super.HintMainText("XM_CoinNotEnough");
                        }
                    }

                    messageBoxView.CloseWindow();
                });

                MessageBoxView.ShowMessageBox(Global.GetLang("XM_NewBetter"), Global.GetLang("STR_101243"), onConfirmBtnClick, Global.GetLang("STR_101244"), onCancelBtnClick);
            }
            else
            {
                // Same sequence as in SendXHXiLian, using the costs cached by the last refresh.
                int dustCount = GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID); 
                long userMoney = Global.GetMoneyByType(MoneyTypes.DoubleJinBi); 

                if (mModule.UsedFreeFreshNum < mModule.FreeXiLianNum)
                {
                    mModule.SendXHXiLian();
                }
                else
                {
                    if (userMoney >= mCostCoinNum)
                    {
                        if (dustCount >= mCostDustNum)
                        {
                            mModule.SendXHXiLian();
                        }
                        else
                        {
                            Super.HintMainText("XM_DustNotEnough");
                        }
                    }
                    else
                    {
                        Super.HintMainText("XM_CoinNotEnough");
                    }
                }               
            }
        }

        public void OnCloseBtnClick()
        {
            // Unsaved: the second button sends Cancel and closes both the box and the view; the
            // first closes only the box and leaves the view open.
            if (!mIsSave)
            {
                Action<MessageBoxView> onConfirmBtnClick = new Action<MessageBoxView>((MessageBoxView messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                });

                Action<MessageBoxView> onCancelBtnClick = new Action<MessageBoxView>((MessageBoxView messageBoxView) =>
                {
                    mModule.SendSaveXiLianResult((int)WashPropertyResultType.Cancel);
                    messageBoxView.CloseWindow();
                    UIViewManager.Instance.CloseWindow(UIViewID.XMQuickXiLian);
                });

                MessageBoxView.ShowMessageBox(Global.GetLang("XM_NoSave"), Global.GetLang("STR_101243"), onConfirmBtnClick, Global.GetLang("STR_101244"), onCancelBtnClick);
            }
            else
            {
                // Already saved, so nothing is sent before closing.
                UIViewManager.Instance.CloseWindow(UIViewID.XMQuickXiLian);               
            }
        }

        /// <summary>
        /// Its checks mirror AgainBtnClick's direct path: free uses first, then coins, then dust.
        /// </summary>
        public void SendXHXiLian()
        {
            int dustCount = GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID); 
            long userMoney = Global.GetMoneyByType(MoneyTypes.DoubleJinBi); 

            if (mModule.UsedFreeFreshNum < mModule.FreeXiLianNum)
            {
                mModule.SendXHXiLian();
            }
            else
            {
                if (userMoney >= mCostCoinNum)
                {
                    if (dustCount >= mCostDustNum)
                    {
                        mModule.SendXHXiLian();
                    }
                    else
                    {
                        Super.HintMainText("XM_DustNotEnough");
                    }
                }
                else
                {
                    Super.HintMainText("XM_CoinNotEnough");
                }
            }
        }

        public void RileTipClick()
        {
            ShiLiHotfixGameInterface.OpenCommonTipInfoViewByValue(Global.GetLang("XM_FreeFreshTimeInfo"));
        }

        // 获得结果
        public void SaveXiLianResult(EventObject obj)
        {
            // After a save, the new-result column is hidden and only the item's current state
            // remains.
            mNewAddAttrGrid.Visibility = UIVisibility.Collapsed;
            mNewZhanLiBox.Visibility = UIVisibility.Collapsed;
            mNewZhanLiImage.Visibility = UIVisibility.Collapsed;

            GoodsData data = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID, (int)PackType.Main);

            if (data == null) return;

            // 战力
            int zhanLi = (int)GoodsManager.GetEquipZhanLi(data, true);
            // Only the text is updated; the mOldZhanLi field keeps its previous value until the
            // next RefreshPanel.
            mOldZhanLiText.text = Global.ToString_Region(zhanLi);
            (mAgainBtn.GetChildAt(0) as TextBlock).text = Global.GetLang("STR_102138");
            // Stays disabled until RefreshPanel enables it for the next result.
            mSaveBtn.enabled = false;

            // Uses ShowAll here, where RefreshPanel uses ShowLocked.
            RefreshAdditionAttrPanel(data, mOldAddAttrGrid, ShowType.ShowAll);
        }

        public void UpdateMoneyEvent(EventObject obj)
        {
            long userMoney = Global.GetMoneyByType(MoneyTypes.DoubleJinBi); 

            // Unlike RefreshCost, this sets the color in both directions, using the cached
            // mCostCoinNum.
            mCostNumText.SetColor(userMoney < mCostCoinNum ? "960500" : "FFFFFF");
            mCostNumText.text = Global.ToString_Region(mCostCoinNum);
        }

        public void XiLianAgain(EventObject obj)
        {
            // Every XHXiLian event rebuilds the whole panel, which also resets mIsSave.
            RefreshPanel();
        }
    }
}
