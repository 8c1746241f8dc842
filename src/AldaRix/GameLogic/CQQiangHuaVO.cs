/*
 * Describes one forge level's strengthening data from an XML config row: stat increases, success
 * chance, costs, protect stone and reminder flags. CopyFrom stores the "Level" attribute as the
 * row ID and parses several packed "id,count" strings into separate fields or parallel lists.
 * GetPropVal maps an attribute type code to one of the per-level stat fields. GetSuccessType
 * classifies the level's outcome from Chance_0 and Drop_Star.
 */
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{

    /// <summary>
    /// 强化
    /// </summary>
    public class CQQiangHuaVO : TableVO
    {
        #region VARIABLE
        /// <summary>
        /// 描 述_CQQianghuaFiedlVO表
        /// </summary>
        public string _KeyString;

        /// <summary>
        /// 保护石配置
        /// </summary>
        public string Protect_stone;

        /// <summary>
        /// 追加属性增加
        /// </summary>
        public float ZhuiJiaIncrease;

        /// <summary>
        /// 强化百分百
        /// </summary>
        public float MinAttackV = 0;

        /// <summary>
        /// 强化满值
        /// </summary>
        public float MaxAttackV = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public float MinMAttackV = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public float MaxMAttackV = 0;

        /// <summary>
        /// 攻击强化
        /// </summary>
        public float MinDAttackV = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public float MaxDAttackV = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public float MinDefenseV = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public float MaxDefenseV = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public float MinMDefenseV = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public float MaxMDefenseV = 0;

        /// <summary>
        /// 始值
        /// </summary>
        public int MinAttack = 0;

        /// <summary>
        /// 强化
        /// </summary>
        public int MinDefense = 0;

        /// <summary>
        /// 强化百分百
        /// </summary>
        public int MaxLifeV = 0;

        /// <summary>
        /// 始 值
        /// </summary>
        public float Life = 0;

        /// <summary>
        ///  命 中
        /// </summary>
        public float HitV = 0;

        /// <summary>
        /// 回 避
        /// </summary>
        public float Dodge = 0;

        /// <summary>
        /// 成功率_0
        /// </summary>
        public float Chance_0 = 0;

        /// <summary>
        /// 描 述
        /// </summary>
        public string m_Protect_stoneDescribe = "";

        /// <summary>
        /// 铸造费用
        /// </summary>
        public long Money = 0;

        /// <summary>
        /// 铸造消耗物品0 
        /// </summary>
        public int Prop_0_Id = 0;

        /// <summary>
        /// 铸造消耗物品数
        /// </summary>
        public int Prop_0_Count = 0;

        /// <summary>
        /// 铸造消耗物品1 
        /// </summary>
        public int Prop_1_Id = 0;

        /// <summary>
        /// 铸造消耗物品数
        /// </summary>
        public int Prop_1_Count = 0;

        /// <summary>
        /// 铸造消耗物品2
        /// </summary>
        public int Prop_2_Id = 0;

        /// <summary>
        /// 铸造消耗物品数 
        /// </summary>
        public int Prop_2_Count = 0;

        /// <summary>
        /// 失败后元素石回复
        /// </summary>
        public int Protect_stone_ID = 0;

        /// <summary>
        /// 元素石回复数量
        /// </summary>
        public int Protect_stone_Count = 0;

        /// <summary>
        /// "[Forge_levelUpLimit.xml][Level]
        /// 主角进行强化时升到此等级会触发一次反馈所增的活跃度" 
        /// </summary>
        public int XingYun = 0;

        /// <summary>
        /// "该装备被强化此等级时所有主角属性额外加成的星运
        /// 暂时无用
        /// " 
        /// </summary>
        public int XingYunUp = 0;

        /// <summary>
        /// "[Forge_levelUpLimit.xml][Level]
        /// 用以提升主角战力点的参数，当前强化等级与此值相乘为主角战力值的提升部分（未填表示不提升） 
        /// " 
        /// </summary>
        public float ZhanLiParameter = 0;

        /// <summary>
        /// 强化铸金消耗列表
        /// </summary>
        public string QiangHuaBiChengXiaoHao;

        /// <summary>
        /// 强化铸金消耗列表---装备ID
        /// </summary>
        public List<int> QiangHuaBiChengXiaoHaoIdList;

        /// <summary>
        /// 强化铸金消耗列表---数量
        /// </summary>
        public List<int> QiangHuaBiChengXiaoHaoCountList;

        /// <summary>
        /// 是否弹出提醒框
        /// </summary>
        public int IsRemind;

        /// <summary>
        ///  是否弹出提醒框
        /// </summary>
        public bool IsNeedRemind;

        /// <summary>
        /// 能增加几率的道具ID，如果不填则不限制ID
        /// </summary>
        public int AddChancesItem;

        /// <summary>
        /// 物品使用后增加的几率
        /// </summary>
        public float AddChances;

        /// <summary>
        /// "-1代表强化失败产生下降，0.nuu代表强化失败有时会下降，若不填写，或填6则代表不会下降"|1.下降概率
        /// 需要提示的提示 强化失败 有概率会降低星数
        /// -1代表强化失败产生下降
        /// 0.nuu代表强化失败有时会下降
        /// 若不填写，或填6则代表不会下降
        /// </summary>
        public string Drop_Star;
        #endregion

        #region CONSTRUCTOR

        #endregion

        #region FUNCTION
        /// <summary>
        /// 描 述
        /// </summary>
        public string Show_text { get { return MultiLangModule.GetLangConfig(_KeyString); } }

        /// <summary>
        /// 描 述
        /// </summary>
        public string Protect_stoneDescribe { get { return MultiLangModule.GetLangConfig(m_Protect_stoneDescribe); } }

        public override void CopyFrom(XElement xml)
        {
            // The row key is the forge level, stored in the inherited ID.
            xml.ParseInt("Level", ref ID);
            xml.ParseFloat("MinAttackV", ref MinAttackV);
            xml.ParseFloat("MaxAttackV", ref MaxAttackV);
            xml.ParseFloat("MinMAttackV", ref MinMAttackV);
            xml.ParseFloat("MaxMAttackV", ref MaxMAttackV);
            xml.ParseFloat("MinDAttackV", ref MinDAttackV);
            xml.ParseFloat("MaxDAttackV", ref MaxDAttackV);
            xml.ParseFloat("MinDefenseV", ref MinDefenseV);
            xml.ParseFloat("MaxDefenseV", ref MaxDefenseV);
            xml.ParseFloat("MinMDefenseV", ref MinMDefenseV);
            xml.ParseFloat("MaxMDefenseV", ref MaxMDefenseV);
            xml.ParseFloat("Life", ref Life);
            xml.ParseFloat("HitV", ref HitV);
            xml.ParseFloat("Dodge", ref Dodge);
            xml.ParseFloat("Chance_0", ref Chance_0);
            xml.ParseStr("Show_text", ref _KeyString);
            xml.ParseStr("Protect_stoneDescribe", ref m_Protect_stoneDescribe);

            xml.ParseInt("MinAttack", ref MinAttack);
            xml.ParseInt("MinDefense", ref MinDefense);
            xml.ParseInt("MaxLifeV", ref MaxLifeV);
            xml.ParseFloat("ZhuiJiaIncrease", ref ZhuiJiaIncrease);
            xml.ParseStr("Protect_stone", ref Protect_stone);
            xml.ParseInt("IsRemind", ref IsRemind);
            xml.ParseInt("XingYun", ref XingYun);
            xml.ParseInt("XingYunUp", ref XingYunUp);
            xml.ParseFloat("ZhanLiParameter", ref ZhanLiParameter);

            // Both lists are recreated on every CopyFrom, so a row without the attribute ends with
            // empty lists rather than null ones. Entry i of the id list pairs with entry i of the
            // count list.
            QiangHuaBiChengXiaoHaoIdList = new List<int>();
            QiangHuaBiChengXiaoHaoCountList = new List<int>();
            xml.ParseStr("QiangHuaBiChengXiaoHao", ref QiangHuaBiChengXiaoHao);
            if (!string.IsNullOrEmpty(QiangHuaBiChengXiaoHao))
            {
                var modelStr = QiangHuaBiChengXiaoHao.Split('|');
                for (int i = 0; i < modelStr.Length; i++)
                {
                    // Each '|' entry must be "id,count". A missing count or a non-numeric part
                    // makes int.Parse throw and stops the load of this row.
                    var tmp = modelStr[i].Split(',');
                    QiangHuaBiChengXiaoHaoIdList.Add(int.Parse(tmp[0]));
                    QiangHuaBiChengXiaoHaoCountList.Add(int.Parse(tmp[1]));
                }
            }

            // Money is read through a 32-bit conversion even though the field is a long.
            Money = Global.SafeConvertToInt32(xml.GetAttributeStr("Money"));
            // Only IsRemind equal to 1 enables the reminder; 0, 2 or a missing value do not.
            IsNeedRemind = (IsRemind == 1);

            // "Prop_0" packs up to three "id,count" cost items separated by '|'. For example,
            // "101,2|102,1" sets item 0 to (101, 2) and item 1 to (102, 1) and leaves item 2 at 0.
            // Entries after the third are ignored.
            var tmprops = xml.GetAttributeStr("Prop_0").Split('|');
            // An empty first entry skips all six fields, which keep their previous values (0 for a
            // new instance).
            if (tmprops[0] != "")
            {
                Prop_0_Id = int.Parse(tmprops[0].Split(',')[0]);
                Prop_0_Count = int.Parse(tmprops[0].Split(',')[1]);
                Prop_1_Id = tmprops.Length >= 2 ? int.Parse(tmprops[1].Split(',')[0]) : 0;
                Prop_1_Count = tmprops.Length >= 2 ? int.Parse(tmprops[1].Split(',')[1]) : 0;
                Prop_2_Id = tmprops.Length >= 3 ? int.Parse(tmprops[2].Split(',')[0]) : 0;
                Prop_2_Count = tmprops.Length >= 3 ? int.Parse(tmprops[2].Split(',')[1]) : 0;
            }

            // The protect stone id and count are set only when the attribute splits into exactly
            // two parts. The raw string is also kept in Protect_stone.
            var prstone = xml.GetAttributeStr("Protect_stone").Split(',');
            if (2 == prstone.Length)
            {
                Protect_stone_ID = int.Parse(prstone[0]);
                Protect_stone_Count = int.Parse(prstone[1]);
            }

            xml.ParseInt("AddChancesItem", ref AddChancesItem);
            xml.ParseFloat("AddChances", ref AddChances);

            xml.ParseStr("Drop_Star", ref Drop_Star);
        }


        /// <summary>
        /// 获取改数值
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public float GetPropVal(int type)
        {
            float tmp = 0.0f;
            switch (type)
            {
                case 7:
                    tmp = MinAttackV;
                    break;
                case 9:
                    tmp = MinMAttackV;
                    break;
                case 47:
                    tmp = MinDAttackV;
                    break;
                case 8:
                    tmp = MaxAttackV;
                    break;
                case 10:
                    tmp = MaxMAttackV;
                    break;
                case 48:
                    tmp = MaxDAttackV;
                    break;
                case 3:
                    tmp = MinDefenseV;
                    break;
                case 4:
                    tmp = MaxDefenseV;
                    break;
                case 5:
                    tmp = MinMDefenseV;
                    break;
                case 6:
                    tmp = MaxMDefenseV;
                    break;
                case 13:
                    tmp = Life;
                    break;
                case 18:
                    tmp = HitV;
                    break;
                case 19:
                    tmp = Dodge;
                    break;
                case 11:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                    break;
            }
            return tmp;
        }

        /// <summary>
        /// Chance_0 must equal exactly 1 to count as sure success. Below that, the result depends
        /// only on whether Drop_Star is empty. Any non-empty value, whatever its text, gives
        /// EFailedDegrade.
        /// </summary>
        public ESuccessRate GetSuccessType()
        {
            //等于1必成功
            if (Chance_0 == 1)
                return ESuccessRate.ESuccess;
            if (string.IsNullOrEmpty(Drop_Star))
                return ESuccessRate.EFailedNoDegrade;
            return ESuccessRate.EFailedDegrade;
        }
        #endregion
    }
}
