// Stands in for the engine's native side of the list view (src/PELLAREX/ListView.cs): a list made
// from a view file knows the view file of its entries. Given a number of items, at the widgets' next
// tick (the engine's comes after the game's update; here Time.InternalPreUpdate) it makes an entry
// widget from that file for each, keeping the entries it made before for the first items and
// destroying those past the last, and hands each to the list's OnGenerateEntryCallback with the
// item's index, counted from 1. The list holds its entries, each named as the engine names the
// widgets it makes, the entry file's name and the entry's index counted from 0 (TaskMiniItem_0), so
// they are found by name under the list; cleared, or gone with its view, it destroys them.
// stubs/Host registers these methods for the list's InternalCalls of the same names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace PELLAREX
{
    public static class ListViewNative
    {
        private class Items
        {
            public ListView list;
            /// <summary>
            /// The entries' prefab path, as LoadUI takes it; null when the list names none.
            /// </summary>
            public string entry;
            public readonly List<PrefabWidget> entries = new List<PrefabWidget>();
            public int count;
            public bool pending;
        }

        private static readonly Dictionary<IntPtr, Items> mLists = new Dictionary<IntPtr, Items>();
        /// <summary>
        /// The list's own callback for a generated entry.
        /// </summary>
        private static readonly Action<ListView, int, PrefabWidget> mGenerated = (Action<ListView, int, PrefabWidget>)Delegate.CreateDelegate(
            typeof(Action<ListView, int, PrefabWidget>), typeof(ListView).GetMethod("OnGenerateEntryCallback", BindingFlags.NonPublic | BindingFlags.Static));

        internal static void Bind(ListView list, string entry)
        {
            mLists[list.m_CachedPtr] = new Items { list = list, entry = entry };
        }

        /// <summary>
        /// The list is gone: its entries with it.
        /// </summary>
        internal static void Unbind(ListView list)
        {
            Items items;
            if (!mLists.TryGetValue(list.m_CachedPtr, out items))
                return;
            items.count = 0;
            Drop(items);
            mLists.Remove(list.m_CachedPtr);
        }

        private static void Internal_AddItemData(IntPtr self, int size)
        {
            Items items;
            if (!mLists.TryGetValue(self, out items))
                return;
            items.count = Math.Max(0, size);
            items.pending = true;
        }

        private static void Internal_RequestRefresh(IntPtr self)
        {
            Items items;
            if (mLists.TryGetValue(self, out items))
                items.pending = true;
        }

        /// <summary>
        /// The widgets' tick: the lists given items or asked to refresh since the last make their entries.
        /// </summary>
        internal static void Tick()
        {
            foreach (var items in new List<Items>(mLists.Values))
                if (items.pending && mLists.ContainsValue(items))
                {
                    items.pending = false;
                    Drop(items);
                    Generate(items);
                }
        }

        private static void Internal_ClearItems(IntPtr self)
        {
            Items items;
            if (mLists.TryGetValue(self, out items))
            {
                items.count = 0;
                Drop(items);
            }
        }

        private static void Generate(Items items)
        {
            if (items.entry == null)
                return;
            for (int i = 0; i < items.count; i++)
            {
                if (i == items.entries.Count)
                {
                    PrefabWidget entry = PrefabWidget.LoadUI(items.entry);
                    entry.name = Path.GetFileName(items.entry) + "_" + i;
                    items.entries.Add(entry);
                    items.list.Hold(entry);
                }
                mGenerated(items.list, i + 1, items.entries[i]);
            }
        }

        /// <summary>
        /// Destroys the entries past the item count.
        /// </summary>
        private static void Drop(Items items)
        {
            while (items.entries.Count > items.count)
            {
                PrefabWidget entry = items.entries[items.entries.Count - 1];
                items.entries.RemoveAt(items.entries.Count - 1);
                items.list.Release(entry);
                ZalbeRia.Object.Destroy(entry);
            }
        }
    }
}
