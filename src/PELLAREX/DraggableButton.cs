/*
 * Managed button that adds press and release notifications to the click relayed by its Button
 * base. Init binds native UI events for the cached native pointer. The static OnUIEventCallback
 * receives the button and an event type, and invokes the matching delegate if one is assigned. The
 * delegates are plain public fields, so assigning one replaces any handler already there.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    /// <summary>
    /// 可长按的button
    /// </summary>
    public class DraggableButton : Button
    {
        public Action OnPressed;
        public Action OnReleased;

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalBindUIEvents(IntPtr _this);

        /// <summary>
        /// Overrides the base Init so that binding covers press and release as well as click.
        /// </summary>
        protected override void Init()
        {
            InternalBindUIEvents(m_CachedPtr);
        }

        #region UIEvent
        /// <summary>
        /// Returns quietly when the button is null, and an unassigned delegate is skipped. Event
        /// types outside the three cases fall through the switch and do nothing.
        /// </summary>
        static private void OnUIEventCallback(DraggableButton button, UIEventType delegateType)
        {
            if (button == null) return;

            switch (delegateType)
            {
                case UIEventType.OnClick:
                    // OnClick is declared on the Button base, so click handlers are assigned there
                    // rather than in this class.
                    if (button.OnClick != null) button.OnClick();
                    break;
                case UIEventType.OnPressed:
                    if (button.OnPressed != null) button.OnPressed();
                    break;
                case UIEventType.OnReleased:
                    if (button.OnReleased != null) button.OnReleased();
                    break;
            }
        }

        #endregion
    }
}
