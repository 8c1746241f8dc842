/*
 * Wraps a native scroll box that is also a BasePanel, so it holds children. Offsets, fractions and
 * scroll commands all go to internal calls on the cached handle. The constructor binds native UI
 * events directly, with no virtual Init, and scroll changes come back through a private static
 * callback that forwards the offset to OnScroll. The widget-based methods read the target's handle
 * and skip the native call when that handle is IntPtr.Zero; the IntPtr overload forwards whatever
 * handle it is given.
 */
using System;
using System.Runtime.CompilerServices;


namespace PELLAREX
{

    public class TMScrollBox : BasePanel
    {

        /// <summary>
        /// Receives the current offset on each native scroll notification; it stays silent until a
        /// handler is assigned.
        /// </summary>
        public Action<float> OnScroll;


        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindUIEvents(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetOverscrollOffset(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetScrollOffset(System.IntPtr _this, float newScrollOffset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetScrollOffset(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ScrollWidgetIntoView(System.IntPtr _this, System.IntPtr widgetToFind, bool animateScroll, int scrollDestination);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetScrollWidgetStartPosition(System.IntPtr _this, System.IntPtr widgetToFind);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_ScrollToStart(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_ScrollToEnd(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetScrollViewFraction(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetScrollViewOffsetFraction(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAllowScrollRoll(System.IntPtr _this, bool allow);

        /// <summary>
        /// Binding happens here rather than in an overridable Init, so subclasses cannot replace or
        /// skip the event binding.
        /// </summary>
        protected TMScrollBox()
        {
            InternalBindUIEvents(m_CachedPtr);
        }

        public float GetOverscrollOffset()
        {
            return Internal_GetOverscrollOffset(m_CachedPtr);
        }

        public void SetScrollOffset(float newScrollOffset)
        {
            Internal_SetScrollOffset(m_CachedPtr, newScrollOffset);
        }

        public float GetScrollOffset()
        {
            return Internal_GetScrollOffset(m_CachedPtr);
        }

        /// <summary>
        /// Returns the widget's start position inside the scroll area, or 0 when the widget's
        /// handle is IntPtr.Zero. A genuine position of 0 and an unbound widget therefore look the
        /// same. widgetToFind itself must not be null.
        /// </summary>
        public float GetTMScrollWidgetStartPosition(Widget widgetToFind)
        {
            var ptr = widgetToFind.m_CachedPtr;
            if (ptr != System.IntPtr.Zero)
            {
                return Internal_GetScrollWidgetStartPosition(m_CachedPtr, ptr);
            }

            return 0;
        }
        /// <summary>
        /// Takes a raw handle and forwards it with no zero check; the enum is cast to int because
        /// the native signature expects an int.
        /// </summary>
        public void ScrollWidgetIntoView(System.IntPtr widgetToFind, bool animateScroll, EDescendantScrollDestination scrollDestination)
        {
            Internal_ScrollWidgetIntoView(m_CachedPtr, widgetToFind, animateScroll, (int)scrollDestination);
        }

        /// <summary>
        /// Widget-based form of ScrollWidgetIntoView. By default it jumps without animation to the
        /// IntoView destination, and it does nothing when the widget's handle is IntPtr.Zero.
        /// </summary>
        public void ScrollWidgetIntoViewWidget(Widget widgetToFind, bool animateScroll = false, EDescendantScrollDestination scrollDestination = EDescendantScrollDestination.IntoView)
        {
            var ptr = widgetToFind.m_CachedPtr;
            if (ptr != System.IntPtr.Zero)
            {
                Internal_ScrollWidgetIntoView(m_CachedPtr, ptr, animateScroll, (int)scrollDestination);
            }
        }

        /// <summary>
        /// The native call returns a float, but only the scrolling side effect is used.
        /// </summary>
        public void ScrollToStart()
        {
            Internal_ScrollToStart(m_CachedPtr);
        }

        public void ScrollToEnd()
        {
            Internal_ScrollToEnd(m_CachedPtr);
        }

        /// <summary>
        /// Both fraction getters return values computed natively from the current scroll state; no
        /// managed caching is involved.
        /// </summary>
        public float GetScrollViewFraction()
        {
            return Internal_GetScrollViewFraction(m_CachedPtr);
        }

        public float GetScrollViewOffsetFraction()
        {
            return Internal_GetScrollViewOffsetFraction(m_CachedPtr);
        }


        /// <summary>
        /// Forwards the allow flag to the native scroll box unchanged.
        /// </summary>
        public void SetAllowScrollRoll(bool allow)
        {
            Internal_SetAllowScrollRoll(m_CachedPtr, allow);
        }


        /// <summary>
        /// Native callback. It takes a TMScrollBox parameter and reads OnScroll from it; a null box
        /// is ignored.
        /// </summary>
        private static void OnTMScrollCallback(TMScrollBox scrollBox, float currentOffset)
        {


            if (scrollBox != null)
            {
                if (scrollBox.OnScroll != null)
                {
                    scrollBox.OnScroll(currentOffset);
                }
            }

        }

    }
}
