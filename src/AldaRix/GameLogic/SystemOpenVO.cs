/*
 * Holds one row of a system-unlock table parsed from XML, where most unlock settings are stored
 * twice: a base value and a variant ending in 2. The Fixed* accessors choose between the two by
 * the parity of a role ID. That ID is the local player's, or the other role's when isOther is set
 * and OtherRoleData exists. Callers should read through these accessors rather than the raw fields
 * to get the value that applies. CopyFrom runs the base parser first and then reads this class's
 * fields from the row's attributes. Name and SystemDes_Language translate the stored keys through
 * MultiLangModule on each read.
 */
namespace AldaRix.GameLogic
{
    using GameFramework;
    using System;
    using ZalbeRia;
    using Mellalia.Xml;

    public class SystemOpenVO : TableVO
    {
        /// <summary>
        /// Odd role IDs get TriggerCondition and even ones get TriggerCondition2. For example,
        /// RoleID 7 reads TriggerCondition and RoleID 8 reads TriggerCondition2. The other five
        /// Fixed* methods apply the same rule to their own pair.
        /// </summary>
        public int[] FixedTriggerCondition(bool isOther = false)
        {
            long roleId = Global.Data.roleData.RoleID;
            // When isOther is set but no other role's data is loaded, the local role's ID is used
            // instead.
            if (isOther && (GameInstance.LocalData.OtherRoleData != null))
            {
                roleId = GameInstance.LocalData.OtherRoleData.RoleID;
            }
            // The mask keeps only the lowest bit, so the parity test also works for negative IDs
            // in two's complement.
            int[] conditions = ((roleId & 1L) != 1L) ? this.TriggerCondition2 : this.TriggerCondition;
            return conditions;
        }

        public int[] FixedTimeParameters(bool isOther = false)
        {
            long roleId = Global.Data.roleData.RoleID;
            if (isOther && (GameInstance.LocalData.OtherRoleData != null))
            {
                roleId = GameInstance.LocalData.OtherRoleData.RoleID;
            }
            int[] timeParameters = ((roleId & 1L) != 1L) ? this.TimeParameters2 : this.TimeParameters;
            return timeParameters;
        }

        public int FixedShowLevel(bool isOther = false)
        {
            long roleId = Global.Data.roleData.RoleID;
            if (isOther && (GameInstance.LocalData.OtherRoleData != null))
            {
                roleId = GameInstance.LocalData.OtherRoleData.RoleID;
            }
            int showLevel = ((roleId & 1L) != 1L) ? this.ShowLevel2 : this.ShowLevel;
            return showLevel;
        }

        public int FixedTaskUnlockLevel(bool isOther = false)
        {
            long roleId = Global.Data.roleData.RoleID;
            if (isOther && (GameInstance.LocalData.OtherRoleData != null))
            {
                roleId = GameInstance.LocalData.OtherRoleData.RoleID;
            }
            int taskUnlockLevel = ((roleId & 1L) != 1L) ? this.TaskUnlockLevel2 : this.TaskUnlockLevel;
            return taskUnlockLevel;
        }

        public int FixedTaskUnlockDay(bool isOther = false)
        {
            long roleId = Global.Data.roleData.RoleID;
            if (isOther && (GameInstance.LocalData.OtherRoleData != null))
            {
                roleId = GameInstance.LocalData.OtherRoleData.RoleID;
            }
            int taskUnlockDay = ((roleId & 1L) != 1L) ? this.TaskUnlockDay2 : this.TaskUnlockDay;
            return taskUnlockDay;
        }

