/*
 * Builds and holds the service URLs a client uses: login verify, friend list, server list,
 * payment, name checks and gift exchange. InitAppConfigs fills a primary and a "2" variant of each
 * URL from Global.NetVersionData, or fixed local addresses in the editor. SetLoginChannelServices
 * reads platformconfigs.xml, picks a Section for the login platform, and fills PlatServices,
 * PlatPayServices and PlatNameServices. SetServerServices, SetServerEnvID and SetServerPayEnv then
 * pick name-service, environment and pay URLs for the chosen server from those lists, so they give
 * results only after the XML has been read. The region-aware getters choose between primary and
 * "2" URLs when they are read.
 */
using System.Collections.Generic;
using ZalbeRia;
using MSDK = ZalbeRia.MSDK;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using Mellalia.Xml;

namespace AldaRix.SDKManagement
{
    /// <summary>
    /// All state is static and shared by every caller; the Set* methods overwrite the public URL
    /// fields in place rather than returning values.
    /// </summary>
    public static class PlatformConfigs
    {
        /// <summary>
        /// Filled from the chosen Section's "treeId" attribute in SetLoginChannelServices, with -1
        /// when that attribute is absent.
        /// </summary>
        public static int TDirTreeID = 0;
        /// <summary>
        /// 外部可指定 混服/普通服 的判断方法 返回false则无论服务器ID是什么都按照普通服来处理服务器ID。
        /// </summary>
        public static System.Func<int, bool> OverrideIsMixedServerMethod;
        /// <summary>
        /// 外部可指定 混服服务器关联普通服务器ID 的映射方法
        /// </summary>
        public static System.Func<int, int> OverrideRemappingMixedServerIDMethod;
        /// <summary>
        /// 外部可指定 玩家角色ID的解析方式，取得ais传入的服务器ID
        /// </summary>
        public static System.Func<long, int> OverrideRemappingServerIDByRoleIDMethod;

        // === 用来取得URL的属性 ===
        //用户验证
        public static string TMServerListURL = "";
        public static string TMRecommandURL = "";
        public static string UserVerifyUrl = "";
        public static string FriendListUrl = "";
        public static string PayOrderUrl = "";
        public static string ServerRecommandUrl = "";
        public static string Checkname = "";
        public static string CheckZhanMeng = "";
        /// <summary>
        /// Set by InitAppConfigs to true everywhere except in the editor.
        /// </summary>
        public static bool UseTDirService = false;
        public static bool IsTestServer = false;

        /// <summary>
        /// Environment id read from the XML root's "PackageEnv" attribute; used as the default
        /// environment when a server id matches no Env entry.
        /// </summary>
        private static int PackageEnvID = 0;
        /// <summary>
        /// Currently selected environment id, either PackageEnvID or a server id that matched an
        /// Env key in SetServerEnvID.
        /// </summary>
        private static int CurEnvID = 0;
        /// <summary>
        /// When true, SetServerPayEnv picks SandboxPayOrder instead of PayOrder from the matched
        /// pay entry.
        /// </summary>
        private static bool IsSandboxServer = false;

        /// <summary>
        /// Returns the field as is: unlike the pay, gift and Google getters, there is no region
        /// choice and no fallback to a "2" variant.
        /// </summary>
        public static string GetUserVerifyUrl
        {
            get
            {
                string url = "";
                url = UserVerifyUrl;
                return url;
            }
        }

