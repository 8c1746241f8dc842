/*
 * Picks the server endpoints for one region from a bundled XML file. PreLoadConfig reads
 * ServerListPlatformConfigs.xml under the streaming assets GameRes_HK folder, turns each Info
 * element into an instance through CopyFrom, and indexes the instances by region. If the requested
 * region is present, its URLs go to Global.NetVersionData.SetServerUrl, and
 * PlatformConfigs.InitAppConfigs runs afterwards. The class does not derive from TableVO and loads
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mellalia.Xml;
using System.Xml.XPath;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class ServerListPlatformConfigsVO 
    {

        /// <summary>
        /// The XML_ constants after XML_TAG are the attribute names CopyFrom reads, each matching
        /// the field of the same name.
        /// </summary>
        public const string XML_TAG = "Info";
            
        public const string XML_REGION = "Region";
        public const string XML_serverlisturl = "serverlisturl";
        public const string XML_serverlisturlsecond = "serverlisturlsecond";
        public const string XML_serverlisturlthird = "serverlisturlthird";
        public const string XML_serverlisturlfourth = "serverlisturlfourth";
        public const string XML_verifyaccountserverip = "verifyaccountserverip";
        public const string XML_verifyaccountserverip2 = "verifyaccountserverip2";
        public const string XML_payserverip = "payserverip";
        public const string XML_payserverip2 = "payserverip2";
        public const string XML_nameserverUrl = "nameserverUrl";
        public const string XML_nameserverUrl2 = "nameserverUrl2";
        public const string XML_checkZhanMengUrl = "checkZhanMengUrl";
        public const string XML_checkZhanMengUrl2 = "checkZhanMengUrl2";
        public const string XML_friendurl = "friendurl";
        public const string XML_friendurl2 = "friendurl2";


        /// <summary>
        /// Region-keyed index filled by PreLoadConfig. A later Info element with the same region
        /// overwrites an earlier one, and entries persist across calls.
        /// </summary>
        private static Dictionary<string, ServerListPlatformConfigsVO> DicStr = new Dictionary<string, ServerListPlatformConfigsVO>();

        public string region;
        public string serverlisturl;
        public string serverlisturlsecond;
        public string serverlisturlthird;
        public string serverlisturlfourth;
        public string verifyaccountserverip;
        public string verifyaccountserverip2;
        public string payserverip;
        public string payserverip2;
        public string nameserverUrl;
        public string nameserverUrl2;
        public string checkZhanMengUrl;
        public string checkZhanMengUrl2;
        public string friendurl;
        public string friendurl2;


        /// <summary>
        /// 预加载
        /// </summary>
        public static void PreLoadConfig(string region)
        {
            Debug.Log("ServerListPlatformConfigsVO PreLoadConfig " + region, false, false);
            // 加载
            StringBuilder file = new StringBuilder(Application.streamingAssetsPath).Append("/GameRes_HK/").Append("Config/ServerListPlatformConfigs.xml");
            // Apart from Application.streamingAssetsPath, the file path is fixed, so all regions
            // share one file and differ only by their Region attribute.
            String xmlStr = AssetManager.LoadTextFromFile(file.ToString());
            XElement xml = XmlParser.Parse(xmlStr);
            List<XElement> list = xml.ElementsList("Info");
            for (int i = 0; i < list.Count; ++i)
            {
                ServerListPlatformConfigsVO vo = new ServerListPlatformConfigsVO();
                vo.CopyFrom(list[i]);
                DicStr[vo.region] = vo;
            }

            ServerListPlatformConfigsVO configs;
            // An unknown region leaves the server URLs and app configs untouched, and no error is
            // raised here.
            if (DicStr.TryGetValue(region, out configs))
            {
                if (configs != null)
                {
                    // SetServerUrl takes the URLs by position in a mixed order: the first and
                    // second lists, verify, pay, name, friend and check, then the third and fourth
                    // lists, then the second hosts. Any change to its parameters must be mirrored
                    // here. InitAppConfigs is called only after the URLs are set.
                    Global.NetVersionData.SetServerUrl(configs.serverlisturl, configs.serverlisturlsecond, configs.verifyaccountserverip, configs.payserverip, configs.nameserverUrl, configs.friendurl, configs.checkZhanMengUrl, configs.serverlisturlthird, configs.serverlisturlfourth, configs.verifyaccountserverip2, configs.payserverip2, configs.nameserverUrl2, configs.friendurl2, configs.checkZhanMengUrl2);
                    PlatformConfigs.InitAppConfigs();
                }
            }
        }

        /// <summary>
        /// Reads every attribute as a raw string; an attribute missing from the element gets
        /// whatever GetAttributeStr returns by default.
        /// </summary>
        public void CopyFrom(XElement xml)
        {
            region = xml.GetAttributeStr(XML_REGION);
            serverlisturl = xml.GetAttributeStr(XML_serverlisturl);
            serverlisturlsecond = xml.GetAttributeStr(XML_serverlisturlsecond);
            serverlisturlthird = xml.GetAttributeStr(XML_serverlisturlthird);
            serverlisturlfourth = xml.GetAttributeStr(XML_serverlisturlfourth);
            verifyaccountserverip = xml.GetAttributeStr(XML_verifyaccountserverip);
            verifyaccountserverip2 = xml.GetAttributeStr(XML_verifyaccountserverip2);
            payserverip = xml.GetAttributeStr(XML_payserverip);
            payserverip2 = xml.GetAttributeStr(XML_payserverip2);
            nameserverUrl = xml.GetAttributeStr(XML_nameserverUrl);
            nameserverUrl2 = xml.GetAttributeStr(XML_nameserverUrl2);
            checkZhanMengUrl = xml.GetAttributeStr(XML_checkZhanMengUrl);
            checkZhanMengUrl2 = xml.GetAttributeStr(XML_checkZhanMengUrl2);
            friendurl = xml.GetAttributeStr(XML_friendurl);
            friendurl2 = xml.GetAttributeStr(XML_friendurl2);
         
        }
    }
}
