/*
 * Panel that forwards prefab children to a native wrap box, either appended at the end or inserted
 * at an index.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class TMWrapBox : BasePanel
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_AddChildToWrapBox(IntPtr self, IntPtr widget);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_InsertChildToWrapBox(IntPtr self, IntPtr widget, int index);

        public void AddChildToWrapBox(PrefabWidget widget)
        {
            Internal_AddChildToWrapBox(m_CachedPtr, widget.m_CachedPtr);
        }

        public void InsertChildToWrapBox(PrefabWidget widget, int index)
        {
            // Index is forwarded unchanged, and no bounds check is done here.
            Internal_InsertChildToWrapBox(m_CachedPtr, widget.m_CachedPtr, index);
        }
    }
}