        public static string GetFriendListUrl
        {
            get
            {
                string url = "";
                url = FriendListUrl;
                return url;
            }
        }
        //续费URL
        public static string GetPayOrderUrl
        {
            get
            {
                string url = "";
                url = PayOrderUrl;
                return url;
            }
        }
        //角色名字验证
        public static string GetCheckname
        {
            get
            {
                string url = "";
                url = Checkname;
                return url;
            }
        }
        public static string GetCheckZhanMeng
        {
            get
            {
                string url = "";
                url = CheckZhanMeng;
                return url;
            }
        }
        /// <summary>
        /// 苹果充值返回URL
        /// </summary>
        public static string PayCallbackUrl = "";
        public static string PayCallbackUrl2 = "";
        /// <summary>
        /// With region 1 the primary URL is preferred; with any other region the "2" URL is
        /// preferred. An empty preferred value falls back to the other field, so with region 2 and
        /// an empty PayCallbackUrl2 the result is PayCallbackUrl; if both are empty the result is
        /// "".
        /// </summary>
        public static string GetPayCallbackUrl
        {
            get
            {
                string url = "";
                if (GameLoginManager.Contex.region == 1)
                {
                    url = PayCallbackUrl;
                    if (string.IsNullOrEmpty(url))
                    { url = PayCallbackUrl2; }
                }
                else 
                {
                    url = PayCallbackUrl2;
                    if (string.IsNullOrEmpty(url))
                    { url = PayCallbackUrl; }
                }
                return url;
            }
        }

        /// <summary>
        /// 节日礼包返回url
        /// </summary>
        public static string GiftExchangeUrl = "";
        public static string GiftExchangeUrl2 = "";
        /// <summary>
        /// Same region preference and empty-value fallback as GetPayCallbackUrl, applied to the
        /// gift exchange pair.
        /// </summary>
        public static string GetGiftExchangeUrl
        {
            get
            {
                string url = "";
                if (GameLoginManager.Contex.region == 1)
                {
                    url = GiftExchangeUrl;
                    if (string.IsNullOrEmpty(url))
                    {
                        url = GiftExchangeUrl2;
                    }
                }
                else
                {
                    url = GiftExchangeUrl2;
                    if (string.IsNullOrEmpty(url))
                    {
                        url = GiftExchangeUrl;
                    }
                }
                return url;
            }
        }
        //google vip URL
        public static string GoogleSaleUrl = "";
        public static string GoogleSaleUrl2 = "";
        /// <summary>
        /// Same region preference and empty-value fallback as GetPayCallbackUrl, applied to the
        /// GoogleSaleUrl pair.
        /// </summary>
        public static string GetGoogleSaleUrl
        {
            get
            {
                string url = "";
                if (GameLoginManager.Contex.region == 1)
                {
                    url = GoogleSaleUrl;
                    if (string.IsNullOrEmpty(url))
                    {
                        url = GoogleSaleUrl2;
                    }
                }
                else
                {
                    url = GoogleSaleUrl2;
                    if (string.IsNullOrEmpty(url))
                    {
                        url = GoogleSaleUrl;
                    }
                }
                return url;
            }
        }
        //google新版礼包URL
        public static string GoogleLiBao = "";
        public static string GoogleLiBao2 = "";
        /// <summary>
        /// Same region preference and empty-value fallback as GetPayCallbackUrl, applied to the
        /// GoogleLiBao pair.
        /// </summary>
        public static string GetGoogleLiBao
        {
            get
            {
                string url = "";
                if (GameLoginManager.Contex.region == 1)
                {
                    url = GoogleLiBao;
                    if (string.IsNullOrEmpty(url))
                    {
                        url = GoogleLiBao2;
                    }
                }
                else
                {
                    url = GoogleLiBao2;
                    if (string.IsNullOrEmpty(url))
                    {
                        url = GoogleLiBao;
                    }
                }
                return url;
            }
        }

        #region  platform config with xml
        /// <summary>
        /// URLs for one environment, filled from the Service children of an Env node; only
        /// UserVerify, FriendList and ServerRecommand are assigned by the XML parser.
        /// </summary>
        public class ServiceUrls
        {
            public string FriendList;
            public string UserVerify;

            public string ServerRecommand;
            public string Checkname = "";

            public string CheckZhanMeng = "";

        }

