/*
 * Null-tolerant XML reads over Mellalia.Xml, plus map config loading. Every accessor returns a
 * default (null, or 0 for ints) when it is given a null element. A null from one step of a chained
 * lookup therefore flows into the next and comes out as a default, with no check needed at each
 * level.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mellalia.Xml;

namespace AldaRix
{
    /// <summary>
    /// XML 读取帮助: null-safe reads over Mellalia.Xml elements, and the per-map config files.
    /// </summary>
    public static class XmlManager
    {
        public static XElement GetXElement(XElement xml, string name)
        {
            return xml != null ? xml.GetXElement(name) : null;
        }

        public static List<XElement> GetXElementList(XElement xml, string name)
        {
            return xml != null ? xml.ElementsList(name) : null;
        }

        public static int GetXElementAttributeInt(XElement xml, string name)
        {
            // A 0 here can come from a null element or from an attribute that holds 0, and the
            // result alone cannot tell them apart.
            return xml != null ? xml.GetAttributeInt(name) : 0;
        }

        public static string GetXElementAttributeStr(XElement xml, string name)
        {
            return xml != null ? xml.GetAttributeStr(name) : null;
        }

        public static int[] GetXElementAttributeIntArray(XElement xml, string name, char separator = ',')
        {
            return xml != null ? xml.GetAttributeIntArray(name, separator) : null;
        }

        public static string[] GetXElementAttributeStrArray(XElement xml, string name, char separator = ',')
        {
            return xml != null ? xml.GetAttributeStringArray(name, separator) : null;
        }

        /// <summary>
        /// 读取地图配置: StreamingAssets/GameRes_HK/MapConfigs/{mapCode}/{xmlName}; null when empty.
        /// The file's document, whose one child is the file's root element (an npcs.xml gives the
        /// document holding NPCs).
        /// </summary>
        public static XElement GetGameMapSettingsXml(int mapCode, string xmlName)
        {
            // mapCode 1001 with "npcs.xml" gives
            // {streamingAssetsPath}/GameRes_HK/MapConfigs/1001/npcs.xml.
            string path = new StringBuilder(ZalbeRia.Application.streamingAssetsPath)
                .Append("/GameRes_HK/MapConfigs/").Append(mapCode).Append("/").Append(xmlName).ToString();
            string xmlStr = ZalbeRia.AssetManager.LoadTextFromFile(path);
            // Null or empty text returns null. The accessors above accept that null, so a caller
            // can pass the result straight to GetXElement.
            if (string.IsNullOrEmpty(xmlStr))
            {
                return null;
            }
            XElement document = new XElement();
            document.Add(XmlParser.Parse(xmlStr));
            return document;
        }

        public static XmlNodeData ParseXML(XElement xml)
        {
            return xml != null ? new XmlNodeData(xml) : null;
        }

        public static void SaveXElementToFile(string path, XElement xml)
        {
            // A null element writes an empty file, and an existing file at the path is replaced.
            File.WriteAllText(path, xml != null ? xml.ToString() : string.Empty);
        }
    }
}
