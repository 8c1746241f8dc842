/*
 * Parses one row of the system-view table. SystemViewTable uses its UIViewID as the key to find
 * it. CopyFrom reads each attribute, passing -1 as the default for integers, and sets ID directly
 * without calling base.CopyFrom.
 */
namespace AldaRix.GameLogic
{
    using Mellalia.Xml;

    public class SystemViewVO : TableVO
    {
        public int SystemID;
        public int UIViewID;
        public string _Name;
        public int SystemOpenId;
        public int TipId;
        public int TipIdGreen;
        public string NormalIconPath;
        public string PressedIconPath;
        public int ShowType;
        /// <summary>
        /// A comma-separated integer list taken from the MoneyType attribute.
        /// </summary>
        public int[] MoneyType;
        public int InstructionID;
        public string OpenSound;
        public int HideNameAndBtn;
        /// <summary>
        /// CopyFrom does not set this field, so it stays null after parsing unless something
        /// assigns it.
        /// </summary>
        public SystemOpenVO systemOpenVO = null;

        public override void CopyFrom(XElement xml)
        {
            this.ID = xml.GetAttributeInt("ID", -1);
            this.SystemID = xml.GetAttributeInt("SystemID", -1);
            this.UIViewID = xml.GetAttributeInt("UIViewID", -1);
            this._Name = xml.GetAttributeStr("Name");
            this.TipId = xml.GetAttributeInt("TipId", -1);
            this.TipIdGreen = xml.GetAttributeInt("TipIdGreen", -1);
            this.NormalIconPath = xml.GetAttributeStr("NormalIconPath");
            this.PressedIconPath = xml.GetAttributeStr("PressedIconPath");
            this.SystemOpenId = xml.GetAttributeInt("SystemOpenId", -1);
            this.ShowType = xml.GetAttributeInt("ShowType", -1);
            this.MoneyType = xml.GetAttributeIntArray("MoneyType", ',');
            this.InstructionID = xml.GetAttributeInt("InstructionID", -1);
            this.OpenSound = xml.GetAttributeStr("OpenSound");
            this.HideNameAndBtn = xml.GetAttributeInt("HideNameAndBtn", -1);
        }

        /// <summary>
        /// Translates the _Name key on each read, and the raw key is kept in _Name.
        /// </summary>
        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(this._Name);
            }
        }
    }
}