        /// <summary>
        /// One PayOrder node: ServerIDRegex is not a regular expression but either "+N" (any server
        /// id N or above) or a plain integer id, matched by SetServerPayEnv.
        /// </summary>
        public class PayConfigs
        {
            public string ServerIDRegex;
            public string PayOrder;
            public string SandboxPayOrder;
        }

        /// <summary>
        /// One NameService node; serverIDRegex uses the same "+N" or exact-id form that
        /// SetServerServices matches.
        /// </summary>
        public class ServiceConfigs
        {
            public string serverIDRegex;
            public string url;
        }

        public static ServiceUrls[] EnvironmentUrls = new ServiceUrls[] { new ServiceUrls(), new ServiceUrls(), new ServiceUrls() };
        public static Dictionary<int, ServiceUrls> ServerEnvironments = new Dictionary<int, ServiceUrls>();

        /// <summary>
        /// Keyed by environment id parsed from each Env node's name ("Publish" is 0, "Develope" is
        /// 1, otherwise an integer).
        /// </summary>
        public static Dictionary<int, ServiceUrls> PlatServices    = new Dictionary<int, ServiceUrls>();
        /// <summary>
        /// Kept in XML order, which matters: SetServerPayEnv takes the first matching entry and
        /// falls back to the last one.
        /// </summary>
        public static List<PayConfigs> PlatPayServices = new List<PayConfigs>();
        /// <summary>
        /// Kept in XML order; SetServerServices takes the first matching entry and falls back to
        /// the first one in the list.
        /// </summary>
        public static List<ServiceConfigs> PlatNameServices = new List<ServiceConfigs>();

        public static string TMServerListURL2 = "";
        public static string TMRecommandURL2 = "";
        public static string UserVerifyUrl2 = "";
        public static string FriendListUrl2 = "";
        public static string PayOrderUrl2 = "";
        public static string Checkname2 = "";
        public static string CheckZhanMeng2 = "";

        /// <summary>
        /// Must run after Global.NetVersionData is loaded outside the editor, because every URL
        /// here is built from its fields.
        /// </summary>
        public static void InitAppConfigs()
        {
            UseTDirService = !Application.cachedIsEditor;
            // In the editor only the recommend, server list, verify and pay order URLs are set
            // before returning, so every "2" field and the callback, gift and Google URLs keep
            // their previous values.
            if (Application.cachedIsEditor)
            {
                TMRecommandURL = "http://203.0.113.49/serverlist/mu2hw/getqueueuserserverlist.php";
                TMServerListURL = "203.0.113.49/serverlist/mu2hw/";

                UserVerifyUrl = "http://203.0.113.49/login/";
                PayOrderUrl = "http://203.0.113.49/pay/getexchangeorder.php";
                return;
            }
            // The recommend URLs come from the second and fourth server list bases, while the
            // plain server list URLs use the first and third.
            TMRecommandURL = Global.NetVersionData.serverlisturlsecond + "getuserserverlist.php";
            TMServerListURL = Global.NetVersionData.serverlisturl;

            TMRecommandURL2 = Global.NetVersionData.serverlisturlfourth + "getuserserverlist.php";
            TMServerListURL2 = Global.NetVersionData.serverlisturlthird;

            UserVerifyUrl = Global.NetVersionData.verifyaccountserverip;
            UserVerifyUrl2 = Global.NetVersionData.verifyaccountserverip2;

            // Pay order, callback, gift and Google URLs are built by appending a script name to
            // payserverip or payserverip2, so those bases have to end with a path separator.
            PayOrderUrl = Global.NetVersionData.payserverip + "getexchangeorder.php";
            PayOrderUrl2 = Global.NetVersionData.payserverip2 + "getexchangeorder.php";

            Checkname = Global.NetVersionData.nameserverUrl;
            Checkname2 = Global.NetVersionData.nameserverUrl2;

            PayCallbackUrl = Global.NetVersionData.payserverip + "exchangeresult.php?tmchannel=GallenexHaiWai011";
            PayCallbackUrl2 = Global.NetVersionData.payserverip2 + "exchangeresult.php?tmchannel=GallenexHaiWai011";

            FriendListUrl = Global.NetVersionData.friendurl;
            FriendListUrl2 = Global.NetVersionData.friendurl2;

            CheckZhanMeng = Global.NetVersionData.checkZhanMengUrl;
            CheckZhanMeng2 = Global.NetVersionData.checkZhanMengUrl2;

            GiftExchangeUrl = Global.NetVersionData.payserverip + "gallenexlibao.php";
            GiftExchangeUrl2 = Global.NetVersionData.payserverip2 + "gallenexlibao.php";

            GoogleSaleUrl = Global.NetVersionData.payserverip + "libaomaresult.php";
            GoogleSaleUrl2 = Global.NetVersionData.payserverip2 + "libaomaresult.php";

            GoogleLiBao = Global.NetVersionData.payserverip + "googlelibao.php";
            GoogleLiBao2 = Global.NetVersionData.payserverip2 + "googlelibao.php";

            MultiLangModule.DebugLog("TMRecommandURL:  " + TMRecommandURL + "  | TMServerListURL: " + TMServerListURL + "  | UserVerifyUrl:  " + UserVerifyUrl + "  |  PayOrderUrl: " + PayOrderUrl + "  | Checkname: " + Checkname + "   |  FriendListUrl:  " + FriendListUrl + "  |  CheckZhanMengUrl:  " + CheckZhanMeng+ "  |  GiftExchangeUrl: " + GiftExchangeUrl + " | GoogleSaleUrl: " + GoogleSaleUrl + " | GoogleLiBao: "+GoogleLiBao);
            ZalbeRia.Debug.Log("| PayCallbackUrl |" + PayCallbackUrl);
        }

