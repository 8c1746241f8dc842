/*
 * Loads one XML config table per row type T into an ID-keyed dictionary and caches it in a lazily
 * created singleton for each T. Every public read calls Init first, which drops the cache when
 * XmlDataManager marks data dirty and parses the file under StreamingAssets when nothing is
 * cached. A list view is built from the dictionary on demand. The static Reload, Clear and
 * SwitchLangue act on the singleton of one T at a time.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using System.Text;

namespace AldaRix.GameLogic
{
    public class ConfigVO<T> where T : TableVO,new ()
    {
        public List<T> GetDataList()
        {
            Init();
            // The list is rebuilt whenever it is empty, which is how SetData's Clear call
            // invalidates it; its order follows the dictionary's enumeration.
            if (list == null || list.Count == 0)
            {
                var itr = GetEnumerator();
                this.list = new List<T>(this.dict.Count);
                while(itr.MoveNext())
                {
                    this.list.Add(itr.Current.Value);
                }
            }
            return list;
        }
        public Dictionary<int, T> GetData()
        {
            Init();
            return dict;
        }

        public Dictionary<int, T>.Enumerator GetEnumerator()
        {
            Init();
            return dict.GetEnumerator();
        }

        public void Init()
        {
            // Adding the tag to DirtyTagList makes each tag discard its cached data only once
            // while the dirty flag stays set.
            if (XmlDataManager.isDirty 
            && !String.IsNullOrEmpty(this.tagName) 
            && !XmlDataManager.DirtyTagList.Contains(this.tagName))
            {
                this.dict = null;
                this.list = null;
                XmlDataManager.DirtyTagList.Add(this.tagName);
            }
            // An empty dictionary counts as unloaded, so a table whose parse failed and left an
            // empty dictionary is parsed again on the next access.
            if ((dict == null || dict.Count == 0))
            {
                if(XML_FILE_NAME == null)
                {
                    Debug.LogError("The type VO config can't find tag and file   " + typeof(T));
                    return;
                }
                // For example, a file name of a.xml gives the path
                // streamingAssetsPath/GameRes_HK/a.xml.
                StringBuilder sb = new StringBuilder(Application.streamingAssetsPath).Append("/GameRes_HK/")
                    .Append(XML_FILE_NAME);
                try
                {
                    dict = TableUtil.ParseXMLToVODict<T>(sb.ToString(), tagName);
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString() + " 报错了!!!!!策划同学请看这里:" + sb.ToString());
                    dict = new Dictionary<int, T>();

                }
            }
        }
        public T GetData(int ID)
        {
            Init();
            T vo;
            dict.TryGetValue(ID, out vo);
            return vo;
        }

        public Dictionary<int, T> dict = null;
        public List<T> list = null;
        public string XML_FILE_NAME = String.Empty;
        public string tagName = String.Empty;

        public static ConfigVO<T> _instance;
        public static ConfigVO<T> Instance
        {
            get
            {
                // File and tag names are looked up by T's full type name, and the type is
                // registered through PostXmlVoType, only when the instance is first created; no
                // data is parsed until Init runs.
                if (ConfigVO<T>._instance == null)
                {
                    var tagName = String.Empty;
                    var xmlName = String.Empty;
                    TableVODict.GetTagAndXMLName(typeof(T).ToString(), out xmlName, out tagName);
                    ConfigVO<T>._instance = new ConfigVO<T>();
                    ConfigVO<T>._instance.XML_FILE_NAME = xmlName;
                    ConfigVO<T>._instance.tagName = tagName;
                    TableVO.PostXmlVoType(typeof(T).ToString());
                }
            
                return ConfigVO<T>._instance;
            }
        }

        /// <summary>
        /// Drops the current singleton and, when isInitAll is true, creates a new one and parses
        /// its file at once; otherwise loading waits for the next access.
        /// </summary>
        public static void Reload(bool isInitAll = true)
        {
            if(_instance != null)
            {
                _instance.clear();
                _instance = null;
            }
            if (isInitAll)
            {
                Instance.Init();
            }
        }
        
        public static void SwitchLangue()
        {
            // A table that has not been loaded is skipped, so only entries already in memory get
            // OnSwitchLangue.
            if (ConfigVO<T>._instance == null || ConfigVO<T>._instance.dict == null)
            {
                return;
            }
            var tor = ConfigVO<T>._instance.dict.GetEnumerator();
            while (tor.MoveNext())
            {
                tor.Current.Value.OnSwitchLangue();
            }
        }


        public static void Clear()
        {
            if (ConfigVO<T>._instance == null)
            {
                return;
            }
            _instance.clear();
            _instance = null;
        }
        public void SetData(Dictionary<int, T> src)
        {
            this.dict = src;
            if (this.list != null)
            {
                this.list.Clear();
            }
        }
        /// <summary>
        /// Clearing the dictionary also empties the same object earlier returned by GetData or
        /// passed to SetData, not just this field.
        /// </summary>
        public void clear()
        {
            if (dict != null)
            {
                dict.Clear();
                dict = null;
            }
            if (list != null)
            {
                list.Clear();
                list = null;
            }
        }
    }
}
