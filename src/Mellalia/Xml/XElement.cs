using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;

namespace Mellalia.Xml
{
    /// <summary>
    /// An XML element: its name, its attributes in document order and its child elements. The
    /// config records read their columns through the GetAttribute* and Parse* helpers.
    /// </summary>
    public class XElement : XmlNode
    {
        private List<XAttribute> attributes = null;

        public XElement()
        {
            NodeType = NodeType.Element;
        }

        public XElement(string name) : this()
        {
            Name = name;
        }

        public static XElement Parse(string text)
        {
            return XmlParser.Parse(text);
        }

        #region 属性
        public bool HasAttribute()
        {
            return attributes != null && attributes.Count > 0;
        }

        public bool HasAttribute(string name)
        {
            return Attribute(name) != null;
        }

        /// <summary>
        /// Null when the element has no attribute of that name.
        /// </summary>
        public XAttribute Attribute(string name)
        {
            if (attributes == null)
                return null;

            for (int i = 0; i < attributes.Count; i++)
            {
                if (attributes[i].name == name)
                    return attributes[i];
            }
            return null;
        }

        public void AppendAttribute(string name, string value)
        {
            if (attributes == null)
                attributes = new List<XAttribute>();

            attributes.Add(new XAttribute(name, value));
        }

        /// <summary>
        /// A missing attribute gives an empty string, never null.
        /// </summary>
        public string GetAttributeStr(string name)
        {
            XAttribute attr = Attribute(name);
            return attr == null || attr.value == null ? "" : attr.value;
        }

        /// <summary>
        /// A missing or unreadable attribute gives defaultValue.
        /// </summary>
        public int GetAttributeInt(string name, int defaultValue = 0)
        {
            int value;
            return int.TryParse(GetAttributeStr(name), out value) ? value : defaultValue;
        }

        public long GetAttributeLong(string name, long defaultValue = 0)
        {
            long value;
            return long.TryParse(GetAttributeStr(name), out value) ? value : defaultValue;
        }

        public float GetAttributeFloat(string name, float defaultValue = 0)
        {
            float value;
            return float.TryParse(GetAttributeStr(name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public double GetAttributeDouble(string name, double defaultValue = 0)
        {
            double value;
            return double.TryParse(GetAttributeStr(name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// A missing or empty attribute gives null.
        /// </summary>
        public int[] GetAttributeIntArray(string name, char separator = ',')
        {
            return String2IntArray(GetAttributeStr(name), separator);
        }

        public float[] GetAttributeFloatArray(string name, char separator = ',')
        {
            string[] strs = String2StringArray(GetAttributeStr(name), separator);
            if (strs == null)
                return null;

            float[] result = new float[strs.Length];
            for (int i = 0; i < strs.Length; i++)
            {
                float.TryParse(strs[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result[i]);
            }
            return result;
        }

        public string[] GetAttributeStringArray(string name, char separator = ',')
        {
            return String2StringArray(GetAttributeStr(name), separator);
        }

        /// <summary>
        /// Unlike GetAttributeIntArray, a missing attribute gives an empty list.
        /// </summary>
        public List<int> GetAttributeIntList(string name, char separator = ',')
        {
            int[] values = GetAttributeIntArray(name, separator);
            return values == null ? new List<int>() : new List<int>(values);
        }

        /// <summary>
        /// The Parse* helpers write the field only when the attribute is present and readable, so
        /// a missing column keeps the field's current value.
        /// </summary>
        public void ParseInt(string name, ref int field)
        {
            int value;
            if (int.TryParse(GetAttributeStr(name), out value))
                field = value;
        }

        public void ParseStr(string name, ref string field)
        {
            XAttribute attr = Attribute(name);
            if (attr != null)
                field = attr.value;
        }

        public void ParseFloat(string name, ref float field)
        {
            float value;
            if (float.TryParse(GetAttributeStr(name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                field = value;
        }

        public void ParseDouble(string name, ref double field)
        {
            double value;
            if (double.TryParse(GetAttributeStr(name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                field = value;
        }

        /// <summary>
        /// Reads "true"/"false" as well as a number, where anything but 0 is true.
        /// </summary>
        public void ParseBool(string name, ref bool field)
        {
            string attributeText = GetAttributeStr(name);
            bool value;
            int number;
            if (bool.TryParse(attributeText, out value))
                field = value;
            else if (int.TryParse(attributeText, out number))
                field = number != 0;
        }
        #endregion

        #region 子节点
        public void Add(XElement child)
        {
            child.Parent = this;
            AppendChild(child);
        }

        /// <summary>
        /// The child elements named name, or all of them for "*"; empty when there are none.
        /// </summary>
        public List<XElement> ElementsList(string name)
        {
            if (children == null)
                return new List<XElement>();

            List<XElement> result = new List<XElement>();
            for (int i = 0; i < children.Count; i++)
            {
                XElement element = children[i] as XElement;
                if (element != null && (name == "*" || element.Name == name))
                    result.Add(element);
            }
            return result;
        }

        /// <summary>
        /// The first child element named name, or null.
        /// </summary>
        public XElement GetXElement(string name)
        {
            List<XElement> list = ElementsList(name);
            return list == null || list.Count == 0 ? null : list[0];
        }
        #endregion

        #region 字符串转换
        /// <summary>
        /// Null or empty text gives null.
        /// </summary>
        public static string[] String2StringArray(string str, char separator)
        {
            if (string.IsNullOrEmpty(str))
                return null;

            return str.Split(separator);
        }

        /// <summary>
        /// Null or empty text gives null; a part that is not a number reads as 0.
        /// </summary>
        public static int[] String2IntArray(string str, char separator = ',')
        {
            string[] strs = String2StringArray(str, separator);
            if (strs == null)
                return null;

            int[] result = new int[strs.Length];
            for (int i = 0; i < strs.Length; i++)
            {
                int.TryParse(strs[i], out result[i]);
            }
            return result;
        }

        /// <summary>
        /// "x,y" to a Vector2; missing parts read as 0.
        /// </summary>
        public static Vector2 String2Vector2(string str, char separator)
        {
            Vector2 result = new Vector2();
            string[] strs = String2StringArray(str, separator);
            if (strs == null)
                return result;

            float.TryParse(strs[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result.x);
            if (strs.Length > 1)
                float.TryParse(strs[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result.y);
            return result;
        }
        #endregion

        /// <summary>
        /// The element as XML text, attributes and children included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            WriteTo(sb);
            return sb.ToString();
        }

        private void WriteTo(StringBuilder sb)
        {
            sb.Append('<').Append(Name);
            if (attributes != null)
            {
                foreach (XAttribute attr in attributes)
                {
                    sb.Append(' ').Append(attr.name).Append("=\"").Append(System.Security.SecurityElement.Escape(attr.value)).Append('"');
                }
            }

            List<XElement> elements = ElementsList("*");
            if ((elements == null || elements.Count == 0) && string.IsNullOrEmpty(Value))
            {
                sb.Append(" />");
                return;
            }

            sb.Append('>').Append(System.Security.SecurityElement.Escape(Value));
            if (elements != null)
            {
                foreach (XElement element in elements)
                {
                    element.WriteTo(sb);
                }
            }
            sb.Append("</").Append(Name).Append('>');
        }
    }
}
