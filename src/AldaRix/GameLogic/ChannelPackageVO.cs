/*
 * Holds a channel-package row whose ChannelNameList language key is localized on read, with a
 * lookup by id through ConfigVO.
 */
using AldaRix.GameFramework;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 分包综合
    /// </summary>
    public class ChannelPackageVO : TableVO
    {
        public string m_ChannelNameList;
        /// <summary>
        /// 先包后送多语言文本
        /// </summary>
        public string ChannelNameList
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_ChannelNameList);
            }
        }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("ChannelNameList", ref m_ChannelNameList);
        }

        public static ChannelPackageVO GetChannelPackageVO(int id)
        {
            return ConfigVO<ChannelPackageVO>.Instance.GetData(id);
        }
    }
}
