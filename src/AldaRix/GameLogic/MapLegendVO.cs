/*
 * Reads a map legend row and files it in the static MapLegendVODict under its Code, so all rows
 * that share a Code can be fetched as one list.
 */
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class MapLegendVO : TableVO
    {
        public int Code;
        public string Route;
        public string Name;
        public string Name_Language { get { return MultiLangModule.GetLangConfig(Name); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Code = xml.GetAttributeInt("Code", -1);
            Route = xml.GetAttributeStr("Route");
            Name = xml.GetAttributeStr("Name");
            List<MapLegendVO> list = null;
            // An existing list gets the row appended; the first row for a Code creates its list.
            // The dictionary is not cleared here, so loading the table again appends the rows a
            // second time.
            if (MapLegendVODict.TryGetValue(Code, out list))
            {
                list.Add(this);
            }
            else
            {
                list = new List<MapLegendVO>();
                list.Add(this);
                MapLegendVODict.Add(Code, list);
            }
        }

        public static Dictionary<int, List<MapLegendVO>> MapLegendVODict = new Dictionary<int, List<MapLegendVO>>();
    }
}
