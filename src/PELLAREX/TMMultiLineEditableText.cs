/*
 * Wraps a native multi-line text input. Construction runs Init, which binds native UI events, and
 * the text property reads and writes the string through the cached handle. Two private static
 * callbacks receive text-changed and text-committed events from the native side and forward them
 * to OnTextChanged and OnTextCommitted when those are set. The commit kind reaches subscribers as
 * an int.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class TMMultiLineEditableText : Widget
    {
        public Action<string> OnTextChanged;
        public Action<string, int> OnTextCommitted;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern string Internal_GetText(System.IntPtr self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetText(System.IntPtr self, string text);

        /// <summary>
        /// Init is virtual and called from the constructor, so an override in a subclass runs
        /// before that subclass's constructor body.
        /// </summary>
        protected TMMultiLineEditableText()
        {
            Init();
        }

        public string text
        {
            get
            {
                return Internal_GetText(m_CachedPtr);
            }
            set
            {
                Internal_SetText(m_CachedPtr, value);
            }
        }

        protected virtual void Init()
        {
            InternalBindUIEvents(m_CachedPtr);
        }
        /// <summary>
        /// Receives every native text change, passing the current text to OnTextChanged; events for
        /// a null instance are dropped.
        /// </summary>
        private static void OnTextChangedCallback(TMMultiLineEditableText button, string text)
        {
            if (button == null)
                return;

            if (button.OnTextChanged != null)
                button.OnTextChanged(text);
        }
        /// <summary>
        /// Converts the TextCommitType to its underlying int before calling OnTextCommitted, so
        /// subscribers compare against numeric values rather than the enum.
        /// </summary>
        private static void OnTextCommittedCallback(TMMultiLineEditableText button, string text, TextCommitType type)
        {
            if (button == null)
                return;

            if (button.OnTextCommitted != null)
                button.OnTextCommitted(text, (int)type);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindUIEvents(System.IntPtr _this);
    }
}
