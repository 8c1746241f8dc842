/*
 * Maps a text file name to a display part name. Each row holds a language key and a file name, and
 * GetPartName searches the loaded rows for a file.
 */
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PakPartListVO : TableVO
    {
        public string _PartName;
        public string PartName
        {
            get
            {
                return MultiLangModule.GetLangConfig(_PartName);
            }
            set
            {
                this._PartName = value;
            }
        }
        public string TXTFileName;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            ID = xml.GetAttributeInt("ID", -1);
            // The setter stores the raw key, and reading PartName translates it through
            // MultiLangModule each time.
            PartName = xml.GetAttributeStr("PartName");
            TXTFileName = xml.GetAttributeStr("TXTFileName");
        }
        /// <summary>
        /// Compares fileName exactly against each row's TXTFileName in list order. It returns the
        /// first match's translated name, or an empty string when none matches.
        /// </summary>
        public static string GetPartName(string fileName)
        {
            List<PakPartListVO> list = ConfigVO<PakPartListVO>.Instance.GetDataList();
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                if (fileName == list[i].TXTFileName)
                {
                    return list[i].PartName;
                }
            }
            return "";
        }
    }
}
