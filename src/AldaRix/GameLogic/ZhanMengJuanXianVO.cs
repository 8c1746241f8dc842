/*
 * Holds one JuanXian option from XML: the ZhanMeng funds and ZhanGong it grants, its currency type
 * and its XiaoHao cost. Type is a language key resolved by GetType_Language.
 */
using System;
using AldaRix.GameLogic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ZhanMengJuanXianVO : TableVO
    {
        public string Type;
        public int ZhanMengZiJin;
        public int ZhanGong;
        public int HuoBiLeiXing;
        public int CostNum;
        public override void CopyFrom(XElement xml)
        {
            // This table's key attribute is the lower-case "id".
            ID = xml.GetAttributeInt("id");
            Type = xml.GetAttributeStr("Type");
            ZhanMengZiJin = xml.GetAttributeInt("ZhanMengZiJin");
            ZhanGong = xml.GetAttributeInt("ZhanGong");
            HuoBiLeiXing = xml.GetAttributeInt("HuoBiLeiXing");
            CostNum = xml.GetAttributeInt("XiaoHao");
        }

        /// <summary>
        /// 获取捐献的语言表的名字
        /// </summary>
        /// <returns></returns>
        public string GetType_Language()
        {
            // Type is passed to MultiLangModule as a key, so this method returns the localized
            // text, not the raw Type value.
            return MultiLangModule.GetLangConfig(Type);
        }
    }
}
