// Stands in for the engine's native side of a panel (src/PELLAREX/BasePanel.cs): a panel made from
// a view file holds the prefabs added to it, each named as the engine names the widgets it holds,
// the prefab's file name and its index counted from 0 (ServideItem_0), so they are found by name
// under the panel; cleared, or gone with its view, it destroys them.
// stubs/Host registers these methods for the panel's InternalCalls of the same names.
using System;
using System.Collections.Generic;
using System.IO;

namespace PELLAREX
{
    public static class BasePanelNative
    {
        private class Children
        {
            public BasePanel panel;
            public readonly List<PrefabWidget> added = new List<PrefabWidget>();
        }

        private static readonly Dictionary<IntPtr, Children> mPanels = new Dictionary<IntPtr, Children>();

        internal static void Bind(BasePanel panel)
        {
            mPanels[panel.m_CachedPtr] = new Children { panel = panel };
        }

        /// <summary>
        /// The panel is gone: the widgets added to it with it.
        /// </summary>
        internal static void Unbind(BasePanel panel)
        {
            Internal_ClearChildren(panel.m_CachedPtr);
            mPanels.Remove(panel.m_CachedPtr);
        }

        internal static void Internal_AddChild(IntPtr self, IntPtr widget)
        {
            Children children;
            PrefabWidget child = PrefabWidget.Find(widget);
            if (!mPanels.TryGetValue(self, out children) || child == null)
                return;
            child.name = Path.GetFileName(child.name) + "_" + children.added.Count;
            children.added.Add(child);
            children.panel.Hold(child);
        }

        private static void Internal_ClearChildren(IntPtr self)
        {
            Children children;
            if (!mPanels.TryGetValue(self, out children))
                return;
            foreach (PrefabWidget child in children.added)
            {
                children.panel.Release(child);
                ZalbeRia.Object.Destroy(child);
            }
            children.added.Clear();
        }
    }
}
