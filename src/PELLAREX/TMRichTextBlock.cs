/*
 * Rich text widget. Text can be set but not read. Images can be registered by name for the native
 * side, and the text can be forced to redraw every frame. The constructor calls the virtual Init,
 * which binds the native click event. OnTMRichTextBlockClick then relays the clicked text to
 * OnTextClick.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class TMRichTextBlock : Widget
    {
        public Action<string> OnTextClick;

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_SetText(IntPtr self, string text);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalBindTMRichTextBlockClickEvent(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalRichTextBlockAddImage(IntPtr self, string name, string text);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_ForceVolatile(IntPtr self, bool force);

        /// <summary>
        /// A volatile text is redrawn every frame instead of cached.
        /// </summary>
        public void ForceVolatile(bool force)
        {
            Internal_ForceVolatile(m_CachedPtr, force);
        }

        /// <summary>
        /// Calls the virtual Init, so an override that skips the base gets no click events.
        /// </summary>
        protected TMRichTextBlock()
        {
            this.Init();
        }

        /// <summary>
        /// Write-only, because there is no native getter in this class.
        /// </summary>
        public string text
        {
            set
            {
                Internal_SetText(m_CachedPtr, value);
            }
        }

        #region UIEvent

        static private void OnTMRichTextBlockClick(TMRichTextBlock button, string text)
        {
            // Ignores clicks for a null block, and skips the handler when it is unassigned.
            if (button == null)return;

            if (button.OnTextClick != null)
            {
                button.OnTextClick(text);
            }
        }

        #endregion

        protected virtual void Init()
        {
            InternalBindTMRichTextBlockClickEvent(m_CachedPtr);
        }

        public void AddImage(string Name,string path)// 文本，路径
        {
            // A null or empty path adds nothing, while Name is passed along unchecked.
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            InternalRichTextBlockAddImage(m_CachedPtr,Name, path);
        }
    }
}