        #region algorithm
        /// <summary>
        /// Without an override, ids below 10000 are mixed only in the range 8601 to 8920; for
        /// example 8700 is mixed and 500 is not.
        /// </summary>
        public static bool IsMixedServer(int serverID)
        {
            if (OverrideIsMixedServerMethod != null) return OverrideIsMixedServerMethod(serverID);
            // <== DEFAULT ALGORITHM //
            if (serverID < 10000) { return serverID >= 8601 && serverID <= 8920; }
            // For ids of 10000 and above, only the last four digits count: 21005 gives 1005, which
            // is above 1000, so it is mixed, while 20005 gives 5 and is not.
            return (serverID % 10000) > 1000;
            // <== DEFAULT ALGORITHM //
        }

        /// <summary>
        /// 获得混服服务器关联普通服务器的ID
        /// </summary>
        public static int RemappingMixedServerID(int serverID)
        {
            // The editor skips both the override and the remapping and returns the id unchanged.
            if (Application.cachedIsEditor)
            {
                return serverID;
            }
            if (OverrideRemappingMixedServerIDMethod != null) return OverrideRemappingMixedServerIDMethod(serverID);
            // <== DEFAULT ALGORITHM //
            int baseID = 10000;
            // Only ids above 10000 whose last four digits exceed 1000 are rebased; any other id is
            // returned as it is.
            if (serverID > 10000 && (serverID % 10000) > 1000)
            {
                var channel = SDKInterface.Instance.Result.channelID;
                // With cross-platform login the base comes from the login section; a section other
                // than the four listed keeps the default base of 10000.
                if (SDKInterface.Instance.IsSupportCrossPlatLogin)
                {
                    switch (SDKInterface.Instance.LoginSectionID)
                    {
                        case MSDK.SimulatorChanleType.Ios_WX: baseID = 10000; break;
                        case MSDK.SimulatorChanleType.Android_WX: baseID = 20000; break;
                        case MSDK.SimulatorChanleType.Ios_QQ: baseID = 30000; break;
                        case MSDK.SimulatorChanleType.Android_QQ: baseID = 40000; break;
                    }
                }
                else if (channel < 3)//全迎版 ：iOS 1 微信 2 QQ 3 游客(默认/暂无) 4 易可  |  安卓 1 微信 2 QQ 
                {
                    // The platform check gives the base for channels below 3: on iOS channel 1
                    // gives 10000, channel 2 gives 30000 and anything lower gives 50000; elsewhere
                    // channel 1 gives 20000 and any other value gives 40000. Channel 3 or above
                    // keeps 10000.
                    if (Application.platform == "iOS")
                        baseID = channel == 1 ? 10000 : channel == 2 ? 30000 : 50000;
                    else
                        baseID = channel == 1 ? 20000 : 40000;
                }
                // The last four digits are kept and put on the new base: id 21005 with section
                // Ios_QQ becomes 30000 + 1005 = 31005.
                baseID += serverID % 10000;
            }
            else { baseID = serverID; }
            return baseID;
            // <== DEFAULT ALGORITHM //
        }

