/*
 * Shows the level-up screen for the star-soul item whose id is in mModule.LastSelectID and sends
 * level-up requests for it, one at a time or automatically. RefreshPanel draws either the
 * max-level view or, below max, each attribute's current and next value plus the dust and coin
 * cost. It caches those costs in mCostDustNum and mCostCoinNum for the checks in OnAutoLvUpClick
 * and OnLvUpClick. A DispatcherTimer started in OnOpen ticks every StarAutoLvlupCD seconds for the
 * window's lifetime, and while mIsStart is set each tick calls OnLvUpClick. XHLevelUp and
 * XHChangeSelect events redraw the panel, which updates the cached costs for the next request.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class XingHunLevelUpView : XingMingBase
    {
        public List<PELLAREX.PrefabWidget> mBasicAttrList = new List<PELLAREX.PrefabWidget>();

        public PELLAREX.TMGridCanvasPanel mBasicAttrLvUpGrid;

        public PELLAREX.PrefabWidget mCostIcon;

        public PELLAREX.TextBlock mCostNumText;

        public PELLAREX.TMButton mAutoLevUpBtn;

        public PELLAREX.TMButton mLevelUpBtn;

        public PELLAREX.CanvasPanel mMaxLevelTipPanel;

        public PELLAREX.CanvasPanel mCostCanvasPanel;

        public PELLAREX.CanvasPanel mAutoLvUpEffect;

        public QuadGoodsIcon mCostIconUI;

        public PELLAREX.TMImage mLvUpBtnRedPoint;

        /// <summary>
        /// Runs from OnOpen until OnClose disposes it, whether or not auto level-up is on.
        /// </summary>
        public GameFramework.DispatcherTimer mAutoLvUp;

        /// <summary>
        /// Auto level-up switch; OnAutoLvUpClick sets and clears it, and a failed cost check in
        /// OnLvUpClick also clears it.
        /// </summary>
        public bool mIsStart = false;

        /// <summary>
        /// Coin cost of the next level; only the below-max branch of RefreshPanel updates it.
        /// </summary>
        public int mCostCoinNum = 0;

        /// <summary>
        /// Dust item count needed for the next level; set alongside mCostCoinNum.
        /// </summary>
        public int mCostDustNum = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            ZalbeRia.Debug.LogError("Open XingHunLevelUpView ............");
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            base.OnOpen(parameters);

            mMaxLevelTipPanel = MainWindow.GetWidgetByName("LevelMax_Panel") as PELLAREX.CanvasPanel;
            mBasicAttrLvUpGrid = MainWindow.GetWidgetByName("BasicAtributeList") as PELLAREX.TMGridCanvasPanel;
            mCostNumText = MainWindow.GetWidgetByName("CostNumText") as PELLAREX.TextBlock;
            mAutoLevUpBtn = MainWindow.GetWidgetByName("AutoLevUpBtn") as PELLAREX.TMButton;
            mLevelUpBtn = MainWindow.GetWidgetByName("LevelUpBtn") as PELLAREX.TMButton;
            mCostCanvasPanel = MainWindow.GetWidgetByName("LevelUpCostPanel") as PELLAREX.CanvasPanel;
            mAutoLvUpEffect = MainWindow.GetWidgetByName("AutoLevupEffect") as PELLAREX.CanvasPanel;
            mCostIcon = MainWindow.GetWidgetByName("CostIcon") as PELLAREX.PrefabWidget;
            mLvUpBtnRedPoint = MainWindow.GetWidgetByName("TMImage_Tip") as PELLAREX.TMImage;

            // InitPanel runs after all widget lookups because RefreshPanel uses them, and it does
            // nothing if LastSelectID does not resolve to an item.
            InitPanel();

            mAutoLevUpBtn.OnClick = OnAutoLvUpClick;
            mLevelUpBtn.OnClick = OnLvUpClick;
            mAutoLvUp = new GameFramework.DispatcherTimer("AutoLvUp");
            // The tick interval comes from config, so auto level-up sends at most one request per
            // interval.
            mAutoLvUp.IntervalSeconds = UnifiedConfig.SpecialPara.GetFloatData(SpecialParamsID.StarAutoLvlupCD);
            mAutoLvUp.Tick = AutoLvUpTick;
            mAutoLvUp.Start();

            RegisterUIEvent(EventType.UpdateMoney, UpdateMoneyEvent);
            RegisterUIEvent(EventType.XHLevelUp, RefreshEvent);
            RegisterUIEvent(EventType.XHChangeSelect, RefreshEvent);

        }

        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/XHLevelUp";
        }

        public void InitPanel()
        {
            GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID);
            if (goodsData == null)
                return;
            RefreshPanel(goodsData);
        }

        public void RefreshPanel(GoodsData data)
        {
            // Attribute rows are rebuilt from scratch on every refresh.
            mBasicAttrLvUpGrid.ClearChildren();
            // Only an exact match with GetXHMaxLevel counts as max level.
            if (data.Forge_level == XingMingManager.GetXHMaxLevel(data.GoodsID))
            {
                RefreshBasicInfoPanel(data);
                XingHunBasicVO bvo = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);
                // BasicInfoList and LvUpAddProValList are indexed together, so the second must
                // have at least as many entries as the first.
                for (int i = 0; i < bvo.BasicInfoList.Count; i++)
                {
                    PELLAREX.PrefabWidget basicAtrbute = PELLAREX.PrefabWidget.LoadUI("/Game/UI/XingMing/BasicAtributeItem");
                    (basicAtrbute.GetWidgetByName("Name") as PELLAREX.TextBlock).text = XingMingManager.GetAttrNameByType(bvo.BasicInfoList[i].AttrType);
                    (basicAtrbute.GetWidgetByName("Value") as PELLAREX.TextBlock).text = XingMingManager.GetShowBasicValue(data, bvo.BasicInfoList[i], bvo.LvUpAddProValList[i], false).ToString();
                    mBasicAttrLvUpGrid.AddChildToReposition(basicAtrbute);
                }
                mMaxLevelTipPanel.Visibility = PELLAREX.UIVisibility.Visible;
                mCostCanvasPanel.Visibility = PELLAREX.UIVisibility.Hidden;
            }
            else
            {
                mMaxLevelTipPanel.Visibility = PELLAREX.UIVisibility.Hidden;
                mCostCanvasPanel.Visibility = PELLAREX.UIVisibility.Visible;
                RefreshBasicInfoPanel(data);
                XingHunBasicVO bvo = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);
                for (int i = 0; i < bvo.BasicInfoList.Count; i++)
                {
                    PELLAREX.PrefabWidget basicAtrbuteLvUp = PELLAREX.PrefabWidget.LoadUI("/Game/UI/XingMing/LevelUpBasicAtriItem");
                    RefreshBasicAttr(basicAtrbuteLvUp, data, bvo, i);
                    mBasicAttrLvUpGrid.AddChildToReposition(basicAtrbuteLvUp);
                }

                // Both costs are looked up from the current Forge_level, so each successful
                // level-up changes them on the next refresh.
                mCostDustNum = XingMingManager.GetLvUpCostDustNum(data.Forge_level);
                // The cost icon is rebuilt on each refresh around a bare GoodsData that carries
                // only CostGoodID, showing the owned count against mCostDustNum.
                mCostIconUI = new QuadGoodsIcon(mCostIcon);
                GoodsData xhFm = new GoodsData();
                xhFm.GoodsID = mModule.CostGoodID;
                mCostIconUI.GoodsDataObject = xhFm;
                mCostIconUI.SetGoodsCountTextVisibility(PELLAREX.UIVisibility.Visible);
                mCostIconUI.SetNeedGoodsCount(GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID, false), mCostDustNum, false);

                long myMoneyNum = GameFramework.Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
                mCostCoinNum = XingMingManager.GetLvUpCostCoinNum(data.Forge_level);
                // RefreshPanel only sets the shortage color; UpdateMoneyEvent later switches
                // between the shortage and normal colors as the balance changes.
                if (myMoneyNum < mCostCoinNum)
                {
                    mCostNumText.SetColor("960500");
                }
                mCostNumText.text = GameFramework.Global.ToString_Region(mCostCoinNum);
                mLvUpBtnRedPoint.Visibility = (XingMingManager.IsCanLevUp(data) == true) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// Fills one row: Value shows the current figure and NewValue the figure with the level-up
        /// increment (last argument true), colored with the quality-1 color.
        /// </summary>
        public void RefreshBasicAttr(PELLAREX.PrefabWidget basicAttr, GoodsData data, XingHunBasicVO bvo, int i)
        {
            (basicAttr.GetWidgetByName("Name") as PELLAREX.TextBlock).text = XingMingManager.GetAttrNameByType(bvo.BasicInfoList[i].AttrType);
            (basicAttr.GetWidgetByName("Value") as PELLAREX.TextBlock).text = XingMingManager.GetShowBasicValue(data, bvo.BasicInfoList[i], bvo.LvUpAddProValList[i], false);
            PELLAREX.TextBlock newValue = basicAttr.GetWidgetByName("NewValue") as PELLAREX.TextBlock;
            newValue.SetColor(UIHelper.GetColorByQuality(1));
            newValue.text = XingMingManager.GetShowBasicValue(data, bvo.BasicInfoList[i], bvo.LvUpAddProValList[i], true);
        }
        public void RefreshEvent(EventObject obj)
        {
            GoodsData data = GoodsManager.GetGoodsDataByDbID(mModule.LastSelectID);
            if (data == null)
                return;
            RefreshPanel(data);
        }

        public void OnAutoLvUpClick()
        {
            // Starting requires both costs to be affordable now; pressing again while running just
            // stops it. The button text is reset to STR_102136 by the next tick, not here.
            if (!mIsStart)
            {
                //检查物品
                int myItemNum = GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID, false);
                //检查金币
                long myMoneyNum = GameFramework.Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
                if (myMoneyNum >= mCostCoinNum)
                {
                    if (myItemNum >= mCostDustNum)
                    {
                        mIsStart = true;   //修改开关，开始自动升级
                        mAutoLvUpEffect.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
                        (mAutoLevUpBtn.GetChildAt(0) as PELLAREX.TextBlock).text = AldaRix.GameFramework.Global.GetLang("STR_102135");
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
            else
            {
                mIsStart = false;
                mAutoLvUpEffect.Visibility = PELLAREX.UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// While stopped, each tick re-applies the hidden effect and the idle button text, so
        /// stopping from any path updates the button within one interval.
        /// </summary>
        public void AutoLvUpTick(object sender, EventArgs e)
        {
            if (mIsStart)
            {
                OnLvUpClick();
            }
            else
            {
                mAutoLvUpEffect.Visibility = PELLAREX.UIVisibility.Hidden;
                (mAutoLevUpBtn.GetChildAt(0) as PELLAREX.TextBlock).text = AldaRix.GameFramework.Global.GetLang("STR_102136");
            }
        }

        /// <summary>
        /// Coins are checked before dust, so with both short only the coin hint shows. A failed
        /// check also clears mIsStart, which ends auto mode on the next tick.
        /// </summary>
        public void OnLvUpClick()
        {
            int myItemNum = GoodsManager.GetTotalGoodsCountByID(mModule.CostGoodID, false);
            long myMoneyNum = GameFramework.Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
            ZalbeRia.Debug.LogError("升级 | " + myItemNum + " | " + myMoneyNum + " | " + mCostDustNum + " |" + mCostCoinNum);
            if (myMoneyNum >= mCostCoinNum)      //检查金币数量
            {
                if (myItemNum >= mCostDustNum)      //检查道具数量
                {
                    // Sends the request without changing the cached costs; the refresh on the
                    // XHLevelUp event supplies the next level's costs.
                    mModule.SendXHLevelUp();
                }
                else
                {
                    mIsStart = false;
                    Super.HintMainText("XM_DustNotEnough");
                }
            }
            else
            {
                mIsStart = false;
                Super.HintMainText("XM_CoinNotEnough");
            }
        }

        public void UpdateMoneyEvent(EventObject obj)
        {
            long myMoneyNum = GameFramework.Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
            // Recolors the cost text against the new balance, using the cost cached by the last
            // refresh.
            mCostNumText.SetColor(myMoneyNum < mCostCoinNum ? "960500" : "FFFFFF");
            mCostNumText.text = GameFramework.Global.ToString_Region(mCostCoinNum);
        }
        protected override void OnClose()
        {
            // Disposing and nulling the timer stops ticks from reaching a closed view.
            if (mAutoLvUp != null)
            {
                mAutoLvUp.Dispose();   //释放定时器
                mAutoLvUp = null;
            }
        }
    }
}
