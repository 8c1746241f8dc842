/*
 * Holds one target row read from XML, with a type, a target id and a threshold, and tests a
 * progress value against that threshold.
 */
using Mellalia.Xml;
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class EraTargetVO : TableVO
    {
        public int TargetTpye;
        public string _Description;                        // 目标描述
        public int TargetID;
        public int TargetParams;
        public string Description { get {return MultiLangModule.GetLangConfig(_Description);} }


        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            // A missing type, target id or threshold attribute becomes -1. The threshold comes
            // from the "Para" attribute.
            TargetTpye = xml.GetAttributeInt("Tpye", -1);
            _Description = xml.GetAttributeStr("Description");
            TargetID = xml.GetAttributeInt("TargetID", -1);
            TargetParams = xml.GetAttributeInt("Para", -1);
        }

        /// <summary>
        /// 是否触发了此目标
        /// </summary>
        /// <param name="currentValue"></param>
        /// <returns></returns>
        public bool isTrigger(int currentValue)
        {
            // The target is met once the value reaches the threshold, inclusive: with TargetParams
            // 5, a value of 5 triggers and 4 does not.
            return currentValue >= TargetParams;
        }

        public EraTargetType GetTargetType()
        {
            // This is a plain cast, so a missing type gives (EraTargetType)(-1).
            return (EraTargetType)TargetTpye;
        }

        /// <summary>
        /// 得到静态表
        /// </summary>
        public static EraTargetVO GeEraTargetVOById(int id)
        {
            return ConfigVO<EraTargetVO>.Instance.GetData(id);
        }
    }
}
