/*
 * Parses one row of a table of UI entries and keeps a static list of the rows whose ForeignRegion
 * is positive. CopyFrom reads each attribute, passing -1 as the default for integers, and pairs
 * SceneID with IsPage into ButtonSetting. It then registers the row in TecentIconList; when an
 * entry with the same ID is already listed, only that entry's Name is refreshed.
 */
namespace AldaRix.GameLogic
{
    using GameFramework;
    using System;
    using System.Collections.Generic;
    using Mellalia.Xml;

    public class SystemUIVO : TableVO
    {
        public int SystemID;
        public string _Name;
        public string TrueName;
        public int SpecialName;
        public int TipId;
        public int EffectId;
        public string IconPath;
        public int IconPosition;
        public int IconShowType;
        public int ShowMoney;
        public int WidgetGroup;
        public int WidgetRes;
        public string WidgetName;
        public int DefaultViewID;
        public int Button;
        public int IsPrevID;
        public int PrevSystemID;
        public int TecentType;
        public int ForeignRegion;
        /// <summary>
        /// Maps each scene ID to the IsPage value at the same index, and is filled by CopyFrom.
        /// </summary>
        public Dictionary<int, int> ButtonSetting = new Dictionary<int, int>();
        /// <summary>
        /// Static and shared by all instances, so entries added by earlier parses stay here.
        /// CopyFrom adds at most one entry per ID.
        /// </summary>
        public static List<SystemUIVO> TecentIconList = new List<SystemUIVO>();
        public int[] SceneID;
        public int[] IsPage;
        public bool IsKeepShowInShrinking;

        /// <summary>
        /// The setter stores the raw key, and the getter translates it on every read.
        /// </summary>
        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(this._Name);
            }
            set
            {
                this._Name = value;
            }
        }

        public override void CopyFrom(XElement xml)
        {
            this.ID = xml.GetAttributeInt("ID", -1);
            this.SystemID = xml.GetAttributeInt("SystemID", -1);
            this.Name = xml.GetAttributeStr("Name");
            this.TrueName = xml.GetAttributeStr("TrueName");
            this.SpecialName = xml.GetAttributeInt("SpecialName", -1);
            this.TipId = xml.GetAttributeInt("TipId", -1);
            this.EffectId = xml.GetAttributeInt("EffectId", -1);
            this.IconPath = xml.GetAttributeStr("IconPath");
            this.WidgetGroup = xml.GetAttributeInt("WidgetGroup", -1);
            this.IconPosition = xml.GetAttributeInt("IconPosition", -1);
            this.IconShowType = xml.GetAttributeInt("IconShowType", -1);
            this.WidgetRes = xml.GetAttributeInt("WidgetRes", -1);
            this.ShowMoney = xml.GetAttributeInt("ShowMoney", -1);
            this.WidgetName = xml.GetAttributeStr("WidgetName");
            this.DefaultViewID = xml.GetAttributeInt("DefaultViewID", -1);
            this.Button = xml.GetAttributeInt("Button", -1);
            this.IsPrevID = xml.GetAttributeInt("IsPrevID", -1);
            this.PrevSystemID = xml.GetAttributeInt("PrevSystemID", -1);
            this.SceneID = xml.GetAttributeIntArray("SceneID", ',');
            this.IsPage = xml.GetAttributeIntArray("IsPage", ',');
            this.TecentType = xml.GetAttributeInt("TencentPrivileges", -1);
            // True only when the attribute value is above 0; the default of -1 gives false.
            this.IsKeepShowInShrinking = xml.GetAttributeInt("IsKeepShowInShrinking", -1) > 0;
            // Pairing needs both arrays present and of equal length; otherwise ButtonSetting is
            // left unchanged. Dictionary.Add throws if the same scene ID appears twice.
            if (((this.SceneID != null) && (this.IsPage != null)) && (this.SceneID.Length == this.IsPage.Length))
            {
                for (int i = 0; i < this.SceneID.Length; i++)
                {
                    this.ButtonSetting.Add(this.SceneID[i], this.IsPage[i]);
                }
            }
            this.ForeignRegion = xml.GetAttributeInt("ForeignRegion", -1);
            // Contains skips this object if it is already in the list, and rows with ForeignRegion
            // of 0 or less are never listed.
            if ((this.ForeignRegion > 0) && !TecentIconList.Contains(this))
            {
                for (int j = 0; j < TecentIconList.Count; j++)
                {
                    if (TecentIconList[j].ID == this.ID)
                    {
                        // Assigns through the Name setter, so the listed entry's _Name receives
                        // this row's translated Name. The early return also skips adding this row
                        // to the list.
                        TecentIconList[j].Name = this.Name;
                        return;
                    }
                }
                TecentIconList.Add(this);
            }
        }
    }
}
