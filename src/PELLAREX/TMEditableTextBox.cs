/*
 * Single-line text input widget. The constructor calls the virtual Init, which binds native UI
 * events. From then on, OnTextChangedCallback and OnTextCommittedCallback relay the current text
 * to the OnTextChanged and OnTextCommitted delegates. The text property reads and writes native
 * text directly and caches nothing, so every read reflects the native box. Read-only mode and hint
 * text can only be set, not queried.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    /// <summary>
    /// 单行编辑框
    /// </summary>
    public class TMEditableTextBox : Widget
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
        extern static private void Internal_SetHintText(IntPtr self, string text);

        /// <summary>
        /// Binding happens through the overridable Init. A subclass that overrides it without
        /// calling the base loses both text events.
        /// </summary>
        protected TMEditableTextBox()
        {
            this.Init();
        }

        /// <summary>
        /// Each get is a native call, and nothing is cached.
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

        public void SetHintText(string strValue)
        {
            Internal_SetHintText(m_CachedPtr, strValue);
        }

        /// <summary>
        /// Write-only, so there is no way to read the current read-only state here.
        /// </summary>
        public bool IsReadOnly
        {
            set => SetIsReadOnly(m_CachedPtr, value);
        }

        protected virtual void Init()
        {
            InternalBindUIEvents(m_CachedPtr);
        }


        #region UIEvent
        static private void OnTextChangedCallback(TMEditableTextBox button, string text)
        {
            // A null box or an unassigned delegate makes the callback do nothing.
            if (button == null) return;
            if (button.OnTextChanged != null) button.OnTextChanged(text);
        }

        /// <summary>
        /// 当用户点击Enter键或是文本框失去焦点时回调
        /// </summary>
        /// <param name="button"></param>
        /// <param name="text">当前文本框的文本</param>
        static private void OnTextCommittedCallback(TMEditableTextBox button, string text, TextCommitType type)
        {
            if (button == null) return;
            // The commit type argument is dropped, so handlers cannot tell which kind of commit
            // occurred.
            if (button.OnTextCommitted != null) button.OnTextCommitted(text);
        }
        #endregion
    }
}
