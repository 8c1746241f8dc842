using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// A gift that costs something to open, keyed by the gift's goods ID: condition is "amount|id",
    /// a money type when Type is 31 and a goods ID when Type is 32; ContentItem lists the goods inside.
    /// </summary>
    public class ConditionGiftsVO : TableVO
    {
        public int Type;
        public string condition;
        public int[] ContentItem;
        public string m_ContentTittle;
        public string ContentTittle { get { return MultiLangModule.GetLangConfig(m_ContentTittle); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            condition = xml.GetAttributeStr("Condition");
            ContentItem = xml.GetAttributeIntArray("ContentItem", ',');
            m_ContentTittle = xml.GetAttributeStr("ContentTittle");
        }
    }
}
