/*
 * Holds the level at which a title activation unlocks and the language key of its lock text, which
 * is translated each time LockText is read.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 激活描述，对应未激活/积累一项/已激活/等情况下的文字表现
    /// </summary>
    public class TitleActivationVO : TableVO
    {
        public int UnlockLv;
        public string LockText_key;

        public string LockText
        {
            get { return MultiLangModule.GetLangConfig(LockText_key); }
        }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            UnlockLv = xml.GetAttributeInt("Unlocklv", -1);
            LockText_key = xml.GetAttributeStr("Locktext");
        }

    }

}
