/*
 * Text label that caches its string on the managed side, so that repeated reads avoid native
 * calls. Colours for the text and its bottom colour are forwarded as strings.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    /// <summary>
    /// 文本控件
    /// </summary>
    public class TMTextBlock : Widget
    {
        /// <summary>
        /// Holds the last text read from or written to native code. Null means nothing has been
        /// cached yet.
        /// </summary>
        private string mNativetext = null;

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private string Internal_GetText(IntPtr self);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_SetText(IntPtr self, string text);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_SetColor(IntPtr self, string text);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_SetBottomColor(IntPtr self, string text);
        

        public string text
        {
            get
            {
                // The first get reads native text and caches it. Later gets return the cache, so
                // text changed natively after that is not seen. If native code returns null, the
                // cache stays empty and the next get asks again.
                if (mNativetext == null) mNativetext = Internal_GetText(m_CachedPtr);
                return mNativetext;
            }
            set
            {
                // The cache is updated before the native write, so a following get returns this
                // value without a native call.
                mNativetext = value;
                Internal_SetText(m_CachedPtr, mNativetext);
            }
        }

        public void SetColor(string color)
        {
            Internal_SetColor(m_CachedPtr, color);
        }

        public void SetBottomColor(string color)
        {
            Internal_SetBottomColor(m_CachedPtr, color);
        }
    }
}
