/*
 * Defines a title's type, timing, rank, unlock condition, display text, colors, image, scales,
 * chat and visibility flags, and stat bonuses. CopyFrom reads each attribute from XML and hands
 * the Attribute string to ParseAttributes, which rebuilds the Attributes list of TitleAttribute ID
 * and value pairs. Condition text and the title name are stored as language keys and translated
 * when their properties are read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 称号属性加成
    /// </summary>
    public class TitleAttribute
    {
        /// <summary>
        /// One stat bonus: an attribute ID and the value it adds.
        /// </summary>
        public int AttributeID;
        public float AttributeValue;
    }

    /// <summary>
    /// 称号数据
    /// </summary>
    public class TitleRegisterVO : TableVO
    {
        public int TitleType;
        public int TimeType;
        public int Rank;
        public int ConditionType;
        public string ConditionDesc_key;
        public string ConditionDesc
        {
            get { return MultiLangModule.GetLangConfig(ConditionDesc_key); }
        }

        public int Time;
        public int ShowType;
        public string TitleText;
        public string TitleTextColor;
        public string TitleImage;
        public string ResName;
        public int CombatPower;
        public List<TitleAttribute> Attributes;
        public string Titlename_key;
        public string Titlename
        {
            get
            {
                return MultiLangModule.GetLangConfig(Titlename_key);
            }
        }

        // 通过名号id读取的表中新增属性
        public int[] Params;
        public int NeedNum;
        public int Zhanli;
        public string NameColor;
        public float TitleScale_1;
        public float TitleScale_2;
        // 称号信息 属性控制列表    0--禁言   1--名称常亮
        public int ForbidSpeak;
        public int AlwaysSpeak;
        public int HideTitle;//隐藏称号  0--不隐藏  1--隐藏			

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            // Several attribute names differ in case from the fields, such as Titletype,
            // Conditiontype and Showtype.
            TitleType = xml.GetAttributeInt("Titletype", -1);
            TimeType = xml.GetAttributeInt("TimeType", -1);
            Rank = xml.GetAttributeInt("Rank", -1);
            ConditionType = xml.GetAttributeInt("Conditiontype", -1);
            ConditionDesc_key = xml.GetAttributeStr("Condition");
            Time = xml.GetAttributeInt("Time", -1);
            ShowType = xml.GetAttributeInt("Showtype", -1);
            TitleText = xml.GetAttributeStr("Text");
            TitleTextColor = xml.GetAttributeStr("Textcolor");
            TitleImage = xml.GetAttributeStr("Image");
            ResName = xml.GetAttributeStr("ResName");
            // CombatPower and Zhanli are both read from the Zhanli attribute and so hold the same
            // value.
            CombatPower = xml.GetAttributeInt("Zhanli", -1);
            String attStr = xml.GetAttributeStr("Attribute");
            ParseAttributes(attStr);
            // Param1 is split on semicolons into integers.
            Params = xml.GetAttributeIntArray("Param1", ';');
            NeedNum = xml.GetAttributeInt("NeedNum", -1);
            Zhanli = xml.GetAttributeInt("Zhanli", -1);
            NameColor = xml.GetAttributeStr("NameColor");
            // ParseStr writes through ref into Titlename_key, the key the Titlename property
            // translates.
            xml.ParseStr("Titlename", ref this.Titlename_key);
            TitleScale_1 = xml.GetAttributeFloat("TitleScale_1", -1f);
            TitleScale_2 = xml.GetAttributeFloat("TitleScale_2", -1f);
            ForbidSpeak = xml.GetAttributeInt("ForbidSpeak", -1);
            AlwaysSpeak = xml.GetAttributeInt("AlwaysSpeak", -1);
            HideTitle = xml.GetAttributeInt("HideTitle", -1);

        }

        /// <summary>
        /// 解析称号的属性加成
        /// </summary>
        /// <param name="attStr"></param>
        public void ParseAttributes(String attStr)
        {
            // A new list is made on every call, so earlier bonuses are discarded, and an empty
            // string leaves the list empty rather than null.
            Attributes = new List<TitleAttribute>();
            if (attStr == string.Empty)
                return;

            String[] combinations = attStr.Split('|');//以|分割成多个加成条件
            if (combinations.Length == 0)
                return;

            for (int i = 0; i < combinations.Length; i++)
            {
                // Each |-separated part must be id,value, e.g. 1,100|5,0.5 gives bonuses (1, 100)
                // and (5, 0.5); parts with another field count are skipped, while non-numeric
                // fields make Parse throw.
                String[] combination = combinations[i].Split(',');
                if (combination.Length != 2)
                {
                    continue;
                }
                TitleAttribute titleAttribute = new TitleAttribute();
                titleAttribute.AttributeID = int.Parse(combination[0]);
                titleAttribute.AttributeValue = float.Parse(combination[1]);
                Attributes.Add(titleAttribute);

            }
        }

    }

}
