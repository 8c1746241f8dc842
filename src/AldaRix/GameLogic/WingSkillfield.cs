/*
 * Fills a TableVO row from one XML element, reading only Id, Unlocktext and UnlockWinglevel.
 */
using System.Xml.Serialization;

namespace AldaRix.GameLogic
{
    public class WingSkillfield : TableVO
    {
        public int Unlocklevel;
        public string Unlocktext;//解锁文本
        public string Skillicon;
        public string Skilltext;
        public int UnlockWinglevel;//解锁翅膀等级


        /// <summary>
        /// Unlocklevel, Skillicon and Skilltext are not assigned here.
        /// </summary>
        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            ID = xml.GetAttributeInt("Id", -1);
            Unlocktext = xml.GetAttributeStr("Unlocktext");
            UnlockWinglevel = xml.GetAttributeInt("UnlockWinglevel", -1);
        }

        public string GetUnlocktext_Language()
        {
            return MultiLangModule.GetLangConfig(Unlocktext);
        }
    }
}
