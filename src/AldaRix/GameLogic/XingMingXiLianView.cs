/*
 * Shows the XiLian panel for the soul whose id is stored in the shared module's LastSelectID: it
 * loads its layout, binds the XiLian and rule-tip buttons, draws once, then redraws on XiLian,
 * save and window-open events. The display depends on free attempts: while UsedFreeFreshNum is
 * below FreeXiLianNum it shows the remaining free count, otherwise it builds a cost icon, computes
 * dust and coin costs from the soul's goods id and the number of locked entries, and sets the
 * timer flag. XiLianClick repeats the same free-or-paid test before sending the request, and coin
 * changes only recolour the stored coin cost.
 */
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 星魂洗练界面
    /// </summary>
    public class XingMingXiLianView:XingMingBase
    {

        #region 界面控件
        public PrefabWidget mCostIcon;//消耗材料
        public TMImage mCostCoinImage;

        public TMImage mXiLianBtnRedPoint;
        public TextBlock mCostNumText;//消耗材料数
        public TextBlock mFreshTimeText;//刷新时间
        public TextBlock mFreeNumText;//免费次数
        public TMGridCanvasPanel mAdditionGrid;//附加属性
        public TMButton mXiLianBtn;//洗练按钮
        public TMButton mRuleTipBtn;//规则tips

        #endregion
        /// <summary>
        /// Assigned only in the paid branch of RefreshPanel; RefreshCost expects that branch to
        /// have run.
        /// </summary>
        public QuadGoodsIcon mCostQIcon;//消耗物品
        /// <summary>
        /// Cached by RefreshPanel and RefreshCost, and read by XiLianClick and UpdateMoneyEvent
        /// without being recomputed.
        /// </summary>
        public int mCostCoinNum;//消耗的材料数
        public int mCostDustNum;//尘埃消耗
        #region 生命周期
        protected internal override void OnOpen(params object[] parameters)
        {
            Debug.LogError("OnOpen XingMingXiLianView。。。。。。。。。。。。。。。");
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();
            // The base OnOpen runs after this view's layout is loaded and added to the viewport.
            base.OnOpen(parameters);
            mAdditionGrid = mMainWindow.GetWidgetByName("AdditionAtriGrid") as TMGridCanvasPanel;

            mCostIcon = mMainWindow.GetWidgetByName("CostIcon") as PrefabWidget;
            mCostNumText = mMainWindow.GetWidgetByName("CostNumText") as TextBlock;
            mXiLianBtn = mMainWindow.GetWidgetByName("AutoXiLianBtn") as TMButton;
            mRuleTipBtn = mMainWindow.GetWidgetByName("RuleTipBtn") as TMButton;
            mFreshTimeText = mMainWindow.GetWidgetByName("FreshTimeText") as TextBlock;
            mFreeNumText = mMainWindow.GetWidgetByName("FreeNumText") as TextBlock;
            mCostCoinImage = mMainWindow.GetWidgetByName("CostImage") as TMImage;
            mXiLianBtnRedPoint = mMainWindow.GetWidgetByName("TMImage_Tip") as TMImage;
            mXiLianBtn.OnClick = XiLianClick;
            mRuleTipBtn.OnClick = RileTipClick;
            // The first draw happens before the events are registered.
            RefreshPanel();
            RegisterUIEvent(EventType.UpdateMoney, UpdateMoneyEvent);
            RegisterUIEvent(EventType.XHXiLian, RefreshEvent);
            RegisterUIEvent(EventType.XHXiLianSave, RefreshEvent);
            RegisterUIEvent(EventType.XHOpenXiLaianWind, RefreshEvent);
        }

        /// <summary>
        /// 界面路径
        /// </summary>
        /// <returns></returns>
        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/XHXiLian";
        }
        /// <summary>
        /// 界面更新
        /// </summary>
        protected override void OnUpdate()
        {
            // Every update passes the refresh-time text to the base UpdateRefresh.
            UpdateRefresh(mFreshTimeText);
        }
        #endregion
        public void RefreshEvent(EventObject obj)
        {
            // Events are ignored when the selected id no longer resolves to an item.
            var item = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID);
            if (item == null) return;
            RefreshPanel();
            RefreshCost();
        }


        /// <summary>
        /// 刷新消耗显示(锁定需要操作)
        /// </summary>
        public override void RefreshCost()
        {
            Debug.LogError("刷新消耗........");
            // Costs are recomputed only when the free attempts are used up.
            if (mModule.UsedFreeFreshNum >= mModule.FreeXiLianNum)
            {
                var data = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID);
                if (data == null) return;
                // The locked count is the number of true entries, e.g. [true, false, true] gives
                // 2, and it feeds both cost lookups.
                int suoDingNum = mModule.LockedIndexList.FindAll(x => x == true).Count;
                mCostDustNum = XingMingManager.GetXiLianCostDustNum(data.GoodsID, suoDingNum);
                // Shows the owned amount of the cost goods against the dust needed.
                mCostQIcon.SetNeedGoodsCount(GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID), mCostDustNum, false);
                mCostQIcon.SetGoodsCountTextVisibility(UIVisibility.Visible);
                mCostCoinNum = XingMingManager.GetXiLianCostCoinNum(data.GoodsID, suoDingNum);
                mCostNumText.text = Global.ToString_Region(mCostCoinNum);
                

            }
        }

        public void RefreshPanel()
        {
            Debug.LogError( "收到用过的免费洗练次数 | " + mModule.UsedFreeFreshNum);
            Server.Data.GoodsData data = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID);
            if (data == null) return;
            RefreshBasicInfoPanel(data);
            RefreshAdditionAttrPanel(data, mAdditionGrid);
            // Free state: with FreeXiLianNum 3 and UsedFreeFreshNum 1, the text reads 2/3, and the
            // cost widgets are hidden.
            if (mModule.UsedFreeFreshNum < mModule.FreeXiLianNum)
            {
                mFreeNumText.text = string.Format("{0}/{1}", Global.ToString_Region(mModule.FreeXiLianNum - mModule.UsedFreeFreshNum), Global.ToString_Region(mModule.FreeXiLianNum));
                mFreeNumText.Visibility = UIVisibility.Visible;
                mFreshTimeText.Visibility = UIVisibility.Collapsed;
                mCostNumText.Visibility = UIVisibility.Hidden;
                mCostIcon.Visibility = UIVisibility.Hidden;
                mCostCoinImage.Visibility = UIVisibility.Hidden;
            }
            else
            {
            
                // A new icon wrapper is built around the same widget on each paid redraw, with tip
                // data that carries only the goods id.
                QuadGoodsIcon qGoodsIcon = new QuadGoodsIcon(mCostIcon);
                mCostQIcon = qGoodsIcon;
                mCostQIcon.AddGoodsTipEvent();
                Server.Data.GoodsData tipsData = new Server.Data.GoodsData();
                tipsData.GoodsID =mModule.CostGoodID;
                qGoodsIcon.GoodsDataObject = tipsData;
                int suoDingNum = mModule.LockedIndexList.FindAll(x => x == true).Count;
                mCostDustNum = XingMingManager.GetXiLianCostDustNum(data.GoodsID, suoDingNum);
                qGoodsIcon.SetNeedGoodsCount(GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID), mCostDustNum, false);
                qGoodsIcon.SetGoodsCountTextVisibility(UIVisibility.Visible);
                mCostCoinNum=XingMingManager.GetXiLianCostCoinNum( data.GoodsID,suoDingNum);
                long totalCoin=Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
                // The colour changes only when coin is short; UpdateMoneyEvent sets it in both
                // directions.
                if (totalCoin < mCostCoinNum)
                {
                    mCostNumText.SetColor("960500");
                }
                mCostNumText.text = Global.ToString_Region(mCostCoinNum);
                mStartTimer = true;
                mCostNumText.Visibility = UIVisibility.Visible;
                mCostIcon.Visibility = UIVisibility.Visible;
                mFreeNumText.Visibility = UIVisibility.Collapsed;
                mFreshTimeText.Visibility = UIVisibility.Visible;
                mCostCoinImage.Visibility = UIVisibility.Visible;
            }
            // The button red point uses the same tab-8003 check as the main panel's tab.
            mXiLianBtnRedPoint.Visibility = XingMingManager.IsShowTabRedPoint(8003) ? UIVisibility.Visible : UIVisibility.Hidden;
        }
        /// <summary>
        /// 自动洗练按钮的点击响应事件
        /// </summary>
        public void XiLianClick()
        {
            int totalDust = GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID);
            long totalCoin = Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
            Debug.LogError("洗练 | " + totalDust + " | " + totalCoin + " | " + mCostDustNum+" |"+mCostCoinNum);
            // Free attempts skip all cost checks.
            if (mModule.UsedFreeFreshNum < mModule.FreeXiLianNum)
            {
                mModule.SendXHXiLian();
                return;
            }
            // Coin is checked before dust, so when both are short only the coin hint appears.
            if (totalCoin >= mCostCoinNum)
            {
                if (totalDust >= mCostDustNum)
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
        public void UpdateMoneyEvent(EventObject obj)
        {
            long totalCoin = Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
            // Uses the cached coin cost; a money change does not recompute it.
            mCostNumText.SetColor(totalCoin < mCostCoinNum ? "960500" : "FFFFFF");
            mCostNumText.text = Global.ToString_Region(mCostCoinNum);
        }


        /// <summary>
        /// 点击洗练Tips
        /// </summary>
        public void RileTipClick()
        {
            ShiLiHotfixGameInterface.OpenCommonTipInfoViewByValue(Global.GetLang("XM_FreeFreshTimeInfo"));
          
        }

      
    }
}
