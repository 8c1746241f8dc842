/*
 * Holds one equipment awakening row keyed by awakening level, with its success rate, material,
 * gold, experience and inherit costs, and the level at which 绅格 opens. It also has static lookups
 * by level.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 装备觉醒配置
    /// </summary>
    public class EquipJueXingVO : TableVO
    {
        /// <summary>
        /// 成功率
        /// </summary>
        public double JueXingRate;
        /// <summary>
        /// 材料
        /// </summary>
        public string Material;
        /// <summary>
        /// 金币消耗
        /// </summary>
        public string CostMoney;
        /// <summary>
        /// 历练值消耗
        /// </summary>
        public int CostTiLianZhi;
        /// <summary>
        /// 传承消耗
        /// </summary>
        public string InheritCost;
        /// <summary>
        /// 绅格开启等级
        /// </summary>
        public int ShenGeLimit;

        public override void CopyFrom(XElement xml)
        {
            // ID comes from the JueXingLevel attribute, so GetDataByID takes an awakening level;
            // the base CopyFrom is not called.
            xml.ParseInt("JueXingLevel", ref ID);
            xml.ParseDouble("JueXingRate", ref JueXingRate);
            xml.ParseStr("Material", ref Material);
            xml.ParseStr("CostMoney", ref CostMoney);
            xml.ParseInt("CostTiLianZhi", ref CostTiLianZhi);
            xml.ParseStr("InheritCost", ref InheritCost);
            xml.ParseInt("ShenGeLimit", ref ShenGeLimit);
        }

        public static EquipJueXingVO GetDataByID(int id)
        {
            return ConfigVO<EquipJueXingVO>.Instance.GetData(id);
        }

        public static double GetRateByLevel(int level)
        {
            // Returns the constant 1 for every level, without reading JueXingRate.
            return 1;
        }
    }
}
