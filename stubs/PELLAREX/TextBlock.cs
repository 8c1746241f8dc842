// Stands in for the engine's managed API: a plain text widget; the native side draws it.
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class TextBlock : Widget
    {
        public string text
        {
            get { return Internal_GetText(m_CachedPtr); }
            set { Internal_SetText(m_CachedPtr, value); }
        }

        /// <summary>
        /// color is RRGGBB in hex.
        /// </summary>
        public void SetColor(string color)
        {
            Internal_SetColor(m_CachedPtr, color);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern string Internal_GetText(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetText(IntPtr self, string text);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetColor(IntPtr self, string color);
    }
}
