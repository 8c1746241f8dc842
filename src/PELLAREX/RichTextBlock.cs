/*
 * Exposes a write-only text property that sends the string to the native rich text block through
 * the cached handle. With no getter, the text cannot be read back through this class.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class RichTextBlock : Widget
    {
        public string text
        {
            set
            {
                Internal_SetText(m_CachedPtr, value);
            }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetText(System.IntPtr self, string text);
    }
}
