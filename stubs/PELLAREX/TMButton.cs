// Stands in for the engine's managed API: a button whose native events come back through
// OnUIEventCallback; the native side draws it.
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class TMButton : Widget
    {
        public Action OnClick;
        public static Action<TMButton> StaticOnClick;

        public TMButton()
        {
            InternalBindUIEvents(m_CachedPtr);
        }

        /// <summary>
        /// The shared StaticOnClick hears every click before the button's own handler.
        /// </summary>
        private static void OnUIEventCallback(TMButton button, UIEventType eventType)
        {
            if (button == null)
                return;
            if (eventType == UIEventType.OnClick)
            {
                if (StaticOnClick != null)
                    StaticOnClick(button);
                if (button.OnClick != null)
                    button.OnClick();
            }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindUIEvents(IntPtr self);
    }
}
