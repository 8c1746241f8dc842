/*
 * Holds the client's server list and answers lookups over it. It keeps a root node, a flat map of
 * server leaves by ID, a map of category nodes, the selected server ID and a flag tied to an open
 * ID. Subclasses supply querying and lifecycle through the abstract Update, StopService and Query
 * methods. The concrete helpers only read the dictionaries, so their results reflect whatever the
 * subclass last stored. The name lookups first remap the ID through
 * PlatformConfigs.RemappingMixedServerID, while GetServerInfo and GetCurServerInfo use the raw ID.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.SDKManagement
{
    public abstract class IServerListService
    {
        #region Data

        /// <summary>
        /// -1 means no selection: unless mAllServers has a key of -1, GetCurServerInfo returns null
        /// when no direct-connect server is set.
        /// </summary>
        public int mCurServerID = -1;

        public TMServerNodeInfo mSectionInfo = new TMServerNodeInfo();

        public Dictionary<int, TMServerLeafInfo> mAllServers = new Dictionary<int, TMServerLeafInfo>();

        public Dictionary<int, TMServerNodeInfo> mCategories = new Dictionary<int, TMServerNodeInfo>();

        public bool mIsBigR = false;

        public string mOpenId;

        /// <summary>
        /// Static slot for the active service; nothing in this class assigns it, and the protected
        /// constructor means only subclasses can create instances.
        /// </summary>
        public static IServerListService Instance = null;

        protected IServerListService()
        {
        }

        #endregion

        public int CurServerID
        {
            get { return mCurServerID; }
            set { mCurServerID = value; }
        }

        public TMServerNodeInfo Root
        {
            get { return mSectionInfo; }
        }

        public Dictionary<int, TMServerLeafInfo> AllServers
        {
            get { return mAllServers; }
        }

        public Dictionary<int, TMServerNodeInfo> AllCategories
        {
            get { return mCategories; }
        }

        public bool IsBigR
        {
            get
            {
                // True only when the flag is set, the stored open ID is non-empty and it equals
                // the current SDK login's open ID, so the flag stops counting once a different
                // account logs in.
                return mIsBigR && SDKInterface.Instance.Result.openID == mOpenId && !string.IsNullOrEmpty(mOpenId);
            }
        }

        public abstract void Update();

        public abstract void StopService();

        public abstract bool QueryAllServerData(int treeId, System.Action<ServerListRespondArgs> respondCallback, bool needRecommend);

        public abstract bool QuerySingleServerData(int treeId, int serverId, System.Action<ServerListRespondArgs> respondCallback);

        public TMServerLeafInfo GetCurServerInfo()
        {
            TMServerLeafInfo curSelectedServerInfo = null;

            //直连服务器
            curSelectedServerInfo = Global.CurrentDirectConnectServerInfo;
            // A direct-connect server from Global takes priority over the selected ID; only when
            // it is null does the dictionary lookup decide, yielding null for an absent ID.
            if( curSelectedServerInfo != null )
            {
                return curSelectedServerInfo;
            }

            mAllServers.TryGetValue(mCurServerID, out curSelectedServerInfo);
            return curSelectedServerInfo;
        }

        public TMServerLeafInfo GetServerInfo(int serverID)
        {
            TMServerLeafInfo curSelectedServerInfo = null;
            // TryGetValue leaves the variable null on a miss, so an unknown ID returns null rather
            // than throwing.
            mAllServers.TryGetValue(serverID, out curSelectedServerInfo);
            return curSelectedServerInfo;
        }

        public string GetAccomplishServerName(int serverID)
        {
            // The ID is remapped before lookup and the full leaf name is returned, marker text
            // included; GetServerName is the variant that trims it.
            serverID = PlatformConfigs.RemappingMixedServerID(serverID);
            TMServerLeafInfo leaf;
            if (mAllServers.TryGetValue(serverID, out leaf))
                return leaf.name;
            else
                return null;
        }

        /// <summary>
        /// 当使用的是聚合区服码的时候，应该返回服务器的本身名字，去除掉特殊标记开始的部分
        /// 大多数缺省情况下并无影响。
        /// </summary>
        public string GetServerName(int serverID)
        {
            serverID = PlatformConfigs.RemappingMixedServerID(serverID);
            TMServerLeafInfo leaf;
            string mark = UnifiedConfig.SpecialPara.GetStringData("CrossServerNameSpecialMark");
            if (mAllServers.TryGetValue(serverID, out leaf))
            {
                string name = leaf.name;
                if (name.Contains(mark))
                {
                    // Split treats the marker as a set of separate characters, so the name is cut
                    // at the first occurrence of any one of them, and strs[0] is the text before
                    // it.
                    string[] strs = name.Split(mark.ToCharArray());
                    if (strs.Length != 0)
                    {
                        name = strs[0];
                    }
                    return name;
                }
                else
                    return name;
            }
            else
                return null;
        }

        /// <summary>
        /// 用于自定义左侧标签页内容
        /// </summary>
        public List<TMServerNodeInfo> GetCategoryList()
        {
            List<TMServerNodeInfo> rs = new List<TMServerNodeInfo>();
            using (Dictionary<int, TMServerNodeInfo>.Enumerator itr = mCategories.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    TMServerNodeInfo node = itr.Current.Value;
                    // Categories with null or empty children are skipped, so a childless category
                    // never appears in the list.
                    if (null == node.children || node.children.Count == 0)
                        continue;
                    // Insertion sort by id ascending: the scan stops at the first entry with a
                    // larger id, so equal ids keep enumeration order. For example, ids arriving as
                    // 5, 2, 5 give 2, 5, 5, with the first 5 ahead of the second.
                    int pos;
                    for (pos = 0; pos < rs.Count; pos++)
                    {
                        if (node.id < rs[pos].id)
                        {
                            break;
                        }
                    }
                    rs.Insert(pos, itr.Current.Value);
                }
            }
            return rs;
        }

        /// <summary>
        /// 获取所有名字包含某个字段的leaf
        /// </summary>
        public List<TMServerLeafInfo> SearchServers(string name)
        {
            List<TMServerLeafInfo> rs = new List<TMServerLeafInfo>();
            using (Dictionary<int, TMServerLeafInfo>.Enumerator itr = mAllServers.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    // Matching is an ordinal, case-sensitive substring test. Servers with null or
                    // empty names are skipped, and results keep dictionary order.
                    if (!string.IsNullOrEmpty(itr.Current.Value.name) && itr.Current.Value.name.Contains(name))
                        rs.Add(itr.Current.Value);
                }
            }
            return rs;
        }

        /// <summary>
        /// 获取所有的推荐服
        /// </summary>
        public virtual List<TMServerLeafInfo> GetRecommendedServers()
        {
            List<TMServerLeafInfo> rs = new List<TMServerLeafInfo>();
            using (Dictionary<int, TMServerLeafInfo>.Enumerator itr = mAllServers.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    // Selection rests only on the Recommend tag via HasTag; the method is virtual
                    // so a subclass can choose differently.
                    if (itr.Current.Value.HasTag(ServerTagMask.Recommend))
                        rs.Add(itr.Current.Value);
                }
            }
            return rs;
        }

        /// <summary>
        /// 获取所有用户登录过的服
        /// </summary>
        public List<TMServerLeafInfo> GetUserServers()
        {
            List<TMServerLeafInfo> rs = new List<TMServerLeafInfo>();
            using (Dictionary<int, TMServerLeafInfo>.Enumerator itr = mAllServers.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    // A server counts as the user's when roleCollection is non-null and non-empty;
                    // HasUserServer applies the same test but stops at the first hit.
                    if (null != itr.Current.Value.roleCollection && itr.Current.Value.roleCollection.Length != 0)
                        rs.Add(itr.Current.Value);
                }
            }
            return rs;
        }

        public TMServerLeafInfo GetNewestServer()
        {
            TMServerLeafInfo rs = null;
            using (Dictionary<int, TMServerLeafInfo>.Enumerator itr = mAllServers.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    // Highest id wins; on ties the first one enumerated is kept, and an empty map
                    // returns null.
                    if (rs == null || itr.Current.Value.id > rs.id)
                        rs = itr.Current.Value;
                }
            }
            return rs;
        }

        /// <summary>
        /// 获取最新的count个服
        /// </summary>
        public virtual List<TMServerLeafInfo> GetNewestServers(int count)
        {
            List<TMServerLeafInfo> rs = new List<TMServerLeafInfo>();
            using (Dictionary<int, TMServerLeafInfo>.Enumerator itr = mAllServers.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    // Builds a list sorted by id descending, inserting only when the slot falls
                    // within the first count positions. Earlier entries can still be pushed past
                    // count, so the list may grow beyond it and is trimmed below. For example,
                    // with count 2 and ids 3, 7, 5 the list goes [3], then [7,3], then 5 lands at
                    // position 1 to give [7,5,3], and GetRange keeps 7 and 5.
                    int pos;
                    for (pos = 0; pos < rs.Count; pos++)
                    {
                        if (itr.Current.Value.id > rs[pos].id)
                        {
                            break;
                        }
                    }
                    if (pos < count)
                        rs.Insert(pos, itr.Current.Value);
                }
            }
            // With fewer servers than requested, every insertion position is below count, so all
            // servers are in rs and it is returned whole. Otherwise rs holds at least count
            // entries, so GetRange stays in range.
            if (mAllServers.Count < count)
                return rs;
            return rs.GetRange(0, count);
        }

        public bool HasUserServer()
        {
            using (Dictionary<int, TMServerLeafInfo>.Enumerator itr = mAllServers.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    if (null != itr.Current.Value.roleCollection && itr.Current.Value.roleCollection.Length != 0)
                        return true;
                }
            }
            return false;
        }

    }
}
