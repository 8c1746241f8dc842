/*
 * Holds one function row read from XML, exposes its name and description translated through
 * MultiLangModule, and looks rows up by id in ConfigVO<EraFunctionVO>.
 */
using Mellalia.Xml;
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class EraFunctionVO : TableVO
    {
        public int ActivityID;
        public string _FunctionName;                // 功能名称
        public string Image1;
        public string Image2;
        public int Level;
        public string _Description;                        // 数值描述
        public string Award;                // 预计获得
        /// <summary>
        /// These are translated on every access rather than cached, so they follow the current
        /// language without any refresh step.
        /// </summary>
        public string FunctionName { get {return MultiLangModule.GetLangConfig(_FunctionName);} }     
        public string Description { get {return MultiLangModule.GetLangConfig(_Description);} } 
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            // A missing ActivityID or Level attribute becomes -1.
            ActivityID = xml.GetAttributeInt("ActivityID", -1);
            _FunctionName = xml.GetAttributeStr("FunctionName");
            Image1 = xml.GetAttributeStr("Image1");
            Image2 = xml.GetAttributeStr("Image2");
            Level = xml.GetAttributeInt("Level",-1);
            _Description = xml.GetAttributeStr("Description");
            Award = xml.GetAttributeStr("Award");
        }

        /// <summary>
        /// 是否可以打开时代功能提示界面
        /// </summary>
        /// <returns></returns>
        public bool IsCanOpenEraTips()
        {
            // The tips view can open only when the second image is set; Image1 plays no part in
            // this check.
            return !string.IsNullOrEmpty(Image2);
        }

        /// <summary>
        /// 得到静态表
        /// </summary>
        public static EraFunctionVO GeEraFunctionVOById(int id)
        {
            return ConfigVO<EraFunctionVO>.Instance.GetData(id);
        }
    }
}
