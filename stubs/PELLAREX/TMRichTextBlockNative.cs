// Stands in for the engine's native side of the rich text widget (src/PELLAREX/TMRichTextBlock.cs):
// each widget handle keeps the text last set into it, empty until then, which the native side
// draws. stubs/Host registers this method for the widget's InternalCall of the same name.
using System;
using System.Collections.Generic;

namespace PELLAREX
{
    public static class TMRichTextBlockNative
    {
        private static readonly Dictionary<IntPtr, string> mTexts = new Dictionary<IntPtr, string>();

        internal static string Get(IntPtr self)
        {
            string text;
            return mTexts.TryGetValue(self, out text) ? text : "";
        }

        private static void Internal_SetText(IntPtr self, string text)
        {
            mTexts[self] = text ?? "";
        }
    }
}
