/*
 * Maps one MultiLang XML element onto a TableVO row, filling the public Key and Content fields
 * from that element after the base TableVO copy has run on it.
 */
using System.Diagnostics.CodeAnalysis;
using Mellalia.Contract;
using Server.Tools;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// MultiLang.xml
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "ConfigData")]
    public class MultiLangXMLVO : TableVO
    {
        /// <summary>
        ///Key
		/// </summary>		
        public string Key;

        /// <summary>
        ///Content
		/// </summary>		
        public string Content;

        /// <summary>
        /// XML
        /// </summary>
        /// <param name="xml">XML</param>
        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            // The base copy runs before the subclass fields, so whatever TableVO reads from the
            // element is already in place.
            base.CopyFrom(xml);

            // By ref, so ParseStr writes the parsed Key into this field.
            xml.ParseStr("Key", ref Key);
            xml.ParseStr("Content", ref Content);
        }
    }
}
