/*
 * Holds one buff UI config row read from XML, with name key, unlock system id, two icon paths and
 * a UI type.
 */
using AldaRix.GameFramework;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class BuffsUIConfigVO : TableVO
    {
        public int Type;
        public string m_Name;
        /// <summary>
        /// Reading localizes the stored key, while writing stores the raw key.
        /// </summary>
        public string Name
        {
            get => MultiLangModule.GetLangConfig(m_Name);
            set
            {
                m_Name = value;
            }
        }
        public int SystemOpenID;
        public string LightIcon;
        public string DarkIcon;
        public int UIType;
        public bool ShowProgress = false;

        /// <summary>
        /// Lets callers write if (vo) as a null check.
        /// </summary>
        public static implicit operator bool(BuffsUIConfigVO vVo)
        {
            return vVo != null;
        }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("Type", ref Type);
            xml.ParseStr("Name", ref m_Name);
            xml.ParseInt("SystemOpenID", ref SystemOpenID);
            // The icon fields come from differently named attributes: Property feeds LightIcon,
            // AttrIncreaseText feeds DarkIcon.
            xml.ParseStr("Property", ref LightIcon);
            xml.ParseStr("AttrIncreaseText", ref DarkIcon);
            xml.ParseInt("UIType", ref UIType);
            // Computed once at load, so changing UIType later does not update ShowProgress.
            ShowProgress = UIType == (int)BuffsUIType.Progress;
        }
    }
}
