/*
 * Multi-line text input widget with the same structure as the single-line box. The constructor
 * calls the virtual Init, which binds native events. The static callbacks then relay changed and
 * committed text to the two delegates. Text is read from and written to native code on every
 * access, with no cache. It adds a switch for selecting all text, and, like the single-line box,
 * it can be made read-only but cannot report that state.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    /// <summary>
    /// 多行编辑框
    /// </summary>
    public class TMMultiLineEditableTextBox : Widget
    {
        public Action<string> OnTextChanged;
        public Action<string> OnTextCommitted;

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private string Internal_GetText(IntPtr self);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_SetText(IntPtr self, string text);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalBindUIEvents(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void SetIsReadOnly(IntPtr _this, bool isReadOnly);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_SetSelectAllWhenForce(IntPtr _this, bool bSelectAll);
        /// <summary>
        /// Calls the virtual Init, so the binding happens before any subclass constructor body
        /// runs.
        /// </summary>
        protected TMMultiLineEditableTextBox()
        {
            this.Init();
        }

        /// <summary>
        /// Every get and set is a native call, and nothing is cached in managed memory.
        /// </summary>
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

        public bool IsReadOnly
        {
            set => SetIsReadOnly(m_CachedPtr, value);
        }

        /// <summary>
        /// Passes the flag straight to native code. The widget does not keep the value.
        /// </summary>
        public void SetSelectAllWhenForce(bool bSelectAll)
        {
            Internal_SetSelectAllWhenForce(m_CachedPtr, bSelectAll);
        }

        protected virtual void Init()
        {
            InternalBindUIEvents(m_CachedPtr);
        }


        #region UIEvent
        static private void OnTextChangedCallback(TMMultiLineEditableTextBox button, string text)
        {
            // Returns when the box is null, and skips an unassigned delegate.
            if (button == null) return;
            if (button.OnTextChanged != null) button.OnTextChanged(text);
        }

        /// <summary>
        /// 当用户点击Enter键或是文本框失去焦点时回调
        /// </summary>
        /// <param name="button"></param>
        /// <param name="text">当前文本框的文本</param>
        static private void OnTextCommittedCallback(TMMultiLineEditableTextBox button, string text, TextCommitType type)
        {
            if (button == null) return;
            // Only the text reaches OnTextCommitted. The commit type is ignored.
            if (button.OnTextCommitted != null) button.OnTextCommitted(text);
        }
        #endregion
    }
}
