/*
 * Reads an exclusive equipment row from XML: its ID, its display strings and a list of attribute
 * bonuses, each with a type, an amount and a power score. The attribute list is rebuilt from
 * scratch on every CopyFrom call.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ExclusiveEquipAtt
    {
        public int Type;                            // 属性类型		
        public float Num;                           // 数值			
        public int ZhanLi;                          // 战力			
    }


    /// <summary>
    /// 专属装备VO
    /// </summary>
    public class ExclusiveEquipVO : TableVO
    {
        public bool IsInherit;
        public string ExclusiveName;

        /// <summary>
        /// 专属装备图标资源
        /// </summary>
        public string ExclusiveIconImage;
        /// <summary>
        /// 专属装备TIps 标题资源
        /// </summary>
        public string ExclusiveTipsTitleImage;
        /// <summary>
        /// 专属装备提示面板提示名字的颜色
        /// </summary>
        public string ExclusiveTipsNameColor;
        /// <summary>
        /// 专属装备提示面板提示数值的颜色
        /// </summary>
        public string ExclusiveTipsNumColor;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // Replacing the list here means a second CopyFrom on the same object does not keep the
            // attributes of the first.
            exclusiveEquipAtts = new List<ExclusiveEquipAtt>();
            // ExclusiveAttr holds entries separated by '|', each written 'type,amount,power';
            // every entry needs at least three comma-separated parts, since indexes 0 to 2 are
            // read without a length check. For example '3,12.5,40' gives Type 3, Num 12.5 and
            // ZhanLi 40.
            string[] ownerattrStr = xml.GetAttributeStringArray("ExclusiveAttr", '|');
            for (int j = 0; j < ownerattrStr.Length; j++)
            { 
                string[] tempStrs = ownerattrStr[j].Split(',');
                ExclusiveEquipAtt exclusiveEquipAtt = new ExclusiveEquipAtt();
                exclusiveEquipAtt.Type = ConvertExt.SafeConvertToInt32(tempStrs[0]);
                exclusiveEquipAtt.Num = ConvertExt.SafeConvertToFloat(tempStrs[1], 0);
                exclusiveEquipAtt.ZhanLi = ConvertExt.SafeConvertToInt32(tempStrs[2]);
                exclusiveEquipAtts.Add(exclusiveEquipAtt);
            }
            // A missing attribute yields -1, so only values above 0 set IsInherit.
            IsInherit = xml.GetAttributeInt("IsInherit", -1) > 0;

            ExclusiveName = xml.GetAttributeStr("ExclusiveName");
            ExclusiveIconImage = xml.GetAttributeStr("ExclusiveIconImage");
            ExclusiveTipsTitleImage = xml.GetAttributeStr("ExclusiveTipsTitleImage");
            ExclusiveTipsNameColor = xml.GetAttributeStr("ExclusiveTipsNameColor");
            ExclusiveTipsNumColor = xml.GetAttributeStr("ExclusiveTipsNumColor");
        }

        public string GetExclusiveName_Language() { return MultiLangModule.GetLangConfig(ExclusiveName); }

        public  List<ExclusiveEquipAtt> exclusiveEquipAtts = new List<ExclusiveEquipAtt>();

    }

}
