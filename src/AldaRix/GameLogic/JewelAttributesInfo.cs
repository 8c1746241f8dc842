/*
 * Builds the attribute rows for one grid of a panel, but only when that grid's name appears in
 * attGridNameList. It merges the optional hidden-attribute dictionary with dicData by key, adds
 * one label per merged entry, adds the sprite if one is named, and finally calls ClearPanelObject
 * on the grid.
 */
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 宝石属性信息
    /// </summary>
    public partial class JewelAttributesInfo
    {
        /// <summary>
        /// 创建属性item
        /// </summary>
        public static void CreateAttributeItemUIAndSpecialColor(PELLAREX.BasePanel panel,
            Dictionary<int, AttributeDataForUIShow> dicNoShowData,
            Dictionary<int, AttributeDataForUIShow> dicData,
            string grid, 
            bool showTopBorder,
            string spriteName,
            Dictionary<int, AttributeDataForUIShow> dicDifferenceColorData,
            List<string> attGridNameList,
            bool showNoShowData,
            Dictionary<int, float> dicBFValue)
        {
            // A grid listed twice gets built twice, and a grid that is not listed gets nothing.
            for (int i = 0; i < attGridNameList.Count; i++)
            {
                if (attGridNameList[i] != grid)
                {
                    continue;
                }
                Dictionary<int, AttributeDataForUIShow> itemDict = new Dictionary<int, AttributeDataForUIShow>();

                if (showNoShowData)
                {
                    // These entries are merged first, so they win on a shared key. For example,
                    // {1:A} with dicData {1:B, 2:C} gives {1:A, 2:C}, and with showNoShowData
                    // false the result is {1:B, 2:C}.
                    foreach (var pair in dicNoShowData)
                    {
                        if (!itemDict.ContainsKey(pair.Key))
                        {
                            itemDict.Add(pair.Key, pair.Value);
                        }
                    }
                }
               
                   
                foreach (var pair in dicData)
                {
                    if (!itemDict.ContainsKey(pair.Key))
                    {
                        itemDict.Add(pair.Key, pair.Value);
                    }
                }

                // Labels follow Dictionary enumeration order, which is not guaranteed to follow
                // key order.
                foreach (var pair in itemDict)
                {
                    AddAttributeLabel(panel, grid, pair.Value, showTopBorder, dicDifferenceColorData, dicBFValue);
                }
                
                if (!string.IsNullOrEmpty(spriteName))
                {
                    AddSprite(panel, grid, spriteName);
                }
                panel.ClearPanelObject(grid, false);

            }
        }
    }
}
