/*
 * Lazily loads a FlatBuffers binary table of T rows into a dictionary keyed by each row's ID,
 * behind one static instance per T. Instance resolves the file and tag names for T on first
 * access. Init reads the file when no rows are cached. GetDataList copies the cached rows into a
 * reusable list. clear, Reload and Clear drop the caches and the instance, so the next access
 * reads the file again.
 */
using FlatBuffers;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class FlatBufferVO<T> where T : IFlatbufferObject, new()
    {
        public string XML_FILE_NAME = string.Empty;
        public string tagName = string.Empty;
       
        public string File = "";    //扩展功能,设置文件路径
        public Dictionary<int, T> dict;
        public List<T> list;
        public Table __p;

        // Singleton Sample, but disable thread safe
        public static FlatBufferVO<T> _instance = null;
        public Dictionary<int, T> GetData(string file = "")
        {
            // File only takes effect while the dictionary is empty, because Init skips loading
            // once rows are cached.
            File = file;
            Init();
            return dict;
        }
        
        public T GetData(int ID)
        {
            Init(ID);
            T data;
            if (dict.TryGetValue(ID, out data))
                return data;
            // A missing ID leaves data at default(T), so the caller gets the default value rather
            // than an exception.
            return data;
        }

        public void Init(int id = -1)
        {
            // Loading runs only when nothing is cached, so a table with zero rows is read again on
            // every call.
            if (dict == null || dict.Count == 0)
            {
                var sb = new StringBuilder();
                sb.Append(Application.streamingAssetsPath);
                sb.Append("/GameRes_HK/");
                sb.Append(XML_FILE_NAME);
                // A non-empty File replaces the whole default path under the streaming assets
                // folder.
                if (!string.IsNullOrEmpty(File))
                {
                    sb.Length = 0;
                    sb.Append(File);
                }
                var path = sb.ToString();
                var bfs = ByteArrayFileStream.Open(path);
                // A FlatBuffers buffer begins with the offset of its root table, counted from the
                // current position.
                __p.bb_pos = bfs.GetInt(bfs.Position) + bfs.Position;
                __p.bb = bfs;
                // Vtable offset 4 is the root table's first field, read as the vector of row
                // tables. An absent field yields zero rows.
                var o = __p.__offset(4);
                var length = o != 0 ? __p.__vector_len(o) : 0;
                dict = new Dictionary<int,T>(length);
                for (int i = 0; i < length; i++)
                {
                    var entry = new T();
                    // Each vector slot is a 4-byte offset to a row table, hence i * 4. A later row
                    // with the same ID overwrites an earlier one.
                    entry.__init(__p.__indirect(__p.__vector(o) + i * 4), __p.bb);
                    dict[entry.GetID()] = entry;
                }
            }
        }
        /// <summary>
        /// 根据.NET list需求返回数据
        /// </summary>
        /// <returns></returns>
        public List<T> GetDataList(bool isAll = true)
        {
            // The list is built once and then reused. Passing isAll as false reads the current
            // dictionary without calling Init.
            if (list == null || list.Count == 0)
            {
                Dictionary<int, T>.Enumerator etor;
                if (isAll)
                {
                    etor = GetData("").GetEnumerator();
                }
                else
                {
                    etor = dict.GetEnumerator();
                }
                list = new List<T>(dict.Count);
                while (etor.MoveNext())
                    list.Add(etor.Current.Value);
            }
            return list;
        }

        public static void SwitchLangue()
        {
            // Does nothing before the instance or its rows exist; otherwise every cached row is
            // told the language changed.
            if (_instance == null || _instance.dict == null)
            {
                return;
            }

            Dictionary<int, T>.Enumerator enumerator = _instance.dict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.OnSwitchLangue();
            }
        }

		public void clear ()
		{
			if (dict != null)
			{
				dict.Clear ();
				dict = null;
			}
			if (list != null)
			{
                list.Clear();
				list = null;
			}
		} 
        // Singleton Mode
        public static FlatBufferVO<T> Instance
        {
            get
            {
                if (_instance == null)
                {
                    string filename = string.Empty;
                    string tagName = string.Empty;
                    // Both names are looked up from T's full type name, once per T until Clear or
                    // Reload drops the instance.
                    TableVODict.GetTagAndXMLName(typeof(T).ToString(), out filename, out tagName);
                    _instance = new FlatBufferVO<T>();
                    _instance.XML_FILE_NAME = filename;
					_instance.tagName = tagName;
                    TableVO.PostFlatVoType(typeof(T).ToString());
                }
                return _instance;
            }
        }
        public static void Reload(bool isInitAll = false)
        {

            if (_instance != null)
            {
                _instance.clear();
                _instance = null;
            }
           
            // With isInitAll the fresh instance loads at once; otherwise loading waits for the
            // next data request.
            if (isInitAll)
            {
                Instance.Init();
            }
        }
        public static void Clear()
        {
            if(_instance == null)
            {
                return;
            }

            _instance.clear();
            _instance = null;
        }
    }

}
