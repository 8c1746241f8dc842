/*
 * Holds one equipment advancement tier (jieshu) keyed by ID, with its property name, per-suit gold
 * costs, per-suit base-attribute and combat-power coefficients, and a wardrobe bonus percentage.
 * The array fields come from comma-separated attributes. The per-suit accessors return the last
 * element for any index past the end, so a short list also covers higher suits. The static helpers
 * go through GetVoByJieShu, which turns zero or a negative tier into tier 1. GetMaxVo takes the
 * last entry of the config list as the highest tier, and GetMaxJieShu and GetLevelProgress build
 * on it.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EquipeAdvanceNewVO : TableVO
    {
        /// <summary>
        /// 装备升级属性名称
        /// </summary>
        public string EquipProps;

       public string JinJieImage;

        /// <summary>
        /// 操作装备花费的金币
        /// </summary>
        public int[] CostMoneys;

        /// <summary>
        /// 基础属性提升系数，当前套装的，如果对应当前套装为0，则去别的表判断
        /// </summary>
        public float[] mBaseAttrIncrease;

        public float[] mBaseZhanLiIncrease;

        /// <summary>
        /// 衣橱属性加成提升百分比
        /// </summary>
        public float WardrobeAttrPercentIncrease;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            EquipProps = xml.GetAttributeStr("EquipProps");
            JinJieImage = xml.GetAttributeStr("JinJieImage");
            CostMoneys = xml.GetAttributeIntArray("CostMoney", ',');
            mBaseAttrIncrease = xml.GetAttributeFloatArray("BaseAttrIncrease", ',');
            mBaseZhanLiIncrease = xml.GetAttributeFloatArray("BaseZhanLiIncrease", ',');
            // A missing WardrobeAttrPercentIncrease attribute reads as -1, not 0.
            WardrobeAttrPercentIncrease = xml.GetAttributeFloat("WardrobeAttrPercentIncrease", -1);
        }

        /// <summary>
        /// 基础属性提升系数，根据目前开启的套装数量来计算，如果这个套装都没开启，相应的属性固定0
        /// </summary>
        /// <param name="vSuitId"></param>
        /// <returns></returns>
        public float BaseAttrIncrease(int vSuitId = 0)
        {
            // Indexed directly by vSuitId and clamped to the last element. Example: [0.1, 0.2,
            // 0.3] with vSuitId 5 gives 0.3. A null or empty array gives 0.
            if (mBaseAttrIncrease != null && mBaseAttrIncrease.Length > 0)
            {
                if (vSuitId < mBaseAttrIncrease.Length)
                {
                    return mBaseAttrIncrease[vSuitId];
                }
                else
                {
                    return mBaseAttrIncrease[mBaseAttrIncrease.Length - 1];
                }
            }
            return 0;
        }

        public float BaseZhanLiIncrease(int vSuitId)
        {
            // Uses the same clamping as BaseAttrIncrease, on the combat-power coefficients.
            if (mBaseZhanLiIncrease != null && mBaseZhanLiIncrease.Length > 0)
            {
                if (vSuitId < mBaseZhanLiIncrease.Length)
                {
                    return mBaseZhanLiIncrease[vSuitId];
                }
                else
                {
                    return mBaseZhanLiIncrease[mBaseZhanLiIncrease.Length - 1];
                }
            }
            return 0;
        }


      
        /// <summary>
        /// 等级进度条系数
        /// </summary>
        public int Level
        {
            // A zero-based tier: ID 1 gives Level 0.
            get { return ID - 1; }
        }

        /// <summary>
        /// 获取强化当前阶层到下一个阶段需要的金币
        /// </summary>
        /// <returns></returns>
        public int GetCostMoney(int suitId)
        {
            // suitId is one-based here, unlike the coefficient accessors. Example: CostMoneys
            // [100, 200] gives 100 for suit 1 and 200 for suit 2 or any higher suit.
            int index = suitId-1;
            if (CostMoneys != null && CostMoneys.Length > 0)
            {
                if (index >= CostMoneys.Length)
                {
                    index = CostMoneys.Length - 1;
                }

                return CostMoneys[index];
            }
            return 0;
        }

        /// <summary>
        /// 通过Id获取 EquipeAdvanceNewVO
        /// </summary>
        /// <param name="suitId"></param>
        /// <returns></returns>
        public static EquipeAdvanceNewVO GetVoByJieShu(int jieshu)
        {
            if (jieshu <= 0)
            {
                // Zero or a negative tier is read as tier 1, so callers get the first row rather
                // than a failed lookup.
                jieshu = 1; // 默认赋值为1阶，避免下边取不到数据
            }
            return  ConfigVO<EquipeAdvanceNewVO>.Instance.GetData(jieshu);
        }

        public static float GetLevelProgress(int jieshu)
        {
            int curJieShu = jieshu - 1;
            int maxLevel = GetMaxJieShu() - 1;
            // Progress is (tier - 1) / (highest tier - 1). Example: highest tier 10 and jieshu 4
            // give 3/9 ≈ 0.333; jieshu 0 gives a negative ratio, which is raised to 0. There is no
            // upper clamp.
            float progress = curJieShu / (float)maxLevel;
            if (progress < 0)
            {
                progress = 0;
            }
            return progress;
        }

        /// <summary>
        /// 获取装备升级最高阶数
        /// </summary>
        /// <param name="suitId"></param>
        /// <returns></returns>
        public static int GetMaxJieShu()
        {
            // The ID of the last list entry, so "highest" depends on the order of the list
            // GetDataList returns.
            return GetMaxVo().ID;
        }

        public static EquipeAdvanceNewVO GetMaxVo()
        {
            var dataArr = ConfigVO<EquipeAdvanceNewVO>.Instance.GetDataList();
            if (dataArr != null && dataArr.Count > 0)
            {
                // Returns the last element of the config list, or null when the list is null or
                // empty.
                return dataArr[dataArr.Count - 1];
            }
            return null;
        }

        /// <summary>
        /// 取装备升级名称集合
        /// </summary>
        public static string GetMaxName()
        {
            EquipeAdvanceNewVO vo = GetMaxVo();
            if (vo != null)
                return vo.EquipProps;
            return string.Empty;
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        /// <param name="jieshu"></param>
        /// <returns></returns>
        public static string GetNameById(int jieshu)
        {
            // The tier is normalized first, so 0 or a negative tier returns the first tier's name.
            EquipeAdvanceNewVO vo = GetVoByJieShu(jieshu);
            if (vo != null)
                return vo.EquipProps;
            return string.Empty;
        }

        /// <summary>
        /// 升级八属性系数
        /// </summary>
        /// <param name="vIndex"></param>
        /// <returns></returns>
        public static float GetBaseAttrIncrease(int jieshu, int vSuitId)
        {
            // Normalizes the tier, then applies the clamped per-suit lookup; 0 when the tier has
            // no row.
            EquipeAdvanceNewVO vo = GetVoByJieShu(jieshu);
            if (vo != null)
                return vo.BaseAttrIncrease(vSuitId);
            return 0;
        }

        /// <summary>
        /// 衣橱属性加成提升百分比
        /// </summary>
        /// <param name="jieshu"></param>
        /// <returns></returns>
        public static float GetWardrobeAttrPercentIncrease(int jieshu)
        {
            // Returns the tier's wardrobe percentage, or 0 when no row exists; a row without the
            // attribute gives -1.
            EquipeAdvanceNewVO vo = GetVoByJieShu(jieshu);
            if (vo != null)
                return vo.WardrobeAttrPercentIncrease;
            return 0;
        }
    }
}