        /// <summary>
        /// 获得角色ID对应的服务器ID
        /// </summary>
        public static int RemappingServerIDByRoleID(long roleID)
        { 
            // Without an override, the server id is the role id shifted right by 46 bits, so a
            // role id built as (21005L << 46) plus lower bits yields 21005, which is then passed
            // through RemappingMixedServerID.
            if (OverrideRemappingServerIDByRoleIDMethod != null) return OverrideRemappingServerIDByRoleIDMethod(roleID);
            // <== DEFAULT ALGORITHM //
            int serverID = (int)(roleID >> 46);
            //这里涉及到迎娶的login传过来的serverID是服务器组的ID，而不是游戏服ID，需要再经过一次换算
            return RemappingMixedServerID(serverID);
            // <== DEFAULT ALGORITHM //
        }
        #endregion

        /// <summary>
        /// Resets and refills the three platform lists from the XML, then sets UserVerifyUrl,
        /// FriendListUrl and ServerRecommandUrl for the package environment. These replace any
        /// values InitAppConfigs wrote, but only when that environment is found.
        /// </summary>
        public static void SetLoginChannelServices(int channel)
        {
            // Cleared first so that calling this again for another channel does not keep entries
            // from an earlier Section.
            PlatServices.Clear();
            PlatPayServices.Clear();
            PlatNameServices.Clear();
            // The file is read from the GameRes_HK folder under streaming assets and parsed whole;
            // a parse failure is not caught here.
            string configXML = AssetManager.LoadTextFromFile(Application.streamingAssetsPath + "/GameRes_HK/platformconfigs.xml");
            XElement cfg = XElement.Parse(configXML);

            string ppe = cfg.GetAttributeStr("PackageEnv");
            // The bool result is ignored: for a name that is neither "Publish", "Develope" nor an
            // integer, int.TryParse leaves PackageEnvID at 0, the Publish id.
            TryParseEnvID(ppe ,out PackageEnvID);
            ZalbeRia.Debug.Log("PlatformConfigs PackageEnv " + PackageEnvID, true);

            // Without any Section the method returns after the lists are cleared, so the three
            // lists stay empty and the URL fields keep their earlier values.
            var sec = XmlManager.GetXElementList(cfg, "Section");
            if (sec.Count == 0)
            {
                ZalbeRia.Debug.LogError("platformconfigs invalid data! no 'section' node found", true);
                return;
            }
            // "Guest" stays the key when cross-platform login is off and the channel is 3 or
            // above; channel 0 or below on iOS maps to "IYK".
            string platKey = "Guest";
            if (SDKInterface.Instance.IsSupportCrossPlatLogin)
            {
                switch (SDKInterface.Instance.LoginSectionID)
                {
                    case MSDK.SimulatorChanleType.Android_QQ:
                        platKey = "AQQ";
                        break;

                    case MSDK.SimulatorChanleType.Android_WX:
                        platKey = "AWX";
                        break;

                    case MSDK.SimulatorChanleType.Ios_QQ:
                        platKey = "IQQ";
                        break;

                    case MSDK.SimulatorChanleType.Ios_WX:
                        platKey = "IWX";
                        break;
                }
            }
            else if (channel < 3)
            {
                if (Application.platform == "iOS")
                    platKey = channel == 1 ? "IWX" : channel == 2 ? "IQQ" : "IYK";
                else
                    platKey = (channel == 1) ? "AWX" : "AQQ";
            }

            ZalbeRia.Debug.Log("PlatformConfigs platKey " + platKey, true);

            // The first Section is the default; the search starts at index 1 and only replaces it
            // when a later Section's name equals platKey, the first such match winning.
            XElement platCfg = sec[0];
            for (int k = 1; k < sec.Count; k++)
            {
                string name = sec[k].GetAttributeStr("name");
                if (name == platKey)
                {
                    platCfg = sec[k];
                    break;
                }
            }

            TDirTreeID = platCfg.GetAttributeInt("treeId", -1);
            // When this check flag is set, the tree id from the XML is replaced by a fixed value.
            if (SDKInterface.IOS_CHECK)
                TDirTreeID = 15;

            ZalbeRia.Debug.Log("PlatformConfigs treeId " + TDirTreeID, true);

            // 解析各服务器环境配置
            var envConfig = XmlManager.GetXElementList(platCfg, "Env");
            // Env nodes whose name does not parse are skipped rather than stopping the parse.
            for (int i = 0; i < envConfig.Count; ++i)
            {
                string envName = envConfig[i].GetAttributeStr("name");
                int envID;
                if (!TryParseEnvID(envName, out envID))
                {
                    continue;
                }
                var dict = new ServiceUrls();
                // Dictionary.Add throws if two Env nodes parse to the same id, so each Env name
                // must map to a distinct id within a Section.
                PlatServices.Add(envID, dict);

                var service = XmlManager.GetXElementList(envConfig[i], "Service");
                for (int k = 0; k < service.Count; ++k)
                {
                    string sname = service[k].GetAttributeStr("name");
                    string surl = service[k].GetAttributeStr("url");
                    // Service names are matched exactly; any other name is logged as an error and
                    // ignored, and a repeated name overwrites the earlier URL.
                    if (sname == "login") dict.UserVerify = surl;
                    else if (sname == "friend") dict.FriendList = surl;
                    else if (sname == "serverlist") dict.ServerRecommand = surl;
                    else ZalbeRia.Debug.LogError("Unhandled service config " + sname + " | " + surl, true);
                }

            } // foreach env config

            // 解析充值地址配置
            var payConfig = XmlManager.GetXElementList(platCfg, "PayOrder");
            // Attributes are copied as read; a missing attribute yields whatever GetAttributeStr
            // returns for it.
            for (int i = 0; i < payConfig.Count; ++i)
            {
                var conf = new PayConfigs();
                conf.ServerIDRegex = payConfig[i].GetAttributeStr("server");
                conf.PayOrder = payConfig[i].GetAttributeStr("pay");
                conf.SandboxPayOrder = payConfig[i].GetAttributeStr("sandbox");
                PlatPayServices.Add(conf);
            }

            // 解析服务器组地址配置
            //跨服
            var nameServiceConfig = XmlManager.GetXElementList(platCfg, "NameService");
            for (int i = 0; i < nameServiceConfig.Count; ++i)
            {
                var conf = new ServiceConfigs();
                conf.serverIDRegex = nameServiceConfig[i].GetAttributeStr("server");
                conf.url = nameServiceConfig[i].GetAttributeStr("url");
                PlatNameServices.Add(conf);
            }

            // 环境根据包体数据设定
            ServiceUrls urls;
            // If the package environment has no Env node, the method logs and returns, leaving
            // CurEnvID, IsSandboxServer and the three URL fields unchanged.
            if (!PlatServices.TryGetValue(PackageEnvID, out urls))
            {
                ZalbeRia.Debug.LogError("PlatConfig parse failed : not found corresponding package environment config " + PackageEnvID, true);
                return;
            }

            // Selecting the package environment also clears the sandbox flag; PayOrderUrl is not
            // touched here and is chosen later by SetServerPayEnv.
            CurEnvID = PackageEnvID;
            IsSandboxServer = false;
            UserVerifyUrl = urls.UserVerify;
            FriendListUrl = urls.FriendList;
            ServerRecommandUrl = urls.ServerRecommand;

            ZalbeRia.Debug.Log("PlatformConfigs env " + PackageEnvID + " | " + FriendListUrl, true);
        }

