/*
 * Fills a TableVO row from one XML element's Id, Previewicon, Level, Title and Text attributes.
 * The three language getters pass Level, Text or Title through MultiLangModule.GetLangConfig on
 * every call.
 */
using System.Xml.Serialization;
using System;

namespace AldaRix.GameLogic
{
    public class WingUnlockVO : TableVO
    {
        public string Previewicon;//解锁提示 背景图片
        public string Level;//解锁提升等级
        public string Title;//解锁提上标题
        public string Text;//解锁提升文本


        /// <summary>
        /// Level is stored as a string, so it goes through GetLangConfig like the other texts
        /// rather than being parsed as a number.
        /// </summary>
        public string GetLevel_Language()
        {
            return MultiLangModule.GetLangConfig(Level);
        }
        public string GetText_Language()
        {
            return MultiLangModule.GetLangConfig(Text);
        }
        public string GetTitle_Language()
        {
            return MultiLangModule.GetLangConfig(Title);
        }

        //----------------------------------------------------------
        //等级							int				4
        //预览							String			500
        //解锁等级							string			200
        //解锁概要							string			200
        //解锁简介							string			200
        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            // The attribute names "Id", "Previewicon", "Level", "Title" and "Text" must match the
            // XML exactly.
            ID = xml.GetAttributeInt("Id", -1);
            Previewicon = xml.GetAttributeStr("Previewicon");
            Level = xml.GetAttributeStr("Level");
            Title = xml.GetAttributeStr("Title");
            Text = xml.GetAttributeStr("Text");
        }
    }
}
