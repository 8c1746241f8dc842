// Stands in for the engine's native side of the editable text widgets (src/PELLAREX:
// TMEditableTextBox, TMMultiLineEditableText, TMMultiLineEditableTextBox), of the rich text
// widgets (TMRichTextBlock, RichTextBlock) and of the bitmap text (BMTextBlock): each widget handle
// keeps the text typed or set into it, empty until then. stubs/Host registers these methods for the
// widgets' InternalCalls of the same names.
using System;
using System.Collections.Generic;

namespace PELLAREX
{
    internal static class EditableTextNative
    {
        private static readonly Dictionary<IntPtr, string> mTexts = new Dictionary<IntPtr, string>();

        internal static string Get(IntPtr self)
        {
            string text;
            return mTexts.TryGetValue(self, out text) ? text : "";
        }

        internal static void Set(IntPtr self, string text)
        {
            mTexts[self] = text ?? "";
        }
    }

    public static class TMEditableTextBoxNative
    {
        private static string Internal_GetText(IntPtr self) { return EditableTextNative.Get(self); }
        private static void Internal_SetText(IntPtr self, string text) { EditableTextNative.Set(self, text); }
    }

    public static class TMMultiLineEditableTextNative
    {
        private static string Internal_GetText(IntPtr self) { return EditableTextNative.Get(self); }
        private static void Internal_SetText(IntPtr self, string text) { EditableTextNative.Set(self, text); }
    }

    public static class TMMultiLineEditableTextBoxNative
    {
        private static string Internal_GetText(IntPtr self) { return EditableTextNative.Get(self); }
        private static void Internal_SetText(IntPtr self, string text) { EditableTextNative.Set(self, text); }
    }

    public static class TMRichTextBlockNative
    {
        private static void Internal_SetText(IntPtr self, string text) { EditableTextNative.Set(self, text); }
    }

    public static class RichTextBlockNative
    {
        private static void Internal_SetText(IntPtr self, string text) { EditableTextNative.Set(self, text); }
    }

    public static class BMTextBlockNative
    {
        private static string Internal_GetText(IntPtr self) { return EditableTextNative.Get(self); }
        private static void Internal_SetText(IntPtr self, string text) { EditableTextNative.Set(self, text); }
    }
}