        /// <summary>
        /// Picks the name-service base for a server and writes Checkname and CheckZhanMeng from it.
        /// With an empty list it returns at once, leaving both fields unchanged.
        /// </summary>
        public static void SetServerServices(int serverId)
        {
            if (PlatNameServices == null || PlatNameServices.Count <= 0) { return; }

            string nameserver_url = null;
            for (int i = 0; i < PlatNameServices.Count; ++i)
            {
                string regex = PlatNameServices[i].serverIDRegex;
                // An entry starting with '+' matches every id at or above its number, so list
                // order decides between overlapping ranges: with "+2000" before "+1000", id 2500
                // takes the "+2000" URL.
                if (regex[0] == '+') // 起始ID
                {
                    int begin = 0;
                    if (int.TryParse(regex.Substring(1), out begin))
                    {
                        if (serverId >= begin)
                        {
                            nameserver_url = PlatNameServices[i].url;
                            ZalbeRia.Debug.Log("PlatformConfigs match name service " + PlatNameServices[i].url + " | " + PlatNameServices[i].serverIDRegex, true);
                            break;
                        }
                    }
                }
                else
                {
                    int id = 0;
                    // A plain entry matches only its exact id; an entry whose text is not an
                    // integer never matches.
                    if (int.TryParse(regex, out id) && serverId == id)
                    {
                        nameserver_url = PlatNameServices[i].url;
                        ZalbeRia.Debug.Log("PlatformConfigs match name service " + PlatNameServices[i].url + " | " + PlatNameServices[i].serverIDRegex, true);
                        break;
                    }
                }
            }
            
            // When nothing matches, the first entry's URL is used, unlike SetServerPayEnv, which
            // falls back to the last entry.
            if (nameserver_url == null && PlatNameServices.Count > 0)
            {
                nameserver_url = PlatNameServices[0].url;
                ZalbeRia.Debug.Log("PlatformConfigs fall back default name service " + PlatNameServices[0].url, true);
            }

            // For mixed servers the segment from "nameserver" up to the last '/' is replaced, so
            // "a/nameserver/x/" becomes "a/nameserver/hunfu/". Because string.Replace is used,
            // every occurrence of that segment is replaced.
            if (IsMixedServer(serverId))
            {
                int p1 = nameserver_url.IndexOf("nameserver");
                int p2 = nameserver_url.LastIndexOf("/");
                if (p1 >= 0 && p2 >= 0)
                {
                    string origin = nameserver_url.Substring(p1, p2 - p1);
                    nameserver_url = nameserver_url.Replace(origin, "nameserver/hunfu");
                    ZalbeRia.Debug.Log("PlatformConfigs replace " + origin + " | " + nameserver_url, true);
                }
            }

            // 共用一份地址
            Checkname       = nameserver_url + "checkname.php";
            // Both check URLs share one base and the script names are appended directly, so the
            // chosen base has to end with '/'.
            CheckZhanMeng   = nameserver_url + "checkzhanmeng.php";
            ZalbeRia.Debug.Log("PlatformConfigs set name services " + Checkname + " | " + CheckZhanMeng, false);
        }

