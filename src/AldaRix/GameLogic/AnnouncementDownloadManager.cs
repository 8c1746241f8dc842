/*
 * Downloads announcement data as two XML files, one after the other: the tab list first, then the
 * content. Each URL is built from the product ID, the language ID and a file name chosen by
 * platform and locale. One HttpTask is in flight at a time, and the host must pump it through
 * Update. Parsed results go into the static Data lists of MainNoticeTabVO and MainNoticeContentVO.
 * DownloadCompleted fires when the tab response is empty or missing, or when the content response
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class AnnouncementDownloadManager
    {
        public static AnnouncementDownloadManager instance;
        /// <summary>
        /// Creates the manager on the first read and returns that same object on every later read.
        /// </summary>
        public static AnnouncementDownloadManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AnnouncementDownloadManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Subscribers should read MainNoticeTabVO.Data and MainNoticeContentVO.Data when this
        /// fires, and must handle null, which is what they hold after an empty or missing response.
        /// </summary>
        public Action DownloadCompleted;

        public string mDownloadTabXML_URL;
        public string mDownloadContentXML_URL;
        /// <summary>
        /// Holds the request in flight, or null between requests; both response handlers clear it
        /// on entry.
        /// </summary>
        public HttpTask mHttpTask;
        public void StartDownload()
        {
            // Stopping an earlier request keeps a restarted download from letting an old response
            // overwrite the static Data lists.
            if (mHttpTask != null)
            {
                mHttpTask.Stop();
                mHttpTask = null;
            }
            Debug.Log($"StartDownload AnnouncementDownloadManager download {GetAnnouncementContentXMLName()}");
            /**请求tab配置文件 gonggaotab_pcUS.xml*/
            mDownloadTabXML_URL = "http://notice-cdn.publisher.example/xml/" + Application.ProductID + "/" + Application.ProductLanguageID + GetAnnouncementTabXMLName();
            // The request is advanced only through Update below, so nothing arrives until the host
            // starts calling it.
            mHttpTask = new HttpTask(mDownloadTabXML_URL, null, OnTabContentRespond, 3000, 0);
        }

        /// <summary>
        /// Must be called regularly, such as once per frame, for the current request to progress
        /// and invoke its callback.
        /// </summary>
        public void Update()
        {
            if (mHttpTask != null)
            {
                mHttpTask.Update();
            }
        }

        public void OnTabContentRespond(byte[] bytes)
        {
            // Cleared first so that the content request created below becomes the new current task
            // and can be pumped by Update.
            mHttpTask = null;
            if (bytes != null)
            {
                string data = Encoding.UTF8.GetString(bytes);
                Debug.Log($"AnnouncementDownloadManager download {GetAnnouncementTabXMLName()} content is {data}");
                // The content file is requested only when the tab text is non-empty, and the tabs
                // are parsed before that request goes out.
                if (!string.IsNullOrEmpty(data))
                {
                    /*请求content配置文件 gonggao_pcUS.xml*/
                    ParseAnnounmentTabConfig(data);
                    mDownloadContentXML_URL = "http://notice-cdn.publisher.example/xml/" + Application.ProductID + "/" + Application.ProductLanguageID + GetAnnouncementContentXMLName();
                    mHttpTask = new HttpTask(mDownloadContentXML_URL, null, OnContentRespond, 3000, 0);
                }
                else
                {
                    /*重置*/
                    Debug.Log($"AnnouncementDownloadManager download {GetAnnouncementTabXMLName()} content is emply");
                    // Passing null clears MainNoticeTabVO.Data, so listeners see no tabs rather
                    // than data from an earlier run.
                    ParseAnnounmentTabConfig(null);

                    if (DownloadCompleted != null)
                    {
                        DownloadCompleted();
                    }
                }
            }
            else
            {
                Debug.Log($"AnnouncementDownloadManager download {GetAnnouncementTabXMLName()} content is emply");
                ParseAnnounmentTabConfig(null);
                if (DownloadCompleted != null)
                {
                    DownloadCompleted();
                }
            }
        }

        /// <summary>
        /// Ends the chain: DownloadCompleted is raised after every content response, whether data
        /// came back or not.
        /// </summary>
        public void OnContentRespond(byte[] bytes)
        {
            mHttpTask = null;
            if (bytes != null)
            {
                string data = Encoding.UTF8.GetString(bytes);
                Debug.Log($"AnnouncementDownloadManager download {GetAnnouncementContentXMLName()} content is {data}");
                if (!string.IsNullOrEmpty(data))
                {
                    ParseAnnounmentContentConfig(data);
                }
                else
                {
                    Debug.Log($"AnnouncementDownloadManager download {GetAnnouncementContentXMLName()} content is emply");
                    ParseAnnounmentTabConfig(null);
                }
            }
            else
            {
                // A null response clears MainNoticeContentVO.Data.
                ParseAnnounmentContentConfig(null);
            }
            if (DownloadCompleted != null)
            {
                DownloadCompleted();
            }
        }

        /// <summary>
        /// If the platform is Android and GetLocalecode returns "_US", the result is
        /// "/gonggaotab_android_US.xml". Any platform not listed falls back to the PC name.
        /// </summary>
        public string GetAnnouncementTabXMLName()
        {
            string xmlName = null;
            switch (Application.platformID)
            {
                case  EPlatformID.PC:
                    xmlName = "/gonggaotab_pc{0}.xml";
                    break;
                case EPlatformID.Android:
                    xmlName = "/gonggaotab_android{0}.xml";
                    break;
                case EPlatformID.IOS:
                    xmlName = "/gonggaotab_ios{0}.xml";
                    break;
                default:
                    xmlName = "/gonggaotab_pc{0}.xml";
                    break;
            }
            // The {0} slot takes the locale code, which already carries its leading underscore.
            return string.Format(xmlName,GetLocalecode());
        }

        /// <summary>
        /// Mirrors the tab name, with the "gonggao_" prefix and the same PC fallback.
        /// </summary>
        public string GetAnnouncementContentXMLName()
        {
            string xmlName = null;
            switch (Application.platformID)
            {
                case EPlatformID.PC:
                    xmlName = "/gonggao_pc{0}.xml";
                    break;
                case EPlatformID.Android:
                    xmlName = "/gonggao_android{0}.xml";
                    break;
                case EPlatformID.IOS:
                    xmlName = "/gonggao_ios{0}.xml";
                    break;
                default:
                    xmlName = "/gonggao_pc{0}.xml";
                    break;
            }
            return string.Format(xmlName, GetLocalecode());
        }

        /// <summary>
        /// Adds the underscore that separates the platform from the culture in the file names.
        /// </summary>
        public string GetLocalecode()
        {
            return "_" + LanguageListVO.GetInitialCulture(MultiLangModule.Instance.CurrentLanguge);
        }

        /// <summary>
        /// Resets Data before anything else, so empty text or a null root leaves it null, not
        /// stale. Otherwise each "GongGao" child of the root becomes one MainNoticeTabVO, kept in
        /// the order the elements appear.
        /// </summary>
        public static void ParseAnnounmentTabConfig(string loadContext)
        {
            MainNoticeTabVO.Data = null;
            if (string.IsNullOrEmpty(loadContext))
                return;
            XElement rootElement = XElement.Parse(loadContext);
            if (rootElement == null) return;
            List<MainNoticeTabVO> LoadData = new List<MainNoticeTabVO>();
            List<XElement> dataNodeList = rootElement.ElementsList("GongGao");
            for (int i = 0; i < dataNodeList.Count; i++)
            {
                MainNoticeTabVO itemdata = new MainNoticeTabVO();
                itemdata.Parse(dataNodeList[i]);
                LoadData.Add(itemdata);
            }
            MainNoticeTabVO.Data = LoadData;
        }

        /// <summary>
        /// Same pattern as the tab parser, building one MainNoticeContentVO from each "content"
        /// child element.
        /// </summary>
        public static void ParseAnnounmentContentConfig(string loadContext)
        {
            MainNoticeContentVO.Data = null;
            if (string.IsNullOrEmpty(loadContext))
                return;
            XElement rootElement = XElement.Parse(loadContext);
            if (rootElement == null) return;
            List<MainNoticeContentVO> LoadData = new List<MainNoticeContentVO>();
            List<XElement> dataNodeList = rootElement.ElementsList("content");
            for (int i = 0; i < dataNodeList.Count; i++)
            {
                MainNoticeContentVO itemdata = new MainNoticeContentVO();
                itemdata.Parse(dataNodeList[i]);
                LoadData.Add(itemdata);
            }
            MainNoticeContentVO.Data = LoadData;
        }
    }
}
