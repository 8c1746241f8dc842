/*
 * Holds client version and server settings. Parse fills the CDN address, channel, alternate CDN
 * and GM command flag from the Config and PackageType XML elements. SetServerUrl stores the server
 * list, account, pay, name, friend and checkZhanMeng addresses passed in by the caller. Other
 * fields are not set by either method.
 */
using System;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameData
{
    public class VersionData
    {
        public string serverIP;
        public string remoteContentDir;
        public string remoteContentSubFolder;
        public int serverID;
        public string gameID;
        public int login;
        public int lang;
        public int isolateResID;
        public int roleNum;
        public int deleteRole;
        public int loginPort;
        public int gamePort;
        public bool needStartUpPaks;
        public bool testStartUpPaks;
        public bool ClientGMCmd;
        public bool BussinessOpCmd;
        public string ResourceVerText;
        public bool isPasswordLogin;
        public string CdnUrl;
        public string CdnUrlAlt;
        public string Channel;
		public string versionUrl;		// 获取版本
		public string testVersionUrl;	// 获取测试版本
		public string AndroidLinkurl;
		public string IOSLinkurl;
        public bool   isAppVerify;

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
        public string friendurl;
        public string friendurl2;
        public string checkZhanMengUrl;
        public string checkZhanMengUrl2;
		public bool useHttpDns = false;
		public bool isMSDK = false;
		public bool isECDN = false;
		public bool isInner = false;

        public Mellalia.Xml.XElement xmlRootNodes;

        public void Parse(Mellalia.Xml.XElement xmlRoot)
        {
            XElement application = XmlManager.GetXElement(xmlRoot, "Application");
            XElement config      = XmlManager.GetXElement(xmlRoot, "Config");
            XElement resource = XmlManager.GetXElement(xmlRoot, "Resource");

			// Editor runs use fixed values, iOS reads the _IOS attributes and Android reads the
			// plain ones. On any other platform, CdnUrl and Channel keep their previous values.
			if(Application.cachedIsEditor) {
				CdnUrl = "http://203.0.113.70/";
				Channel = "10005";
			}
			else if (Application.platformID == EPlatformID.IOS)
			{
				CdnUrl = config.GetAttributeStr("URL_IOS");
				Channel = config.GetAttributeStr("Channel_IOS");
			}
			else if(Application.platformID == EPlatformID.Android)
			{
				CdnUrl = config.GetAttributeStr("URL");
				Channel = config.GetAttributeStr("Channel");
			}
			
			// Read on every platform, editor included.
			CdnUrlAlt = config.GetAttributeStr("URLAlt");

			XElement xmlPack = XmlManager.GetXElement(xmlRoot, "PackageType");
            // The comparison uses the lowercased text, so "True" or "TRUE" also enable GM
            // commands; any other text disables them.
            this.ClientGMCmd = xmlPack.GetAttributeStr("ClientGMCmd").ToLower() == "true" ? true : false;
        }

        /// <summary>
        /// Parameters are not grouped the way the fields are. The third and fourth server list
        /// addresses come after checkzmurl, and the second-address variants come last, so arguments
        /// must be passed in exactly this order.
        /// </summary>
        public void SetServerUrl(string serurl, string serurlse, string vercountSer, string payserip, string nameserurl, string friurl, string checkzmurl, string serurl3, string serurl4,
            string vercountSer2, string payserip2, string nameserurl2, string friurl2, string checkzmurl2)
        {
            this.serverlisturl = serurl;
            this.serverlisturlsecond = serurlse;
            this.verifyaccountserverip = vercountSer;
            this.verifyaccountserverip2 = vercountSer2;
            this.payserverip = payserip;
            this.payserverip2 = payserip2;
            this.nameserverUrl = nameserurl;
            this.nameserverUrl2 = nameserurl2;
            this.friendurl = friurl;
            this.friendurl2 = friurl2;
            this.checkZhanMengUrl = checkzmurl;
            this.checkZhanMengUrl2 = checkzmurl2;
            this.serverlisturlthird = serurl3;
            this.serverlisturlfourth = serurl4;
        }
    }
}
