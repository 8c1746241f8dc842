using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 属性战力类
    /// </summary>
    public class AttributeCombatPower
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public long AttributeId;

        /// <summary>
        /// 属性值
        /// </summary>
        public double AttributeValue;

        /// <summary>
        /// 战力
        /// </summary>
        public int CombatPower;
    }
}
