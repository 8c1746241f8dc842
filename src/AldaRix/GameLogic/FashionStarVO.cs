/*
 * One star level of a fashion, which Fashion3DVO looks up as fashion ID*100+star for abilities and
 * displayed power. CopyFrom parses the cost into a dictionary and reads the coin cost and the
 * skill description key.
 */
using System.Collections.Generic;
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ICSharpCode.SharpZipLib.GZip;

namespace AldaRix.GameLogic
{
    public class FashionStarVO : TableVO
    {
        public int FashionID;
        public Dictionary<int, int> CostDic; // 物品ID|消耗数量
        public string Ability; // 加成属性
        /// <summary>
        /// Read from "Zhanli"; Fashion3DVO.GetZhanLI uses it as the base power for the owned star
        /// level.
        /// </summary>
        public int ZhanLi; // 展示战力
        public int CoinType;
        public int CoinNum;
        public string m_SkillDescribe;
        public string SkillDescribe
        {
            get 
            {
                return MultiLangModule.GetLangConfig(m_SkillDescribe);
            }
        }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            FashionID = xml.GetAttributeInt("FashionID", -1);
            // Cost is parsed by UIHelper.GetSplitDic, using '|' between entries and ',' inside
            // each entry.
            CostDic = UIHelper.GetSplitDic(xml.GetAttributeStr("Cost"), '|', ',');
            Ability = xml.GetAttributeStr("Ability");
            ZhanLi = xml.GetAttributeInt("Zhanli", -1);
            CoinType = xml.GetAttributeInt("CoinType", -1);
            CoinNum = xml.GetAttributeInt("CoinNum", -1);
            m_SkillDescribe = xml.GetAttributeStr("SkillDescribe");
        }
    }
}
