/*
 * Loads one experience display row; each numeric field falls back to -1 when its attribute is
 * absent.
 */
using Mellalia.Xml;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 经验显示VO
    /// </summary>
    public class ExpShowVO : TableVO
    {

        public long Number;     // 经验数值
        public int Figure;      // 每位的数量
        public long Divided;    // 被除数
        public string _WordKey;
        /// <summary>
        /// Looked up on every read and not cached, so the text follows the current language without
        /// a reset step.
        /// </summary>
        public string Word { get { return MultiLangModule.GetLangConfig(_WordKey); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);

            Number = xml.GetAttributeLong("Number", -1);

            Figure = xml.GetAttributeInt("Figure", -1);

            Divided = xml.GetAttributeLong("Divided", -1);

            _WordKey = xml.GetAttributeStr("Word");
        }
    }

}
