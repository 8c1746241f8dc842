using System.Collections.Generic;
using Mellalia.Xml;

/// <summary>
/// A read-only view of one XML element: its attributes read as numbers, and its child elements
/// as XmlNodeData in document order.
/// </summary>
public class XmlNodeData
{
    private XElement mElement;

    /// <summary>
    /// The child elements; empty when the element has none.
    /// </summary>
    public List<XmlNodeData> NodeList = new List<XmlNodeData>();

    public XmlNodeData(XElement element)
    {
        mElement = element;
        List<XElement> children = element.ElementsList("*");
        if (children != null)
        {
            for (int i = 0; i < children.Count; i++)
            {
                NodeList.Add(new XmlNodeData(children[i]));
            }
        }
    }

    /// <summary>
    /// A missing or unreadable attribute gives 0.
    /// </summary>
    public int GetInt(string name)
    {
        return mElement.GetAttributeInt(name);
    }

    public double GetDouble(string name)
    {
        return mElement.GetAttributeDouble(name);
    }

    /// <summary>
    /// The first child element named name, or null.
    /// </summary>
    public XmlNodeData GetChildNode(string name)
    {
        for (int i = 0; i < NodeList.Count; i++)
        {
            if (NodeList[i].mElement.Name == name)
                return NodeList[i];
        }
        return null;
    }
}
