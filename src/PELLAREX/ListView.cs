/*
 * List widget that wraps a native list view and relays each generated entry back to C#. Callers
 * set the item count with AddItemData, then scroll, select or refresh by index. Each time the
 * native side generates an entry, OnGenerateEntryCallback passes it to OnGenerateEntry. If
 * OnRemoveEntryIndex has been assigned, the callback also records the index in ListShowIndex, a
 * window capped at ShowMaxSize. lastIndex holds the previously generated index and decides whether
 * the window drops its head or its tail. AddItemData resets both, so tracking starts fresh for
 * each new data set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AldaRix.GameFramework;

namespace PELLAREX
{
    public class ListView : Widget
    {
        /// <summary>
        /// Receives the index of the generated entry and the prefab widget that displays it.
        /// </summary>
        public delegate void ListViewEventCallback(int index, PrefabWidget widget);

        public ListViewEventCallback OnGenerateEntry;
        
        /// <summary>
        /// Upper bound on how many indices ListShowIndex holds before each new index evicts an old
        /// one.
        /// </summary>
        public int ShowMaxSize;

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_AddItemData(IntPtr _this, int size);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_RequestRefresh(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_ClearItems(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_SetSelectedIndex(IntPtr _this, int index);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_ScrollIndexIntoView(IntPtr _this, int index);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_ScrollToBottom(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float Internal_GetScrollOffset(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_SetScrollOffset(IntPtr _this,float indexOffSet);

        /// <summary>
        /// Calls the virtual Init here, so a subclass override runs before the subclass constructor
        /// body.
        /// </summary>
        protected ListView()
        {
            this.Init();
        }

        protected virtual void Init()
        {
        }

        public void RequestRefresh()
        {
            
            Internal_RequestRefresh(m_CachedPtr);
        }

        public void ClearItems()
        {
            Internal_ClearItems(m_CachedPtr);
        }

        public void SetSelectedIndex(int index)
        {
            Internal_SetSelectedIndex(m_CachedPtr, index);
        }

        /// <summary>
        /// Passes 1 because ScrollIndexIntoView subtracts one, so native code receives index 0.
        /// </summary>
        public void ScrollToStart()
        {
            ScrollIndexIntoView(1);
        }

        public void ScrollToBottom()
        {
            Internal_ScrollToBottom(m_CachedPtr);
        }

        /// <summary>
        /// Has the same effect as ScrollToStart: it scrolls to native index 0.
        /// </summary>
        public void ScrollTo()
        {
            ScrollIndexIntoView(1);
        }

        /// <summary>
        /// Takes a 1-based index and converts it to the native 0-based one. For example, 5 becomes
        /// 4.
        /// </summary>
        public void ScrollIndexIntoView(int index)
        {
            Internal_ScrollIndexIntoView(m_CachedPtr, index - 1);
        }

        #region UIEvent
        //index从0开始，ue4表示从0开始的
        static void OnGenerateEntryCallback(ListView list, int inIndex, PrefabWidget widget)
        {
            // Ignores the event when either argument is null. Otherwise the user callback runs
            // first, and the shown-index tracking runs after it.
            if (list == null || widget==null) return;

            if (list.OnGenerateEntry != null) list.OnGenerateEntry(inIndex, widget);

            if (list.ListShowIndex != null)
            {
                // The returned smallest index is not used. The useful effect is that the window is
                // updated and lastIndex is replaced through the out argument.
                int ShouldRemoveIndex = list.OnGenerateEntryIndex(list.ListShowIndex,
                    list.ShowMaxSize, inIndex, list.lastIndex, out list.lastIndex);
            }
        }

        /// <summary>
        /// Index of the previously generated entry. Comparing against it tells whether the list is
        /// scrolling down or up.
        /// </summary>
        private int lastIndex = 0;

        #endregion
        public void AddItemData(int size)
        {
            if (m_CachedPtr == null)
            {
                ZalbeRia.Debug.Log("m_CachedPtr is null", true, false);
                return;
            }
            // Clears the tracking state before the native item count changes, so that indices from
            // the old data cannot evict or report entries from the new data.
            lastIndex = 0;
            if (ListShowIndex != null)
            {
                ListShowIndex.Clear();
            }
            Internal_AddItemData(m_CachedPtr, size);
        }

        public float GetScrollOffset()
        {
            return Internal_GetScrollOffset(m_CachedPtr);
        }

        public void SetScrollOffset(float inScrollOffset)
        {
            if (m_CachedPtr == null)
            {
                ZalbeRia.Debug.Log("m_CachedPtr is null", true, false);
                return;
            }
            Internal_SetScrollOffset(m_CachedPtr, inScrollOffset);
        }

		/// <summary>
		/// Maps two flags onto one visibility state. When shown, Visible gives Visible and false
		/// gives SelfHitTestInvisible. When not shown, Hidden gives Hidden and false gives
		/// Collapsed.
		/// </summary>
		public override void SetVisibility(bool isVisibility, bool Hidden = false, bool Visible = true)
		{
			if (isVisibility)
			{
				if (Visible)
				{
					Visibility = UIVisibility.Visible;
				} 
				else 
				{
					Visibility = UIVisibility.SelfHitTestInvisible;
				}
			}
			else
			{
				if (Hidden)
				{
					Visibility = UIVisibility.Hidden;
				}
				else
				{
					Visibility = UIVisibility.Collapsed;
				}
			}
		}

        #region 外部显示索引检测
        private System.Action<int> _onRemoveEntryIndex;
        /// <summary>
        /// Assigning any value, even null, turns tracking on. It creates ListShowIndex, or empties
        /// it if it already exists, so a new handler never sees stale indices.
        /// </summary>
        public System.Action<int> OnRemoveEntryIndex
        {
            get { return this._onRemoveEntryIndex; }
            set
            {
                this._onRemoveEntryIndex = value;
                if (ListShowIndex == null)
                {
                    ListShowIndex = new List<int>();
                }
                else
                {
                    ListShowIndex.Clear();
                }
            }
        }

        /// <summary>
        /// Stays null until OnRemoveEntryIndex is assigned. While it is null,
        /// OnGenerateEntryCallback skips the tracking entirely.
        /// </summary>
        public List<int> ListShowIndex { get; private set; }

        /// <summary>
        /// 显示的数量是否错误  index根据index从0开始  GetEntryIndex根据Index从1开始
        /// </summary>
        /// <returns></returns>
        public bool GetListShowIndexIsError()
        {
            // A null or empty list, or one with a single entry, counts as no error.
            if (ListShowIndex != null)
            {
                if (ListShowIndex.Count > 0)
                {
                    int tempIndex = ListShowIndex[0];// index根据index从0开始  GetEntryIndex根据Index从1开始, 这两个是相反的
                    for (int i = 1; i < ListShowIndex.Count; i++)
                    {
                        // Expects each entry to be one more than the previous one. For example,
                        // [3,4,5] returns false, and [3,4,6] returns true at 6.
                        tempIndex++;
                        if (tempIndex != ListShowIndex[i])
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 添加一个index到ListShowIndex中，并同时排序ListShowIndex；满了时移除头部或尾部的index
        /// </summary>
        /// <param name="listTempIndex"></param>
        /// <param name="showMaxSize"></param>
        /// <param name="index"></param>
        /// <param name="lastIndex"></param>
        /// <param name="newLastIndex"></param>
        /// <returns>
        ///  列表中最小的index，列表为空时返回1
        /// </returns>
        private int OnGenerateEntryIndex(List<int> listTempIndex, int showMaxSize, int index, int lastIndex, out int newLastIndex)
        {
            // Set first because every path through the method must assign the out parameter.
            newLastIndex = 0;
            //先将各种index，放置到最初的里面
            if (listTempIndex.Count < showMaxSize)
            {
                // Below the cap, every index is appended and the list is re-sorted ascending.
                // Duplicates are not filtered out.
                listTempIndex.Add(index);
                listTempIndex.Sort((a, b) => a - b);
            }
            else//如果满了，就需要检测在第一个到最后一个的范围内， 并选择删除第一个或者删除最后一个
            {
                // At the cap, with showMaxSize 3, [4,5,6] and lastIndex 6, index 7 removes 4 and
                // appends 7, giving [5,6,7], and 4 is reported. If index equals lastIndex, the
                // list is left unchanged.
                if (index > lastIndex)                    // index -> showMaxSize + index ,向下滚动
                {
                    int firstIndex = listTempIndex[0];

                    listTempIndex.RemoveAt(0);
                    listTempIndex.Add(index);

                    // Reports the evicted index to OnRemoveEntryIndex through
                    // Global.SafeRunAction.
                    Global.SafeRunAction<int>(this._onRemoveEntryIndex, firstIndex);
                }
                else if (index < lastIndex)               //showMaxSize<- index                  ,向上滚动
                {
                    // Scrolling up from [5,6,7] with lastIndex 7 and index 3 removes 7 and inserts
                    // 3 at the front, giving [3,5,6], and 7 is reported. This branch does not
                    // re-sort.
                    int lastestIndex = listTempIndex[listTempIndex.Count - 1];

                    listTempIndex.RemoveAt(listTempIndex.Count - 1);
                    listTempIndex.Insert(0, index);

                    Global.SafeRunAction<int>(this._onRemoveEntryIndex, lastestIndex);
                }
            } 
            newLastIndex = index;

            if (listTempIndex.Count > 0)
            {
                return listTempIndex[0];
            }

            return 1;//ue4显示row 是以1开始的 ，所以这里要以1开始计数 防止恰好拿到最小index 返回来默认返回最小索引（0-1）= -1导致意外bug
        }
        #endregion
    }
}