        /// <summary>
        /// Selects the environment, then reselects the pay URL. The server id is used as an
        /// environment key: if it equals an Env id it becomes CurEnvID.
        /// </summary>
        public static void SetServerEnvID(int serverId, bool isTestServer)
        {
            IsTestServer = isTestServer;
            ServiceUrls serverEnvUrls;

            if (PlatServices.TryGetValue(serverId, out serverEnvUrls))
            { CurEnvID = serverId; }
            // for dev testing only
            else
            {
                // Outside the editor an unknown id resets CurEnvID to the package environment; in
                // the editor the previous CurEnvID is kept.
                if (!Application.cachedIsEditor)
                {
                    CurEnvID = PackageEnvID;
                }
            }

            // Always resets to non-sandbox payment, so any earlier SetServerPayEnv(true) is undone
            // by this call.
            SetServerPayEnv(false);
            ZalbeRia.Debug.Log("PlatformConfigs set is test server " + IsTestServer.ToString() + " | " + CurEnvID, true);
        }

        /// <summary>
        /// Sets the sandbox flag and picks PayOrderUrl for the server in the login context, not a
        /// parameter, so that context's ServerID must already be set.
        /// </summary>
        public static void SetServerPayEnv(bool isSandBox)
        {
            IsSandboxServer = isSandBox;
            // Matching follows the same rules as SetServerServices: '+N' means N or above,
            // otherwise an exact id, and the first match in list order returns at once.
            int serverId = GameLoginManager.Contex.ServerID;
            for (int i = 0; i < PlatPayServices.Count; ++i)
            {
                string regex = PlatPayServices[i].ServerIDRegex;
                if (regex[0] == '+') // 起始ID
                {
                    int begin = 0;
                    if (int.TryParse(regex.Substring(1), out begin))
                    {
                        if (serverId >= begin)
                        {
                            PayOrderUrl = IsSandboxServer ? PlatPayServices[i].SandboxPayOrder : PlatPayServices[i].PayOrder;
                            ZalbeRia.Debug.Log("PlatformConfigs set is sandbox server " + isSandBox.ToString() + " | " + PlatPayServices[i].ServerIDRegex, true);
                            return;
                        }
                    }
                }
                else
                {
                    int id = 0;
                    if (int.TryParse(regex, out id) && serverId == id)
                    {
                        PayOrderUrl = IsSandboxServer ? PlatPayServices[i].SandboxPayOrder : PlatPayServices[i].PayOrder;
                        ZalbeRia.Debug.Log("PlatformConfigs set is sandbox server " + isSandBox.ToString() + " | " + PlatPayServices[i].ServerIDRegex, true);
                        return;
                    }
                }
            }

            // With no match the last entry is used; with no entries at all PayOrderUrl keeps its
            // previous value while IsSandboxServer is still updated.
            if (PlatPayServices.Count > 0)
            {
                int last = PlatPayServices.Count - 1;
                PayOrderUrl = IsSandboxServer ? PlatPayServices[last].SandboxPayOrder : PlatPayServices[last].PayOrder;
                ZalbeRia.Debug.Log("PlatformConfigs set is sandbox server fallback " + isSandBox.ToString() + " | " + PlatPayServices[last].ServerIDRegex, true);
            }
        }


        /// <summary>
        /// Ids that TryParseEnvID gives for the two named environments; any other environment uses
        /// its integer name directly.
        /// </summary>
        public enum EnvType
        {
            Publish = 0,
            Develope = 1,
        }

        /// <summary>
        /// Named values are checked first: "Develope" gives 1 and "Publish" gives 0. Any other name
        /// must be an integer, so "3" gives 3.
        /// </summary>
        public static bool TryParseEnvID(string envName, out int envID)
        {
            if(envName == "Develope")
            {
                envID = (int)EnvType.Develope;
            }
            else if (envName == "Publish")
            {
                envID = (int)EnvType.Publish;
            }
            else if(!int.TryParse(envName, out envID))
            {
                // On failure int.TryParse has already set envID to 0; callers that ignore the
                // return value therefore get the Publish id.
                ZalbeRia.Debug.Log("Invalid env name to parse, skip " + envName, true);
                return false;
            }
            return true;
        }

        #endregion
    }
}
