namespace Mellalia.Xml
{
    /// <summary>
    /// One attribute of an XElement.
    /// </summary>
    public class XAttribute
    {
        public string name;
        public string value;

        public XAttribute(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
