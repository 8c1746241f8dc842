/*
 * Holds one menu-button row. CopyFrom reads the ID, the title key, unlock level, show type,
 * system-open ID and the normal and pressed icon paths. isHongDian and MenuIndex are not read from
 * the row; they start as false and -1 for other code to set.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 按钮表，tvalue的WorldLevelMenu.ini文件
    /// </summary>
    public class GoodsMergeTypeVO : TableVO
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title_key;
        /// <summary>
        /// Resolved through MultiLangModule on each read.
        /// </summary>
        public string Title { get { return MultiLangModule.GetLangConfig(Title_key); } }
        /// <summary>
        /// 目前最大开启等级
        /// </summary>
        public int Unlocklv;
        public int ShowType;

        public int SystemOpenID;
        /// <summary>
        /// 按钮图标
        /// </summary>
        public string NormalIconPath;
        /// <summary>
        /// 按钮图标
        /// </summary>
        public string PressedIconPath;

        public bool isHongDian = false;

        public int MenuIndex = -1;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Title_key = xml.GetAttributeStr("Title");
            Unlocklv = xml.GetAttributeInt("Unlocklv", -1);
            ShowType = xml.GetAttributeInt("ShowType", -1);
            SystemOpenID = xml.GetAttributeInt("SystemOpenID", -1);
            NormalIconPath = xml.GetAttributeStr("NormalImage");
            PressedIconPath = xml.GetAttributeStr("PressedImage");
        }
    }
}
