/*
 * Extends BasePanel with AddChildToOverlay, which passes the overlay's handle and the child
 * PrefabWidget's handle to a native call. The child must be non-null, since its m_CachedPtr is
 * read first.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class Overlay : BasePanel
    {
        public void AddChildToOverlay(PrefabWidget widget)
        {
            Internal_AddChildToOverlay(m_CachedPtr, widget.m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_AddChildToOverlay(System.IntPtr self, System.IntPtr widget);
    }
}
