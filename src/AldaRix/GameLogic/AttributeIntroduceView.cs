/*
 * Shows a window of role attributes grouped by type. It loads the layout, finds the tab, item and
 * scroll boxes, and builds one tab per type from the RoleTipVO config entries that are flagged for
 * display. Opening the window, or clicking a tab, calls UpdateRight. UpdateRight fills the
 * right-hand list with that type's entries sorted by display order, reusing AttributeItem widgets
 * from mAttributeItems and removing extras. mCurTab holds the selected tab so its highlight can be
 * cleared on the next click, and OnClose drops both.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class AttributeIntroduceView : UIView
    {
        /// <summary>
        /// Pool of row widgets whose indexes match the children of mAttributeItemBox; rows are
        /// reused across tab switches rather than rebuilt.
        /// </summary>
        public List<AttributeItem> mAttributeItems = new List<AttributeItem>();



        public VerticalBox mAttributeTabBox;
        public VerticalBox mAttributeItemBox;
        public ScrollBox mAttributeScrollBox;
        public AttributeTabItem mCurTab;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            mAttributeTabBox = mMainWindow.GetWidgetByName("VerticalBox_153") as VerticalBox;
            mAttributeItemBox = mMainWindow.GetWidgetByName("VerticalBox_269") as VerticalBox;
            mAttributeScrollBox = mMainWindow.GetWidgetByName("ScrollBox_153") as ScrollBox;

            // Both boxes are emptied first so that child indexes line up with mAttributeItems,
            // which UpdateRight relies on when it removes rows by index.
            mAttributeItemBox.ClearChildren();
            mAttributeTabBox.ClearChildren();
            TMButton _Close = mMainWindow.GetWidgetByName("_Close") as TMButton;
            _Close.OnClick = CloseWindow;
            InitDataList();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/ShuXingShuoMing";
        }

        protected override void OnClose()
        {
            if (mAttributeItems != null)
            {
                mAttributeItems.Clear();
                mAttributeItems = null;
            }
            if (mCurTab != null)
            {
                mCurTab = null;
            }
           
        }

        public void InitDataList()
        {
            Dictionary<int, string> allTab = new Dictionary<int, string>();
            Dictionary<int, List<RoleTipVO>> allItem = new Dictionary<int, List<RoleTipVO>>();
            var allData = ConfigVO<RoleTipVO>.Instance.GetData();
            foreach (var pair in allData)
            {
                if (!pair.Value.PropShowTips) continue;

                // The first displayable entry seen for a type supplies the tab label, and later
                // names for the same type are ignored.
                if (!allTab.ContainsKey(pair.Value.PropType)) allTab.Add(pair.Value.PropType, pair.Value.TypeName);

                if (!allItem.ContainsKey(pair.Value.PropType))
                {
                    var list = new List<RoleTipVO>();
                    list.Add(pair.Value);
                    allItem.Add(pair.Value.PropType, list);
                }
                else
                {
                    allItem[pair.Value.PropType].Add(pair.Value);
                }
            }
            var tab = allTab.ToList();
            if (tab.Count > 1)
            {
                // Tabs are ordered by ascending type key, so types seen as 3, 1, 2 give tabs 1, 2,
                // 3.
                tab.Sort((x1, x2) => { return x1.Key - x2.Key; });
            }
            //生成左边的tabItem
            for (int i = 0; i < tab.Count; i++)
            {
                var pair = tab[i];
                // The callback captures allItem, so each click looks up that type's list, which
                // UpdateRight then sorts in place.
                AttributeTabItem item = new AttributeTabItem(pair.Key, pair.Value, (tabItem, type) =>
                 {
                     if (mCurTab != null) mCurTab.Select = false;
                     tabItem.Select = true;
                     mCurTab = tabItem;
                     UpdateRight(type, allItem[type]);
                 });

                mAttributeTabBox.AddChild(item.MainWidget);
                // Only the first tab starts selected and fills the right side. If no entries are
                // displayable, no tabs are made and the list stays empty.
                item.Select = i == 0;
                if (i == 0)
                {
                    mCurTab = item;
                    UpdateRight(pair.Key, allItem[pair.Key]);
                }
            }
        }

        public void UpdateRight(int type, List<RoleTipVO> allItems)
        {
            // Resets the scroll so a newly chosen type's list starts at the top.
            mAttributeScrollBox.ScrollToStart();
       
            //右边的属性
            int allItemsCount = 0;
            allItems.Sort((RoleTipVO a, RoleTipVO b) =>
                     {
                         return a.PropShowTipsSort.CompareTo(b.PropShowTipsSort);
                     });
            foreach (var roleTipItem in allItems)
            {
                int roleProID = roleTipItem.ID;
                string itemName = roleTipItem.Name;
                string itemValue;
                // A property missing from the current role's dictionary falls back to the
                // basic-properties logic. Its string is reformatted only if it parses as a number;
                // otherwise it is shown as returned.
                if (!Global.Data.CurrentPropData.DicProperty.ContainsKey(roleProID))
                {
                    var logic = ModuleManager.Instance.GetUILogic<BasePropertiesLogic>();
                    itemValue = logic.TryGetBasicValue(roleProID);
                    double value;
                    if (double.TryParse(itemValue, out value))
                    {
                        itemValue = GetValue(!roleTipItem.IsPercent, value);
                    }
                }
                else
                {
                    itemValue = GetValue(!roleTipItem.IsPercent, Global.GetCurrentRoleProp(2, roleProID));
                }
                AttributeItem item = null;
                // Reuses the row at the same index if the pool has one. Otherwise it creates a row
                // and appends it to both the pool and the box, keeping their indexes aligned.
                if (allItemsCount < mAttributeItems.Count && mAttributeItems.Count > 0)
                {
                    item = mAttributeItems[allItemsCount];
                }
                else
                {
                    item = new AttributeItem();
                    mAttributeItems.Add(item);
                    mAttributeItemBox.AddChild(item.MainWidget);
                }

                item.Initialize(itemName, itemValue, roleTipItem.NameDdes);
                allItemsCount++;
            }
            // Removes surplus rows from the end. For example, a pool of 7 after a 4-entry tab
            // loses indexes 6, 5 and 4.
            for (int i = mAttributeItems.Count - 1; i >= allItemsCount; i--)
            {
                mAttributeItemBox.RemoveChildAt(i);
                mAttributeItems.RemoveAt(i);
            }
        }

        /// <summary>
        /// For percent values, 0.125 becomes 12.5, goes through Global.CalcuateDouble and gets a
        /// "%" suffix. For integer values, the cast truncates, so 3.9 shows as 3.
        /// </summary>
        public string GetValue(bool isInt, double value)
        {
            if (!isInt)
            {
                double percent = Global.CalcuateDouble(value * 100, 1, false);
                return Global.ToString_Region(percent) + "%";
            }
            else
            {
                return Global.ToString_Region((int)value);
            }
        }
    }
}
