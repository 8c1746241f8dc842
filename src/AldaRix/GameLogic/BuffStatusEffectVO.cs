/*
 * Holds the shader ID, replacement material and decoration ID used to display a status effect,
 * read from one XML row after the base table fields.
 */
using Mellalia.Xml;
using AldaRix;

namespace AldaRix.GameLogic
{
    /// <summary>  
    /// 负面状态展示特效数据
    /// </summary>
    public class BuffStatusEffectVO : TableVO
    {
        public int ShaderID;
        public string ReplaceMaterial;
        public int DecorationID;
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.ShaderID = xml.GetAttributeInt("ShaderID", -1);
            DecorationID = xml.GetAttributeInt("DecorationID", -1);
            ReplaceMaterial = xml.GetAttributeStr("ReplaceMaterial");
        }
    }
}