        public int FixedOpenLevel(bool isOther = false)
        {
            long roleId = Global.Data.roleData.RoleID;
            if (isOther && (GameInstance.LocalData.OtherRoleData != null))
            {
                roleId = GameInstance.LocalData.OtherRoleData.RoleID;
            }
            int openLevel = ((roleId & 1L) != 1L) ? this.OpenLevel2 : this.OpenLevel;
            return openLevel;
        }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.ID = xml.GetAttributeInt("ID", -1);
            this._Name = xml.GetAttributeStr("Name");
            this.occupationId = xml.GetAttributeInt("occupation", -1);
            string triggerConditionStr = xml.GetAttributeStr("TriggerCondition");
            string triggerCondition2Str = xml.GetAttributeStr("TriggerCondition2");
            string timeParametersStr = xml.GetAttributeStr("TimeParameters");
            string timeParameters2Str = xml.GetAttributeStr("TimeParameters2");
            // For these two IDs, when SDKInterface.IOS_CHECK is set, the table text is replaced
            // before parsing so that both variants get the same value. The first ID gets it for
            // the time parameters and the second for the trigger condition.
            if ((this.ID == 0x2f58) && SDKInterface.IOS_CHECK)
            {
                timeParameters2Str = timeParametersStr = "36500";
            }
            else if ((this.ID == 0x2f56) && SDKInterface.IOS_CHECK)
            {
                triggerCondition2Str = triggerConditionStr = "1";
            }
            // Trigger conditions are integer lists separated by '|'.
            this.TriggerCondition = XElement.String2IntArray(triggerConditionStr, '|');
            this.TriggerCondition2 = XElement.String2IntArray(triggerCondition2Str, '|');
            // Time parameters are split by hand so that an empty segment leaves its slot at 0 and
            // later positions stay aligned. For example, "5||7" becomes [5, 0, 7].
            string[] parts = timeParametersStr.Split(new char[] { '|' });
            this.TimeParameters = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!string.IsNullOrEmpty(parts[i]))
                {
                    this.TimeParameters[i] = ConvertExt.SafeConvertToInt32(parts[i]);
                }
            }
            parts = timeParameters2Str.Split(new char[] { '|' });
            this.TimeParameters2 = new int[parts.Length];
            for (int j = 0; j < parts.Length; j++)
            {
                if (!string.IsNullOrEmpty(parts[j]))
                {
                    this.TimeParameters2[j] = ConvertExt.SafeConvertToInt32(parts[j]);
                }
            }
            // ShowLevel through SystemType are written into the fields by reference. OpenLevel,
            // OpenLevel2 and logic are given -1 as the default value to GetAttributeInt.
            xml.ParseInt("ShowLevel", ref this.ShowLevel);
            xml.ParseInt("ShowLevel2", ref this.ShowLevel2);
            xml.ParseInt("TaskUnlockLevel", ref this.TaskUnlockLevel);
            xml.ParseInt("TaskUnlockLevel2", ref this.TaskUnlockLevel2);
            xml.ParseInt("TaskUnlockDay", ref this.TaskUnlockDay);
            xml.ParseInt("TaskUnlockDay2", ref this.TaskUnlockDay2);
            xml.ParseInt("OpenRward", ref this.OpenRward);
            xml.ParseInt("FlyOut", ref this.FlyOut);
            xml.ParseStr("SystemIcon", ref this.SystemIcon);
            xml.ParseStr("SystemImage", ref this.SystemImage);
            xml.ParseStr("SystemDes", ref this.SystemDes);
            xml.ParseInt("SystemType", ref this.SystemType);
            this.OpenLevel = xml.GetAttributeInt("OpenLevel", -1);
            this.OpenLevel2 = xml.GetAttributeInt("OpenLevel2", -1);
            this.logic = xml.GetAttributeInt("logic", -1);
        }

        /// <summary>
        /// Translates the _Name key on every read; the raw key stays in _Name.
        /// </summary>
        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(this._Name);
            }
        }

        public string SystemDes_Language()
        {
            return MultiLangModule.GetLangConfig(this.SystemDes);
        }

        /// <summary>
        /// An occupationId of -1, which is also the default passed when the attribute is read,
        /// accepts any occupation. Otherwise only an exact match passes.
        /// </summary>
        public bool CheckOccIsValid(int occId)
        {
            if (this.occupationId == -1)
            {
                return true;
            }
            return (occId == this.occupationId);
        }

        public string _Name;
        public int occupationId;
        /// <summary>
        /// Each field and its matching field ending in 2 are resolved by the corresponding Fixed*
        /// method using role-ID parity.
        /// </summary>
        public int[] TriggerCondition;
        public int[] TriggerCondition2;
        public int[] TimeParameters;
        public int[] TimeParameters2;
        public int ShowLevel;
        public int ShowLevel2;
        public int TaskUnlockDay;
        public int TaskUnlockDay2;
        public int TaskUnlockLevel;
        public int TaskUnlockLevel2;
        public int OpenRward;
        public int FlyOut;
        public string SystemIcon;
        public string SystemImage;
        public string SystemDes;
        public int SystemType;
        public int OpenLevel;
        public int OpenLevel2;
        public int logic;
    }
}
