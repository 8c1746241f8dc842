/*
 * Holds one row of a hint table read from XML. The row has a localized content key, a required
 * permission value, a countdown time and a display style.
 */
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class AIHintVO : TableVO
    {
        /// <summary>
        /// 索引
        /// </summary>
        public string _Content_Key;
        /// <summary>
        /// The key is resolved through MultiLangModule on every read, so the text follows the
        /// current language. Nothing is cached.
        /// </summary>
        public string Content { get { return MultiLangModule.GetLangConfig(_Content_Key); } }
        /// <summary>
        /// 触发需要的必要权限
        /// </summary>
        public int previllge;
        /// <summary>
        /// 倒计时时间
        /// </summary>
        public int Time;
        /// <summary>
        /// 展现样式
        /// </summary>
        public int Show;
        /// <summary>
        /// Any integer attribute that is absent falls back to -1.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            _Content_Key = xml.GetAttributeStr("Content");
            previllge = xml.GetAttributeInt("previllge", -1);
            Time = xml.GetAttributeInt("Time", -1);
            Show = xml.GetAttributeInt("Show", -1);
        }
    }

}
