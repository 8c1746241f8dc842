/*
 * Two plain records for a notice screen, one for tab rows and one for content rows. Each is filled
 * attribute by attribute from an XML element through its Parse method. Neither derives from
 * TableVO, so rows are filled only by code that calls Parse. The static Data lists stay null until
 * something assigns them.
 */
using Mellalia.Xml;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class MainNoticeTabVO
    {
        public static List<MainNoticeTabVO> Data;
        public int ID;
        public string ToDate;
        public string FromDate;
        public string Titel;
        public string Qudao;

        public void Parse(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            ToDate = xml.GetAttributeStr("ToDate");
            FromDate = xml.GetAttributeStr("FromDate");
            Titel = xml.GetAttributeStr("Titel");
            Qudao = xml.GetAttributeStr("Qudao");
        }
    }

    public class MainNoticeContentVO
    {
        public static List<MainNoticeContentVO> Data;
        public int ID;
        public string Text;
        public string Align;
        public int LineInterval;
        public string Color;
        public string Blck;
        public int Size;
        public int Title;
        public int TypeID;

        public void Parse(XElement xml)
        {
            // Integer attributes that are absent come back as -1, so ID, Size, LineInterval,
            // TypeID and Title use -1 to mean "not set".
            ID = xml.GetAttributeInt("ID", -1);
            Text = xml.GetAttributeStr("Text");
            Align = xml.GetAttributeStr("Align");
            Color = xml.GetAttributeStr("Color");
            Blck = xml.GetAttributeStr("Blck");
            Size = xml.GetAttributeInt("Size", -1);
            LineInterval = xml.GetAttributeInt("LineInterval", -1);
            TypeID = xml.GetAttributeInt("TypeID", -1);
            Title = xml.GetAttributeInt("Title", -1);
        }
    }
}
