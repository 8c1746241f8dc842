/*
 * Builds the title screen: one tab per title stage, an upgrade panel for the next title, a
 * total-attribute panel and a rank flag view. OnOpen binds the widgets, wraps the child prefabs in
 * their helper classes and then calls InitList, which fills the tabs and selects the player's
 * current stage. Tab selection goes through OnClickItem, which also points the rank flag at that
 * tab's row. PlayEffect and PlayUpgradeAnim let outside code drive a tab's effect and the flag
 * animation.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;


namespace AldaRix.GameLogic
{
    public class TouXian_MainView : UIView
    {
        // UI Start
	    public ScrollBox 			   				     mScrollBox_YeQian           ;
   		public TMGridCanvasPanel   					     mTMGridCanvasPanel_85       ;
        public TMButton mCloseBtn;
        // UI End

        public List<TouXian_YeQianItem> ItemList = new List<TouXian_YeQianItem>();

        public TouXian_ShuXingZongLan TotalAttributeUI;
        public TouXian_ShuXing UpgradeUI;

        public RankFlagView RankFlagUI;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();

            #region 获取UI组件
            mScrollBox_YeQian              = mMainWindow.GetWidgetByName("_ScrollBox_YeQian"              ) as ScrollBox;
            mTMGridCanvasPanel_85          = mMainWindow.GetWidgetByName("TMGridCanvasPanel_85"           ) as TMGridCanvasPanel;
            mCloseBtn = mMainWindow.GetWidgetByName("_CloseBtn") as TMButton;
 
            mCloseBtn.OnClick = () => { CloseWindow(true, false, false); };

            UpgradeUI = new TouXian_ShuXing(mMainWindow.GetWidgetByName("TouXian_ShuXing") as PrefabWidget);
            TotalAttributeUI = new TouXian_ShuXingZongLan(mMainWindow.GetWidgetByName("_TouXian_ShuXingZongLan") as PrefabWidget);

            TotalAttributeUI.PrefabWidget_TouXian_ShuXingZongLan.SetVisibility(true);
            RankFlagUI = new RankFlagView(mMainWindow.GetWidgetByName("TouXian_QiZi") as PrefabWidget);

            #endregion

            #region 调用内容
            InitList();
            #endregion

            TouXianModule.Instance.bCanUpgrade = true;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/TouXian/JunXian_Main";
        }


        protected override void OnUpdate()
        {
            base.OnUpdate();
        }

        #region 调用内容

        public void InitList()
        {
            ItemList.Clear();

            mTMGridCanvasPanel_85.ClearChildren();

            // Only rows with TitleLv 1 become tabs, added in the config's enumeration order; the
            // lookups below index ItemList by TitleStage - 1, so they rely on one level-1 row per
            // stage arriving in stage order.
            foreach (var item in ConfigVO<FightTitleVO>.Instance.GetData())
            {
                if (item.Value != null)
                {
                    if (item.Value.TitleLv == 1)
                    {
                        TouXian_YeQianItem itemSub = new TouXian_YeQianItem(item.Value, OnClickItem);

                        mTMGridCanvasPanel_85.AddChildToReposition(itemSub.MainWindow, true);

                        itemSub.InitData();

                        ItemList.Add(itemSub);
                    }
                }
            }

            FightTitleVO ValueCur = TouXianModule.GetCurrentTitleVO();
            if (ValueCur != null)
            {
                // A current title in stage 3, for example, scrolls to and selects ItemList[2].
                // With no current title the first tab is selected, which needs at least one tab.
                mScrollBox_YeQian.ScrollWidgetIntoViewWidget(ItemList[ValueCur.TitleStage - 1].MainWindow);

                OnClickItem(ItemList[ValueCur.TitleStage - 1], false);
            }
            else
            {
                mScrollBox_YeQian.ScrollToStart();
                OnClickItem(ItemList[0], false);
            }

            FightTitleVO ValueNext = TouXianModule.GetNextTitleVO();
            // With no next title the upgrade panel is hidden instead of filled.
            if (ValueNext != null)
            {
                UpgradeUI?.SetData(ValueNext);
            }
            else
            {
                UpgradeUI?.PrefabWidget_TouXian_ShuXing.SetVisibility(false);
            }

            TotalAttributeUI?.Refresh();

            // Runs after OnClickItem, so it overrides the flag set there: it shows the current
            // title, or the next one with the second argument true when no title is held.
            RankFlagUI?.InitData(ValueCur == null ? ValueNext : ValueCur, ValueCur == null);
        }

        /// <summary>
        /// Clears the selection on every tab, and with bManualSelected also hides every tab's
        /// effect, then selects Item and shows its row on the rank flag; a null Item only clears
        /// the selection.
        /// </summary>
        public void OnClickItem(TouXian_YeQianItem Item, bool bManualSelected = false)
        {
            for (int i = 0; i < ItemList.Count; ++i)
            {
                if (ItemList[i] != null)
                {
                    ItemList[i].SetSelect(false);
                    if (bManualSelected)
                    {
                        ItemList[i].ShowEffect(false);
                    }
                }
            }

            if (Item != null)
            {
                Item.SetSelect(true);
                RankFlagUI?.InitData(Item.mVO);
            }
        }

        public void SelectCurrentLevel()
        {
            FightTitleVO ValueCur= TouXianModule.GetCurrentTitleVO();
            if (ValueCur != null)
            {
                OnClickItem(ItemList[ValueCur.TitleStage - 1], false);
                // Replaces the stage row that OnClickItem gave the flag with the exact current
                // title row.
                RankFlagUI?.InitData(ValueCur);
            }
        }

        /// <summary>
        /// Returns what RankFlagView.PlayAnim returns for id, or 0 when there is no flag view.
        /// </summary>
        public float PlayUpgradeAnim(int id)
        {
            if (RankFlagUI != null)
                return RankFlagUI.PlayAnim(id);
            return 0;
        }

        public void PlayEffect(int id)
        {
            // Only ids whose last two digits are 01 show an effect; for example 301 % 100 = 1, and
            // that row's TitleStage picks the tab. A missing row falls back to the first tab.
            if ((id % 100) == 1)
            {
                FightTitleVO fightTitle = ConfigVO<FightTitleVO>.Instance.GetData(id);
                int index_0 = 0;
                if (fightTitle != null)
                {
                    index_0 = fightTitle.TitleStage - 1;
                }

                if (ItemList[index_0] != null)
                    ItemList[index_0].ShowEffect(true);
            }

        }

        #endregion

        public override PELLAREX.Widget GetGuideWidget(string GuideWidgetName)
        {
            // The guide asks for the upgrade button by this name; the button lives in the upgrade
            // sub-view, so it is returned from there, or null if not bound.
            if (GuideWidgetName == "_TMButton_Ling")
            {
                if (UpgradeUI != null && UpgradeUI.TMButton_Ling != null)
                {
                    return UpgradeUI.TMButton_Ling;
                }
                return null;
            }
            else
            {
                return base.GetGuideWidget(GuideWidgetName);
            }
        }
    }
}
