/*
 * Tree node holding a name, a value and a node type, with a lazily created list of child nodes
 * that AppendChild fills and RemoveChild clears slot by slot.
 */
using System.Collections.Generic;

namespace Mellalia.Xml
{
    public class XmlNode
    {
        protected XmlNode parent = null;
        public XmlNode Parent { get { return parent; } set { parent = value; } }

        /// <summary>
        /// Stays null until the first AppendChild, so Children can return null.
        /// </summary>
        protected List<XmlNode> children = null;
        public List<XmlNode> Children { get { return children; } }

        private string _name = "";
        public string Name { get { return _name; } set { _name = value; } }

        private string _value = "";
        public string Value { get { return _value; } set { _value = value; } }

        public NodeType NodeType { get; set; }

        public void AppendChild(XmlNode node)
        {
            if (children == null) 
                children = new List<XmlNode>();

            children.Add(node);
        }

        public void RemoveChild(XmlNode child)
        {
            if (children == null)
                return;

            for (int a = 0; a < children.Count; a++)
            {
                // Compares by reference and sets each matching slot to null, so the list keeps its
                // length and indices.
                if (child == children[a])
                {
                    children[a] = null;
                }
            }
        }
    }
}
