/*
 * Adds one query to BasePanel: GetContent returns the content widget that the native side resolves
 * from this panel's cached handle.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class ContentPanel : BasePanel
    {
        public Widget GetContent()
        {
            return Internal_GetContent(m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Widget Internal_GetContent(System.IntPtr _this);
    }
}
