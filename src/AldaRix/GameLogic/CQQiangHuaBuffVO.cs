/*
 * Holds one equipment-strengthening set bonus read from an XML config row, plus static helpers
 * that choose the bonus a role currently qualifies for. CopyFrom fills the fields from attributes.
 * GetCountByType filters the loaded config list by Type, and GetCurrentBuffVO checks each type-1
 * bonus against GetEquipItemCountByQiangHuaLevel. That helper counts equipped items whose forge
 * level reaches the bonus's minimum.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class CQQiangHuaBuffVO : EquipForgeBuffVO
    {
        #region VARIABLE

        /// <summary>
        /// 强化属性type
        /// </summary>
        public string Property;

        /// <summary>
        /// 所需件数
        /// </summary>
        public int Value_1;

        /// <summary>
        /// 最低强化等级
        /// </summary>
        public int Value_2;

        /// <summary>
        /// 描述
        /// </summary>
        public string _KeyString1;


        /// <summary>
        /// 类型(0全件，1按强化等级)
        /// </summary>
        public int Type;

        /// <summary>
        /// 提升战力
        /// </summary>
        public int ZhanLi;

        /// <summary>
        /// 基础属性加持 攻击
        /// </summary>
        public float EquipBaseAttack;

        /// <summary>
        ///  基础属性加持 防御
        /// </summary>
        public float EquipBaseDefense;

        /// <summary>
        ///  基础属性加持 生命
        /// </summary>
        public float EquipBaseLife;

        /// <summary>
        /// 追加属性加持 攻击
        /// </summary>
        public float ZhuiJiaAttack;

        /// <summary>
        /// 追加属性加持 防御
        /// </summary>
        public float ZhuiJiaDefense;

        /// <summary>
        /// 追加属性加持 生命
        /// </summary>
        public float ZhuiJiaLife;

        /// <summary>
        /// 描述
        /// </summary>
        public string _KeyString;

        /// <summary>
        /// 强化属性字典
        /// </summary>
        public Dictionary<string, float> propertyDictionary;

        public string Show_Value
        {
            // _KeyString1 holds the raw "Show_Value" attribute, used here as a language key.
            get { return MultiLangModule.GetLangConfig(_KeyString1); }
        }

        public string AttrIncreaseText
        {
            get { return MultiLangModule.GetLangConfig(_KeyString); }
        }

        #endregion

        #region FUNCTION

        /// <summary>
        /// 复制读取
        /// </summary>
        /// <param name="xml"></param>
        public override void CopyFrom(XElement xml)
        {
            // Base fields are read first, then this row's own attributes.
            base.CopyFrom(xml);
            xml.ParseStr("Property", ref Property);
            xml.ParseInt("Value_1", ref Value_1);
            xml.ParseInt("Value_2", ref Value_2);
            xml.ParseStr("Show_Value", ref _KeyString1);
            xml.ParseInt("ZhanLi", ref ZhanLi);
            xml.ParseInt("Type", ref Type);
            xml.ParseFloat("EquipBaseAttack", ref EquipBaseAttack);
            xml.ParseFloat("EquipBaseDefense", ref EquipBaseDefense);
            xml.ParseFloat("EquipBaseLife", ref EquipBaseLife);
            xml.ParseFloat("ZhuiJiaAttack", ref ZhuiJiaAttack);
            xml.ParseFloat("ZhuiJiaDefense", ref ZhuiJiaDefense);
            xml.ParseFloat("ZhuiJiaLife", ref ZhuiJiaLife);
            xml.ParseStr("AttrIncreaseText", ref _KeyString);
            // propertyDictionary is built only for a non-empty Property. Otherwise it keeps
            // whatever value it had before, which is null for a new instance.
            if (!string.IsNullOrEmpty(Property))
            {
                propertyDictionary = UIHelper.GetSplitDicStr(Property, '|', ',');
            }
        }

        /// <summary>
        /// 根据类型获取对应的buff列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<CQQiangHuaBuffVO> GetCountByType(int type)
        {
            List<CQQiangHuaBuffVO> list = new List<CQQiangHuaBuffVO>();
            // Reads the shared loaded list for this type and returns a new list, which is empty
            // when nothing matches or no data is loaded.
            List<CQQiangHuaBuffVO> modelValueList = ConfigVO<CQQiangHuaBuffVO>.Instance.GetDataList();
            if (modelValueList != null && modelValueList.Count > 0)
            {
                for (int i = 0; i < modelValueList.Count; i++)
                {
                    if (modelValueList[i].Type == type)
                    {
                        list.Add(modelValueList[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        ///  根据玩家强化等级数据，获取当前对应符合强化等级buff 
        /// </summary>
        /// <param name="roleData"></param>
        /// <returns></returns>
        public static CQQiangHuaBuffVO GetCurrentBuffVO(RoleData roleData)
        {
            CQQiangHuaBuffVO buffVO = null;
            // type=1 按强化等级类型
            List<CQQiangHuaBuffVO> list = GetCountByType(1);
            int itemCount = 0; // 按条件
            // Scans every type-1 entry in config order. The last entry whose condition holds wins,
            // not necessarily the highest tier. For example, if entries need 4 items at +5 and
            // then 6 items at +3, a role with six items at +5 gets the second entry. The method
            // returns null when no entry qualifies.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null)
                {
                    // 获取对应强化等级装备的件数
                    itemCount = CQQiangHuaBuffVO.GetEquipItemCountByQiangHuaLevel(list[i].Value_2, roleData);
                    //满足当前强化等级条件
                    if (itemCount >= list[i].Value_1)
                    {
                        buffVO = list[i];
                    }
                }
            }
            return buffVO;
        }


        /// <summary>
        /// 获取对应强化等级装备的件数
        /// </summary>
        /// <param name="qiangHuaLevel">对应强化等级</param>
        /// <param name="roleData">人物数据</param>
        /// <returns></returns>
        public static int GetEquipItemCountByQiangHuaLevel(int qiangHuaLevel, RoleData roleData)
        {
            int count = 0;
            List<GoodsData> list = new List<GoodsData>();

            // A null role or goods list gives a count of 0.
            if (roleData != null && roleData.GoodsDataList != null)
            {
                foreach (var data in roleData.GoodsDataList)
                {
                    // Only goods with Using above 0 are counted, which excludes unequipped items.
                    if (data != null && data.Using > 0) list.Add(data);
                }
            }


            foreach (var goodsData in list)
            {
                // Inclusive comparison: an item exactly at the required level counts.
                if (goodsData.Forge_level >= qiangHuaLevel)
                {
                    count++;
                }
            }

            return count;
        }
        #endregion
    }
}
