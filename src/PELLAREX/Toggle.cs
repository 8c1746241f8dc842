/*
 * Checkbox widget whose checked state lives in native code. The constructor binds native events
 * through the virtual Init. Each state change arrives in OnCheckBoxStateChanged. That callback
 * first runs the static StaticOnClick, which is shared by every toggle, and then the instance's
 * OnCheckStateChanged with the new state.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
	/// <summary>
	/// 托管类，只是用来做回调，减少对C++层的引用
	/// </summary>
	public class Toggle : Widget
	{
        public Action<Toggle, bool> OnCheckStateChanged;

        /// <summary>
        /// Static, so one handler serves all toggles, and assigning it replaces the previous one
        /// everywhere.
        /// </summary>
        public static Action<Toggle> StaticOnClick = null;

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalBindUIEvents(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private bool Internal_get_checkState(IntPtr self);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void Internal_set_checkState(IntPtr self, bool value);

        /// <summary>
        /// Not cached: each get and set goes to native code.
        /// </summary>
        public bool isChecked
        {
            get
            {
                return Internal_get_checkState(m_CachedPtr);
            }
            set
            {
                Internal_set_checkState(m_CachedPtr, value);
            }
        }

        protected Toggle()
        {
            this.Init();
        }

        protected virtual void Init()
        {
            InternalBindUIEvents(m_CachedPtr);
        }

        #region UIEvent
        static private void OnCheckBoxStateChanged(Toggle toggle,bool isChecked)
        {
            if (toggle == null) return;

            // Runs the shared handler before the per-toggle handler. The shared handler receives
            // only the toggle, not the new state.
            if (StaticOnClick != null)
            {
                StaticOnClick(toggle);
            }

            if (toggle.OnCheckStateChanged != null) toggle.OnCheckStateChanged(toggle, isChecked);
        }

        #endregion
    }
}
