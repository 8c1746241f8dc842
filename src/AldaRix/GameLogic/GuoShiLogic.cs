/*
 * Fruit logic for items 6401–6404, each tied to one main stat. LoadStaticInfo fills a dictionary
 * with the role's four fruit stat values as strings; LoadGuoShiUpBox then renders that dictionary
 * and one row per fruit into a RoleAttributeView. The remaining methods read a per-level cap table
 * and the role's stats gained outside the fruit panel to decide whether a fruit can still be used
 * and how many. Index 0–3 (goodId minus 6401) maps in order to Strength, Dexterity, Intelligence
 * and Constitution in both the cap array and the gained array.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class GuoShiLogic : LogicModuleBase
    {
        /// <summary>
        /// The offset arithmetic below assumes these four ids stay consecutive and in stat order.
        /// </summary>
        public static int[] GOODIDS = new int[] { 6401, 6402, 6403, 6404 };
        #region 静态属性数据

        /// <summary>
        /// 静态属性字典（基础属性:属性值）
        /// </summary>
        public Dictionary<int, string> basicProsDirForGuoShi = new Dictionary<int, string>();

        /// <summary>
        /// 加载静态属性
        /// </summary>
        public void LoadGuoShiUpBox(RoleAttributeView view)
        {
            if (this.basicProsDirForGuoShi != null && this.basicProsDirForGuoShi.Count > 0)
            {
                // The four main props get fixed localized names, icons and flags. Any other key is
                // looked up in RoleTipVO by its enum name and skipped if there is no entry.
                Dictionary<int, string>.Enumerator enumerator = this.basicProsDirForGuoShi.GetEnumerator();
                int count = 0;
                while (enumerator.MoveNext())
                {
                    var prop = (MainProp)enumerator.Current.Key;
                    var value = enumerator.Current.Value;
                    switch (prop)
                    {
                        case MainProp.Strength:
                            view.ShowBasicPropertyItemForGuoShi(Global.GetLang("STR_101326"), "ShuXing_Icon_png", value, true);
                            break;
                        case MainProp.Intelligence:
                            view.ShowBasicPropertyItemForGuoShi(Global.GetLang("STR_101327"), "ShuXing_Icon3_png", value, false);
                            break;
                        case MainProp.Dexterity:
                            view.ShowBasicPropertyItemForGuoShi(Global.GetLang("STR_101328"), "ShuXing_Icon1_png", value, true);
                            break;
                        case MainProp.Constitution:
                            view.ShowBasicPropertyItemForGuoShi(Global.GetLang("STR_101329"), "ShuXing_Icon2_png", value, false);
                            break;
                        default:
                            var roleTip = RoleTipVO.GetVoByZiDuan(prop.ToString());
                            if (roleTip != null)
                            {
                                // The flag alternates by the entry's position, because count
                                // advances for every entry, including those the named cases
                                // handle. For example, the third entry (count 2) gets true.
                                view.ShowBasicPropertyItemForGuoShi(roleTip.Name, "", value, (count % 2 == 0) ? true : false);
                            }
                            break;
                    }

                    count++;
                }
            }
            // The fruit rows are rebuilt even when the dictionary is empty, one call per index
            // 0–3.
            view.FruitTypeListClear();
            for (int i = 0; i < GOODIDS.Length; i++)
            {
                view.ShowDownPropertyForGuoShi(i);
            }
        }

        public bool GetAvailableRed()
        {
            // The cap table is chosen by the role's current level; lockNum holds its four per-stat
            // caps.
            ZhuanShengAddPointVO addVO = GoodsManager.GetZhuanShengAddPointDataByLv(Global.Data.roleData.Level);
            int[] lockNum = new int[4] { addVO.Strength, addVO.Dexterity, addVO.Intelligence, addVO.Constitution };
            double[] addFruitNum = new double[] {
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Strength),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Dexterity),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Intelligence),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Constitution)
            };
            for (int i = 0; i < GOODIDS.Length; i++)
            {
                var gData = GoodsManager.GetTotalGoodByID(GOODIDS[i]);
                // 6403 - 6401 = 2 selects the Intelligence cap and Intelligence gained value.
                var limit = lockNum[GOODIDS[i] - 6401];
                var gained = addFruitNum[GOODIDS[i] - 6401];
                // Returns true for the first fruit that is owned (count > 0) and still below its
                // cap, e.g. gained 12 against cap 20.
                if (gData != null && gData.GCount > 0 && gained < limit)
                {
                    return true;
                }
            }
            return false;
        }

        public bool CanTip(int goodId)
        {
            // Valid ids for the index arithmetic in the two Cale methods.
            return goodId >= 6401 && goodId <= 6404;
        }

        /// <summary>
        /// 计算数量提示
        /// </summary>
        /// <param name="goodId"></param>
        /// <param name="number"></param>
        public bool CaleAvailableTip(int goodId, int number)
        {
            ZhuanShengAddPointVO addVO = GoodsManager.GetZhuanShengAddPointDataByLv(Global.Data.roleData.Level);
            int[] lockNum = new int[4] { addVO.Strength, addVO.Dexterity, addVO.Intelligence, addVO.Constitution };
            double[] addFruitNum = new double[] {
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Strength),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Dexterity),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Intelligence),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Constitution)
            };
            var gData = GoodsManager.GetTotalGoodByID(goodId);
            // goodId must be 6401–6404, as CanTip checks; otherwise the index falls outside the
            // four-element arrays.
            var limit = lockNum[goodId - 6401];
            var gained = addFruitNum[goodId - 6401];
            // Unlike GetAvailableRed, this includes the requested amount and allows reaching the
            // cap exactly. With cap 20 and gained 18, number 2 gives true and 3 gives false.
            if (gData != null && gData.GCount > 0 && (gained + number) <= limit)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 计算最大可使用数量
        /// </summary>
        /// <param name="goodId"></param>
        /// <param name="number"></param>
        public int CaleAvailableNumber(int goodId, int number)
        {
            ZhuanShengAddPointVO addVO = GoodsManager.GetZhuanShengAddPointDataByLv(Global.Data.roleData.Level);
            int[] lockNum = new int[4] { addVO.Strength, addVO.Dexterity, addVO.Intelligence, addVO.Constitution };
            double[] addFruitNum = new double[] {
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Strength),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Dexterity),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Intelligence),
                Global.GetCurrentRolePropOutGuoShi((int)EntityPropertySeg.Main, (int)MainProp.Constitution)
            };
            var limit = lockNum[goodId - 6401];
            var gained = addFruitNum[goodId - 6401];
            // The gained value is truncated before subtracting, so cap 50 and gained 12.7 give 38;
            // when gained exceeds the cap, the result is negative.
            return limit - (int)gained;
        }

        public void LoadStaticInfo()
        {
            // Clearing first is required because Dictionary.Add throws on a key that is already
            // present.
            this.basicProsDirForGuoShi.Clear();            
            // Each value is truncated to long before being formatted, so the view never receives
            // fractional digits.
            this.basicProsDirForGuoShi.Add((int)MainProp.FruitStrength, ((long)Global.GetCurrentRoleProp(1, 0)).ToString());
            this.basicProsDirForGuoShi.Add((int)MainProp.FruitDexterity, ((long)Global.GetCurrentRoleProp(1, 1)).ToString());
            this.basicProsDirForGuoShi.Add((int)MainProp.FruitIntelligence, ((long)Global.GetCurrentRoleProp(1, 2)).ToString());
            this.basicProsDirForGuoShi.Add((int)MainProp.FruitConstitution, ((long)Global.GetCurrentRoleProp(1, 3)).ToString());
            
        }

        #endregion
    }
}
