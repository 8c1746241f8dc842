/*
 * Loads one interactive scene action row from XML and offers the Type 0 rows as a dictionary keyed
 * like the config table. Text fields keep their raw language keys and translate through
 * MultiLangModule each time the property is read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Interactive action: enter, main and exit animations; rows of Type 0 are the normal actions offered in the action panel.
    /// </summary>
    public class SceneActionVO : TableVO
    {
        public int Type;
        public string m_Name;
        public string Name { get { return MultiLangModule.GetLangConfig(m_Name); } }
        public int Icon;
        public int Item;
        public string EnterAct;
        public string MainAct;
        public string ExitAct;
        public int MainActType;
        public bool HideWeapon;
        public bool HideWing;
        public string m_InteractChat;
        public string InteractChat { get { return MultiLangModule.GetLangConfig(m_InteractChat); } }

        /// <summary>
        /// Missing int attributes become -1, so a row without a Type attribute is never taken as a
        /// normal (Type 0) action.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            m_Name = xml.GetAttributeStr("Name");
            Icon = xml.GetAttributeInt("Icon", -1);
            Item = xml.GetAttributeInt("Item", -1);
            EnterAct = xml.GetAttributeStr("EnterAct");
            MainAct = xml.GetAttributeStr("MainAct");
            ExitAct = xml.GetAttributeStr("ExitAct");
            MainActType = xml.GetAttributeInt("MainActType", -1);
            // The flags are true only for positive values: an absent attribute reads -1 and a 0
            // both give false, while 1 gives true.
            HideWeapon = xml.GetAttributeInt("HideWeapon", -1) > 0;
            HideWing = xml.GetAttributeInt("HideWing", -1) > 0;
            m_InteractChat = xml.GetAttributeStr("InteractChat");
        }

        /// <summary>
        /// A new dictionary is built on every call by walking the whole table. Keys stay the
        /// table's own IDs, and the row objects in it are the same instances the table holds.
        /// </summary>
        public static Dictionary<int, SceneActionVO> GetNormalAction()
        {
            Dictionary<int, SceneActionVO> dict = new Dictionary<int, SceneActionVO>();
            var itr = ConfigVO<SceneActionVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.Type == 0)
                {
                    dict.Add(itr.Current.Key, itr.Current.Value);
                }
            }
            return dict;
        }
    }
}
