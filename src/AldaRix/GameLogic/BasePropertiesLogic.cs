/*
 * Collects the current role's displayed properties and feeds them to RoleAttributeView.
 * LoadStaticInfo snapshots the main stats, HP and attack ranges into basicProsDir as text.
 * TryGetBasicValue and LoadBasicProperty read from that snapshot, so they show stale values until
 * LoadStaticInfo runs again. LoadDetailProperty builds a sorted list of displayable RoleTipVO
 * entries once, then renders the nonzero ones grouped under tab headers, padded to 15 rows.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using System.Linq;
namespace AldaRix.GameLogic {
    public class BasePropertiesLogic : LogicModuleBase {
        /// <summary>
        /// Maps a property id (a MainProp value) to its display text; filled only by
        /// LoadStaticInfo.
        /// </summary>
        public Dictionary<int, string> basicProsDir = new Dictionary<int, string>();
        /// <summary>
        /// Rebuilt from scratch on each call, so Add never meets an existing key. Category 1
        /// indices 0 to 3 are the four main stats, and category 2 holds ranges as min-max index
        /// pairs; numbers are truncated to long, so attack values 120.7 and 180.2 give 120-180.
        /// </summary>
        public void LoadStaticInfo()
        {
            if (basicProsDir == null)
                basicProsDir = new Dictionary<int, string>();
            basicProsDir.Clear();
            //基础属性
            basicProsDir.Add((int)MainProp.Strength, (long)Global.GetCurrentRoleProp(1, 0) + "");
            basicProsDir.Add((int)MainProp.Intelligence, (long)Global.GetCurrentRoleProp(1, 1) + "");
            basicProsDir.Add((int)MainProp.Dexterity, (long)Global.GetCurrentRoleProp(1, 2)+ "");
            basicProsDir.Add((int)MainProp.Constitution, (long)Global.GetCurrentRoleProp(1, 3)+ "");
            // HP is stored as current/max, for example 350/500.
            basicProsDir.Add((int)MainProp.MaxHp, Global.Data.roleData.LifeV + "/" + Global.Data.roleData.MaxLifeV);
            // The occupation's extra-property index adds at most one more range row; any value
            // other than 7 or 9 adds none.
            if (OccupationVO.GetOccShowExtPropIndexById(Global.Data.roleData.OccupationID) == 7)
            {
                basicProsDir.Add((int)MainProp.CV_Range, (long)Global.GetCurrentRoleProp(2, 7) + "-" + (long)Global.GetCurrentRoleProp(2, 8));
            }
            else if (OccupationVO.GetOccShowExtPropIndexById(Global.Data.roleData.OccupationID) == 9)
            {
                basicProsDir.Add((int)MainProp.BoWu_Range, (long)Global.GetCurrentRoleProp(2, 9) + "-" + (long)Global.GetCurrentRoleProp(2, 10));
            } 
            basicProsDir.Add((int)MainProp.Attack_Range, (long)Global.GetCurrentRoleProp(2, 3) + "-" + (long)Global.GetCurrentRoleProp(2, 4));
            basicProsDir.Add((int)MainProp.MagAtk_Range, (long)Global.GetCurrentRoleProp(2, 5) + "-" + (long)Global.GetCurrentRoleProp(2, 6));
            
        }

        /// <summary>
        /// Loads the snapshot only when it is empty; a missing id makes TryGetValue set value to
        /// null, which the check below turns back into "0".
        /// </summary>
        public String TryGetBasicValue(int id)
        {
            String value = "0";
            if (basicProsDir == null || basicProsDir.Count <= 0)
            {
                LoadStaticInfo();
            }
            basicProsDir.TryGetValue(id, out value);
            if (String.IsNullOrEmpty(value))
                value = "0";
            return value;
        }

        /// <summary>
        /// Shows nothing unless LoadStaticInfo has run. The four main stats get an icon and, while
        /// a time-limited bonus is active, have it appended, for example 120(+15); every other key
        /// is labelled from the RoleTipVO with the same ID and skipped if there is none.
        /// </summary>
        public void LoadBasicProperty(RoleAttributeView view)
        {
            if (basicProsDir.Count > 0)
            {
                var enumertor = basicProsDir.GetEnumerator();
                int nRowIndex = 0;
                while (enumertor.MoveNext())
                {
                    MainProp type = (MainProp)enumertor.Current.Key;
                    string value = enumertor.Current.Value;
                    switch (type)
                    {
                        case MainProp.Strength:
                            if (Global.Data.CurrentPropData != null && Global.Data.CurrentPropData.StrengthLimitTime > 0)
                            {
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon_png", Global.GetLang("STR_101326"), value + "(+" + Global.Data.CurrentPropData.StrengthLimitTime + ")", false, true);
                            }
                            else
                            {
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon_png", Global.GetLang("STR_101326"), value, false, true);
                            }
                            break;
                        case MainProp.Intelligence:
                            if (Global.Data.CurrentPropData != null && Global.Data.CurrentPropData.IntelligenceLimitTime > 0)
                            {
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon3_png", Global.GetLang("STR_101327"), value + "(+" + Global.Data.CurrentPropData.IntelligenceLimitTime + ")", false, true);
                            }
                            else
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon3_png", Global.GetLang("STR_101327"), value, false, true);
                            break;
                        case MainProp.Dexterity:
                            if (Global.Data.CurrentPropData != null && Global.Data.CurrentPropData.DexterityLimitTime > 0)
                            {
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon1_png", Global.GetLang("STR_101328"), value + "(+" + Global.Data.CurrentPropData.DexterityLimitTime + ")", false, true);
                            }
                            else
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon1_png", Global.GetLang("STR_101328"), value, false, true);
                            break;
                        case MainProp.Constitution:
                            if (Global.Data.CurrentPropData != null && Global.Data.CurrentPropData.ConstitutionLimitTime > 0)
                            {
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon2_png", Global.GetLang("STR_101329"), value + "(+" + Global.Data.CurrentPropData.ConstitutionLimitTime + ")", false, true);
                            }
                            else
                                view.ShowBasicPropertyItem((int)type, "ShuXing_Icon2_png", Global.GetLang("STR_101329"), value, false, true);
                            break;
                        default:
                            RoleTipVO vo = ConfigVO<RoleTipVO>.Instance.GetData((int)type);
                            if (vo != null)
                            {
                                // The alternating-row flag comes from the parity of nRowIndex,
                                // which counts every entry, main stats included.
                                view.ShowBasicPropertyItem((int)type, "", vo.Name, value, (nRowIndex % 2 == 0 ? true : false));
                            }
                            break;

                    }
                    ++nRowIndex;
                }
            }
        }
        /// <summary>
        /// Cached, sorted RoleTipVO entries with Show above 0; LoadDetailProperty builds the list
        /// only while it is empty.
        /// </summary>
        public List<RoleTipVO> RoleTipsSortList = new List<RoleTipVO>();
        /// <summary>
        /// Returns early when the role has no property data; nRowIndex counts header rows and item
        /// rows alike.
        /// </summary>
        public void LoadDetailProperty(RoleAttributeView view)
        {
            if (Global.Data.CurrentPropData == null || Global.Data.CurrentPropData.DicProperty == null)
            {
                return;
            }
            if (RoleTipsSortList.Count == 0)
            {
                ConfigVO<RoleTipVO>.Instance.Init();
                var roleTipItor = ConfigVO<RoleTipVO>.Instance.GetEnumerator();
                while (roleTipItor.MoveNext())
                {
                    if (roleTipItor.Current.Value.Show <= 0)
                        continue;
                    RoleTipsSortList.Add(roleTipItor.Current.Value);
                }
                // Sorts ascending by PropType, then PropSort, then ID, so each PropType forms a
                // contiguous group and the header logic below meets each type only once.
                RoleTipsSortList.Sort //升序排序  
                (
                    delegate(RoleTipVO a, RoleTipVO b)
                    {
                        int result = a.PropType - b.PropType;
                        if (result != 0)
                            return result;

                        result = a.PropSort - b.PropSort;
                        if (result != 0)
                            return result;

                        return a.ID - b.ID;
                    }
                );
            }
            if (RoleTipsSortList.Count == 0)
                return;
            int nRowIndex = 0;
            int curPropType = -1;
            var enumertor = RoleTipsSortList.GetEnumerator();
            while (enumertor.MoveNext())
            {
                int id = enumertor.Current.ID;
                // Tips the role has no property for, and zero values, are skipped, so a group with
                // nothing to show gets no header.
                if (!Global.Data.CurrentPropData.DicProperty.ContainsKey(id))
                    continue;
                double value = Global.GetCurrentRoleProp(2, id);
                // isPercent holds the inverse of the config flag: configured percentages take the
                // !isPercent branch.
                bool isPercent = !enumertor.Current.IsPercent;
                if (value == 0)
                {
                    continue;
                }

                // Because the list is sorted, a rising PropType marks a new group; its header
                // takes a row of its own before the item.
                if (enumertor.Current.PropType > curPropType)
                {
                    view.SetDetailedPropertyYeQian(enumertor.Current.TypeName, nRowIndex);
                    curPropType = enumertor.Current.PropType;
                    ++nRowIndex;
                }
                
                if (!isPercent)
                {
                    // Percentages are scaled by 100 and rounded to one decimal, so 0.1234 gives
                    // 12.3%; a value that rounds to 0.0 shows no item, but nRowIndex still
                    // advances.
                    double valuePercent = Math.Round(value * 100, 1);
                    if (valuePercent != 0)
                    {
                        view.SetDetailedPropertyItem(enumertor.Current, valuePercent + "%", nRowIndex);
                    }
                }
                else
                   view.SetDetailedPropertyItem(enumertor.Current, (long)value + "", nRowIndex);
                ++nRowIndex;
            }
            // Pads with empty rows until 15 rows are filled; if there are already more, nothing is
            // added.
            while (nRowIndex < 15)
            {
                view.ShowDetailNullPropertyItem(nRowIndex);
                ++nRowIndex;
            }
            view.EndSetDetailedPropertyYeQian(); 
        } 
    }
}
