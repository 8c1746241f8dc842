// Stands in for the engine's native side of the list view (src/PELLAREX/ListView.cs): a list made
// from a view file knows the view file of its entries. Given a number of items, it makes an entry
// widget from that file for each, keeping the entries it made before for the first items, and
// hands each to the list's OnGenerateEntryCallback with the item's index, counted from 1; cleared,
// it drops its items. stubs/Host registers these methods for the list's InternalCalls of the same
// names.
using System;
using System.Collections.Generic;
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

        private static void Internal_AddItemData(IntPtr self, int size)
        {
            Items items;
            if (!mLists.TryGetValue(self, out items))
                return;
            items.count = Math.Max(0, size);
            Generate(items);
        }

        private static void Internal_RequestRefresh(IntPtr self)
        {
            Items items;
            if (mLists.TryGetValue(self, out items))
                Generate(items);
        }

        private static void Internal_ClearItems(IntPtr self)
        {
            Items items;
            if (mLists.TryGetValue(self, out items))
                items.count = 0;
        }

        private static void Generate(Items items)
        {
            if (items.entry == null)
                return;
            for (int i = 0; i < items.count; i++)
            {
                if (i == items.entries.Count)
                    items.entries.Add(PrefabWidget.LoadUI(items.entry));
                mGenerated(items.list, i + 1, items.entries[i]);
            }
        }
    }
}
