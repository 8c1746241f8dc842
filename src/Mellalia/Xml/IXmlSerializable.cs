/*
 * Declares XML read and write methods over string readers and writers, and an enum of three node
 * kinds.
 */
using System.IO;

namespace Mellalia.Xml
{
    public interface IXmlSerializable
    {
        void WriteXml(StringWriter sw);
        void ReadXml(StringReader sr);
    }

    // 节点类型
    public enum NodeType
    {
        Comment,    // 注释节点
        Element,    // 元素节点
        CDATA,    // CDATA
    }
}
