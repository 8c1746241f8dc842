/*
 * Holds the client-side table of activity tabs and reports which of them are open. Each list
 * method walks ActivityTabs and narrows it by UI view or by type. It then asks the hotfix
 * YunYingActivityModule about each remaining tab, making one hotfix call per tab.
 * GetActiveTabLists and GetActiveTabListsByType then order the tabs by Sort ascending, while
 * GetActiveTabIdList keeps dictionary order. Nothing in this class fills ActivityTabs, so other
 * code must load it before these methods return anything.
 */
using System;
using Server;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class YunYingActivityMainModule
    {
        /// <summary>
        /// This is a shared static table keyed by int. The list methods below only read it and
        /// never change it.
        /// </summary>
        public static Dictionary<int, MActivityTabItem> ActivityTabs = new Dictionary<int, MActivityTabItem>();

        public static bool IsActivityOpen(MActivityTabItem tabItem)
        {
            // Each tab is passed as the single argument, and the module's boxed bool decides
            // whether the tab is open.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.YunYingActivityModule", "IsActivityOpen",tabItem);          
        }

        /// <summary>
        /// 没有uitType检测的TabId列表
        /// </summary>
        /// <returns></returns>
        public static List<int> GetActiveTabIdList(int uiviewID = 0)
        {
            List<int> openList = new List<int>();
            foreach (var item in ActivityTabs)
            {
                MActivityTabItem tabData = item.Value;
                // A positive view ID keeps only tabs whose UIID matches. A value of 0 or less
                // keeps every tab.
                if (uiviewID > 0)
                {
                    if (tabData.UIID == uiviewID)
                    {
                        if (IsActivityOpen(tabData))
                        {
                            // The list collects each tab's ActID, not its dictionary key.
                            openList.Add( tabData.ActID);
                        }
                    }
                }
                else
                {
                    if (IsActivityOpen(tabData))
                    {
                        openList.Add( tabData.ActID);
                    }
                }
            }
            return openList;
        }

        /// <summary>
        /// 所有活动TabId列表
        /// </summary>
        public static List<MActivityTabItem> GetActiveTabLists(int uiviewID = 0)
        {
            List<MActivityTabItem> openList = new List<MActivityTabItem>();
            foreach (var item in ActivityTabs)
            {
                MActivityTabItem tabData = item.Value;
                if (uiviewID > 0)
                {
                    if (tabData.UIID == uiviewID)
                    {
                        if (IsActivityOpen(tabData))
                        {
                            openList.Add(tabData);
                        }
                    }
                }
                else
                {
                    if (IsActivityOpen(tabData))
                    {
                        openList.Add(tabData);
                    }
                }
            }

            // The sort is ascending by Sort, so Sort 5 comes before 10. List.Sort is not stable,
            // so tabs with equal Sort values may come out in any order.
            openList.Sort((MActivityTabItem a, MActivityTabItem b) =>
            {
                return a.Sort - b.Sort;
            });

            return openList;
        }


        /// <summary>
        /// 没有uitType检测的TabId列表
        /// </summary>
        /// <returns></returns>
        public static List<MActivityTabItem> GetActiveTabListsByType(List<int> withOutList,int type)
        {
            List<MActivityTabItem> openList = new List<MActivityTabItem>();
            foreach (var item in ActivityTabs)
            {
                MActivityTabItem tabData = item.Value;
                // A type of 0 or less returns an empty list, because only a positive type adds
                // tabs.
                if (type > 0)
                {
                    // Tabs whose ActID is in withOutList are left out, so withOutList must be
                    // non-null whenever type is positive.
                    if (tabData.Type == type && !withOutList.Contains(tabData.ActID))
                    {
                        if (IsActivityOpen(tabData))
                        {
                            openList.Add(tabData);
                        }
                    }                
                }
            }
            openList.Sort((MActivityTabItem a, MActivityTabItem b) =>
            {
                return a.Sort - b.Sort;
            });
            return openList;
        }
    }
}
