/*
 * Maps one LangConfig XML element onto a TableVO row, copying its Key and Content strings into
 * public fields once the base TableVO copy has run on the same element.
 */
using System.Diagnostics.CodeAnalysis;
using Mellalia.Contract;
using Server.Tools;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// LangConfig.xml
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "ConfigData")]
    public class LangConfigXMLVO : TableVO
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
            // The base copy runs first, so any fields TableVO loads are set before this class adds
            // its own.
            base.CopyFrom(xml);
            
            // Key is passed by ref so ParseStr can assign the field in place.
            xml.ParseStr("Key", ref Key);
            xml.ParseStr("Content", ref Content);
        }
    }
}
