/*
 * Loads a main story book clue from XML. Its two titles are translated on each read, and GetTitle
 * picks one by unlock state.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One clue of the main story book: the button it sits on, the period that unlocks it and its award "goodsId,count".
    /// </summary>
    public class MoXiMainVO : TableVO
    {
        public int Step;
        public int type;
        public string clickUIName;
        public int unLockPeriod;
        public int[] awardItem;
        public string m_Title;
        public string Title { get { return MultiLangModule.GetLangConfig(m_Title); } }
        public string m_LockTitle;
        public string LockTitle { get { return MultiLangModule.GetLangConfig(m_LockTitle); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Step = xml.GetAttributeInt("Step", -1);
            type = xml.GetAttributeInt("type", -1);
            clickUIName = xml.GetAttributeStr("clickUIName");
            unLockPeriod = xml.GetAttributeInt("unLockPeriod", -1);
            // Split on ',' into ints, so an award "goodsId,count" lands at index 0 and index 1.
            awardItem = xml.GetAttributeIntArray("awardItem", ',');
            m_Title = xml.GetAttributeStr("Title");
            m_LockTitle = xml.GetAttributeStr("LockTitle");
        }

        public string GetTitle(bool isUnlock)
        {
            // Unlocked clues show Title, locked ones show LockTitle.
            return isUnlock ? Title : LockTitle;
        }
    }
}
