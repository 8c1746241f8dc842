/*
 * Wraps a native panel's child list. Each method passes the panel's cached handle, plus the
 * child's m_CachedPtr where a child is involved, to a matching internal call, so bounds, ordering
 * and membership are all decided natively. The class is abstract with a protected constructor, so
 * only subclasses such as CanvasPanel, ContentPanel and TMScrollBox are created. HasChild accepts
 * any Widget, while AddChild, RemoveChild and ShiftChild take a PrefabWidget.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public abstract class BasePanel : Widget
    {

        protected BasePanel()
        {

        }

        public int GetChildCount()
        {
            return Internal_GetChildCount(m_CachedPtr);
        }

        /// <summary>
        /// Use together with GetChildCount to walk the children by index; the Widget returned is
        /// the managed object the native call hands back for that position.
        /// </summary>
        public Widget GetChildAt(int index)
        {
            return Internal_GetChildAt(m_CachedPtr, index);
        }

        /// <summary>
        /// The argument is dereferenced to read its handle, so passing null throws here before any
        /// native call; RemoveChild, AddChild and ShiftChild have the same precondition.
        /// </summary>
        public bool HasChild(Widget widget)
        {
            return Internal_HasChild(m_CachedPtr, widget.m_CachedPtr);
        }

        /// <summary>
        /// Both removal methods pass back the native call's bool unchanged, so callers learn from
        /// it whether a child was actually removed.
        /// </summary>
        public bool RemoveChildAt(int index)
        {
            return Internal_RemoveChildAt(m_CachedPtr, index);
        }

        public bool RemoveChild(PrefabWidget widget)
        {
            return Internal_RemoveChild(m_CachedPtr, widget.m_CachedPtr);
        }

        public void ClearChildren()
        {
            Internal_ClearChildren(m_CachedPtr);
        }
        public void AddChild(PrefabWidget widget)
        {
            Internal_AddChild(m_CachedPtr, widget.m_CachedPtr);
        }

        /// <summary>
        /// Sends a position together with the child's handle; how index is interpreted is left
        /// entirely to the native call.
        /// </summary>
        public void ShiftChild(int index, PrefabWidget widget)
        {
            Internal_ShiftChild(m_CachedPtr, index, widget.m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int Internal_GetChildCount(System.IntPtr self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Widget Internal_GetChildAt(System.IntPtr self, int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_AddChild(System.IntPtr self, System.IntPtr widget);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_HasChild(System.IntPtr self, System.IntPtr widget);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_RemoveChildAt(System.IntPtr self, int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_RemoveChild(System.IntPtr self, System.IntPtr widget);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ClearChildren(System.IntPtr self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ShiftChild(System.IntPtr self, int index, System.IntPtr widget);
    }
}
