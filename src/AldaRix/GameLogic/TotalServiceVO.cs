/*
 * Holds one row of a service table parsed from XML and finds the row tied to a given activity.
 * Name and Para2 return a value assigned through their setters when it is non-empty. Otherwise
 * they return the localized text of the key read from XML, so a setter can override the localized
 * text.
 */
using System;
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TotalServiceVO : TableVO
    {
        public int Type;
        public string _name;
        public string Name_key;
        public string Name
        {
            get { 
                if(!string.IsNullOrEmpty(this._name))return this._name;
                return MultiLangModule.GetLangConfig(this.Name_key);
            }
            set{this._name = value;}
        }
        public string Para1;
        public string _para2;
        public string Para2_key;
        public string Para2
        {
            get { 
                if(!string.IsNullOrEmpty(this._para2))return this._para2;
                return MultiLangModule.GetLangConfig(this.Para2_key);
            }
            set{this._para2 = value;}
        }
        public string Para3;
        public bool Synchro;
        public string Icon;

        public override void CopyFrom(XElement xml)
        {
            this.ID = xml.GetAttributeInt("ID", -1);
            this.Type = xml.GetAttributeInt("Type", -1);
            this.Name_key = xml.GetAttributeStr("Name");
            this.Para1 = xml.GetAttributeStr("Para1");
            this.Para2_key = xml.GetAttributeStr("Para2");
            this.Para3 = xml.GetAttributeStr("Para3");
            // Synchro is true only for a value above zero; a missing attribute reads as -1.
            this.Synchro = xml.GetAttributeInt("Synchro", -1) > 0;
            this.Icon = xml.GetAttributeStr("Picture");
        }

        public static TotalServiceVO GetVoByActivityId(int activityId)
        {
            var emitor = ConfigVO<TotalServiceVO>.Instance.GetData().GetEnumerator();
            while (emitor.MoveNext())
            {
                var vo = emitor.Current.Value;
                // Only rows of Type 4 are matched. Their Para1 holds the activity id as text, and
                // the first row whose converted Para1 equals activityId is returned, or null if
                // none does.
                if (vo.Type != 4)
                    continue;
                if (GameFramework.Global.SafeConvertToInt32(vo.Para1) == activityId)
                {
                    return vo;
                }
            }
            return null;
        }
    }


}
