/*
 * Maps a goods ID to its replacement group and picks the group member whose level range holds the
 * player's level. Each of the three lookups first finds the row for the given goods ID to learn
 * its Group, then scans every row of that group.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 等级装备替换组
    /// </summary>
    public class EquipShowItemGroup : TableVO
    {
        /// <summary>
        /// 组
        /// </summary>
        public int Group;
        /// <summary>
        /// 最小等级
        /// </summary>
        public int MinLevel;
        /// <summary>
        /// 最大等级
        /// </summary>
        public int MaxLevel;
        /// <summary>
        /// 物品Id列表
        /// </summary>
        public int[] ContentID;
        /// <summary>
        /// Per-occupation icon IDs read from the "Icon" attribute, indexed by occupation index in
        /// GetShowIconGoodsID.
        /// </summary>
        public int[] Icons;

        public override void CopyFrom(XElement xml)
        {
            this.ID = xml.GetAttributeInt("ID", -1);
            this.Group = xml.GetAttributeInt("Group", -1);
            this.MinLevel = xml.GetAttributeInt("MinLevel", -1);
            this.MaxLevel = xml.GetAttributeInt("MaxLevel", -1);
            this.ContentID = xml.GetAttributeIntArray("ContentID",',');
            this.Icons = xml.GetAttributeIntArray("Icon", ',');
        }

        /// <summary>
        /// Returns a copy of the matching row's ContentID as a new list, so callers can change it
        /// without touching the configuration. Null when the goods ID has no row or no row in its
        /// group covers the level.
        /// </summary>
        public static List<int> GetShowEquipList(int goodsID)
        {
            EquipShowItemGroup group = ConfigVO<EquipShowItemGroup>.Instance.GetData(goodsID);
            if (group != null)
            {
                Dictionary<int, EquipShowItemGroup>.Enumerator iter = ConfigVO<EquipShowItemGroup>.Instance.GetData().GetEnumerator();
                while (iter.MoveNext())
                {
                    if (group.Group != iter.Current.Value.Group) continue;
                    // Both bounds are inclusive. With rows covering 1–40 and 41–80, a level 40
                    // player matches the first and a level 41 player the second; where ranges
                    // overlap, the first row in enumeration order wins.
                    if (Global.Data.roleData.Level >= iter.Current.Value.MinLevel && Global.Data.roleData.Level <= iter.Current.Value.MaxLevel)
                    {
                        return new List<int>(iter.Current.Value.ContentID);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Like GetShowEquipList, but returns the matching row's own ID.
        /// </summary>
        public static int GetShowGoodsID(int goodsID)
        {
            EquipShowItemGroup group = ConfigVO<EquipShowItemGroup>.Instance.GetData(goodsID);
            if (group != null)
            {
                Dictionary<int, EquipShowItemGroup>.Enumerator iter = ConfigVO<EquipShowItemGroup>.Instance.GetData().GetEnumerator();
                while (iter.MoveNext())
                {
                    if (group.Group != iter.Current.Value.Group) continue;
                    if (Global.Data.roleData.Level >= iter.Current.Value.MinLevel && Global.Data.roleData.Level <= iter.Current.Value.MaxLevel)
                    {
                        return iter.Current.Value.ID;
                    }
                }
            }
            // Falls back to the ID passed in when no row or level range matches.
            return goodsID;
        }

        /// <summary>
        /// Picks the matching row's icon for the player's occupation.
        /// </summary>
        public static int GetShowIconGoodsID(int goodsID)
        {
            var carrer = UtilityFunctions.GetOccupationIndex();
            EquipShowItemGroup group = ConfigVO<EquipShowItemGroup>.Instance.GetData(goodsID);
            if (group != null)
            {
                Dictionary<int, EquipShowItemGroup>.Enumerator iter = ConfigVO<EquipShowItemGroup>.Instance.GetData().GetEnumerator();
                while (iter.MoveNext())
                {
                    if (group.Group != iter.Current.Value.Group) continue;
                    if (Global.Data.roleData.Level >= iter.Current.Value.MinLevel && Global.Data.roleData.Level <= iter.Current.Value.MaxLevel)
                    {
                        // A row whose Icons array is missing or too short for the occupation index
                        // does not end the scan; later rows of the same group are still tried.
                        if (iter.Current.Value.Icons != null && carrer < iter.Current.Value.Icons.Length)
                            return iter.Current.Value.Icons[carrer];
                    }
                }
            }
            // Falls back to the goods ID passed in.
            return goodsID;
        }
    }
}
