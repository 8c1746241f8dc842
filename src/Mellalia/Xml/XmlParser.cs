using System.IO;
using System.Xml;

namespace Mellalia.Xml
{
    /// <summary>
    /// Reads XML text into an XElement tree and returns its root. Element and attribute names are
    /// shared through the parser context; text and CDATA become the element's Value, comments are
    /// skipped. Null text (a file that is not there) gives null; malformed text throws XmlException.
    /// </summary>
    public static class XmlParser
    {
        public static XElement Parse(string text)
        {
            if (text == null)
                return null;
            XParserContext context = new XParserContext();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            settings.DtdProcessing = DtdProcessing.Ignore;

            XElement root = null;
            XElement current = null;
            using (XmlReader reader = XmlReader.Create(new StringReader(text.TrimStart('\uFEFF')), settings))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            XElement element = new XElement(context.AddString(reader.Name));
                            bool isEmpty = reader.IsEmptyElement;
                            while (reader.MoveToNextAttribute())
                            {
                                element.AppendAttribute(context.AddString(reader.Name), reader.Value);
                            }
                            if (current == null)
                                root = element;
                            else
                                current.Add(element);
                            if (!isEmpty)
                                current = element;
                            break;
                        case XmlNodeType.EndElement:
                            current = current.Parent as XElement;
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                            current.Value += reader.Value;
                            break;
                    }
                }
            }
            return root;
        }
    }
}
