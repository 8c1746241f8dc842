/*
 * Holds one head-info button: ID, name, icon and sort order. The Name setter stores the raw key,
 * and the getter resolves it through MultiLangModule on every read, so CopyFrom's assignment
 * stores the key.
 */
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class HeadInfoBtnConfgVO : TableVO
    {
        public string _Name;

        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(_Name);
            }
            set
            {
                _Name = value;
            }
        }

        public string Icon;
        public int Sort;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Name = xml.GetAttributeStr("Name");
            Icon = xml.GetAttributeStr("Icon");
            Sort = xml.GetAttributeInt("Sort", -1);
        }

    }
}
