using System.Collections.Generic;

namespace Server.Data
{
    /// <summary>
    /// The role's attribute data as the client keeps it, built from EquipPropsData_S2C by
    /// ToEquipPropsData, with DicProperty holding real (unscaled) values.
    /// </summary>
    public class EquipPropsData
    {
        public long RoleID;

        public int Strength;            //力量
        public int Intelligence;        //智力
        public int Dexterity;           //敏捷
        public int Constitution;        //体质

        public int TEMPStrength;        //装备百宝增加的力量
        public int TEMPIntelligsence;   //装备百宝增加的智力
        public int TEMPDexterity;       //装备百宝增加的敏捷
        public int TEMPConstitution;    //装备百宝增加的体力

        public double GenieAttack;      //精灵增加攻击
        public int TotalPropPoint;      //剩余加点
        public int CombatForce;         //总战力
        public int ChangeLifeCount;     //转生次数

        public Dictionary<int, double> DicProperty = new Dictionary<int, double>();

        public bool ShowCombatForce;    //是否显示战力

        public int StrengthLimitTime;
        public int IntelligenceLimitTime;
        public int DexterityLimitTime;
        public int ConstitutionLimitTime;

        public int PointsByLevelUp;

        public Dictionary<int, int> DicElementFruitUseNum = new Dictionary<int, int>();    //每个属性系别吃的果实次数

        public int FinalStrength;       //最终力量
        public int FinalIntelligsence;  //最终智力
        public int FinalDexterity;      //最终敏捷
        public int FinalConstitution;   //最终体质

        /// <summary>
        /// 获取属性值; an absent property reads as 0.
        /// </summary>
        public double GetProperty(int eProp)
        {
            double value;
            DicProperty.TryGetValue(eProp, out value);
            return value;
        }

        /// <summary>
        /// 获取属性系别吃的果实次数; 0 when none were eaten.
        /// </summary>
        public int GeElementFruitUseNum(int element)
        {
            int useCount;
            DicElementFruitUseNum.TryGetValue(element, out useCount);
            return useCount;
        }
    }
}
