// Stands in for the engine's managed API: a plain text widget that keeps the text it is given
// (empty until then); the native side draws it.
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class TextBlock : Widget
    {
        private string mText = "";

        public string text
        {
            get { return mText; }
            set
            {
                mText = value;
                Internal_SetText(m_CachedPtr, value);
            }
        }

        /// <summary>
        /// color is RRGGBB in hex.
        /// </summary>
        public void SetColor(string color)
        {
            Internal_SetColor(m_CachedPtr, color);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetText(IntPtr self, string text);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetColor(IntPtr self, string color);
    }
}
