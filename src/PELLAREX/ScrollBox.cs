/*
 * Scroll container that wraps a native scroll box. It reads and sets the scroll offset, jumps to
 * either end, scrolls a given widget into view, and adds prefab children with alignment. The
 * constructor binds native UI events. OnScrollCallback then relays each new offset to the OnScroll
 * delegate. Enum arguments are passed to native code as ints. Apart from that delegate, the class
 * holds no state, and each query returns a native value.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class ScrollBox : BasePanel
    {
        /// <summary>
        /// Receives the current offset each time OnScrollCallback fires.
        /// </summary>
        public Action<float> OnScroll;
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static bool Internal_HasMouseCapture(IntPtr _this);
        /// <summary>
        /// True while a touch or the mouse is dragging the box.
        /// </summary>
        public bool HasMouseCapture { get { return Internal_HasMouseCapture(m_CachedPtr); } }
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void InternalBindUIEvents(IntPtr _this);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_SetScrollOffset(IntPtr _this, float newScrollOffset);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float Internal_GetScrollOffset(IntPtr _this);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float Internal_GetScrollOffsetOfEnd(IntPtr _this);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_ScrollWidgetIntoView(IntPtr _this, IntPtr widgetToFind, bool animateScroll, int scrollDestination);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float Internal_ScrollToStart(IntPtr _this);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float Internal_ScrollToEnd(IntPtr _this);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float Internal_GetScrollViewFraction(IntPtr _this);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float Internal_GetScrollViewOffsetFraction(IntPtr _this);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_AddChildToScrollBox(IntPtr _this, IntPtr _chiild, int h_alignment, int v_alignment);

        /// <summary>
        /// Binds events directly in the constructor, with no virtual Init step to override.
        /// </summary>
        protected ScrollBox()
        {
            InternalBindUIEvents(m_CachedPtr);
        }

        /// <summary>
        /// 设置滚动框的滚动偏移。
        /// </summary>
        /// <param name="newScrollOffset">滚动偏移。</param>
        public void SetScrollOffset(float newScrollOffset)
        {
            Internal_SetScrollOffset(m_CachedPtr, newScrollOffset);
        }

        public float GetScrollOffset()
        {
            return Internal_GetScrollOffset(m_CachedPtr);
        }

        public float GetScrollOffsetOfEnd()
        {
            return Internal_GetScrollOffsetOfEnd(m_CachedPtr);
        }

        /// <summary>
        /// Unwraps the prefab's native pointer without checking it, unlike
        /// ScrollWidgetIntoViewWidget.
        /// </summary>
        public void ScrollWidgetIntoView(PrefabWidget MainWindow, bool animateScroll = false, EDescendantScrollDestination scrollDestination = EDescendantScrollDestination.IntoView)
        {
            ScrollWidgetIntoView(MainWindow.m_CachedPtr, animateScroll, scrollDestination);
        }

        public void ScrollWidgetIntoView(IntPtr widgetToFind, bool animateScroll = false, EDescendantScrollDestination scrollDestination = EDescendantScrollDestination.IntoView)
        {
            // The destination enum is cast to int for the native call.
            Internal_ScrollWidgetIntoView(m_CachedPtr, widgetToFind, animateScroll, (int)scrollDestination);
        }

        /// <summary>
        /// 把一个预设控件加到ScrollBox里
        /// </summary>
        /// <param name="widget"></param>
        /// <param name="eHorizontalAlignment"></param>
        /// <param name="eVerticalAlignment"></param>
        public void AddChildToScrollBox(PrefabWidget widget, EHorizontalAlignment eHorizontalAlignment = EHorizontalAlignment.HAlign_Fill, EVerticalAlignment eVerticalAlignment = EVerticalAlignment.VAlign_Fill)
        {
            // Both alignments default to Fill, and each is passed to native code as its int value.
            Internal_AddChildToScrollBox(m_CachedPtr, widget.m_CachedPtr, (int)eHorizontalAlignment, (int)eVerticalAlignment);
        }

        public void ScrollWidgetIntoViewWidget(Widget widgetToFind, bool animateScroll = false, EDescendantScrollDestination scrollDestination = EDescendantScrollDestination.IntoView)
        {
            IntPtr widgetToFindPtr = widgetToFind.m_CachedPtr;

            // Returns without scrolling when the target has no native pointer.
            if (widgetToFindPtr == IntPtr.Zero)
            {
                return;
            }

            Internal_ScrollWidgetIntoView(m_CachedPtr, widgetToFindPtr, animateScroll, (int)scrollDestination);
        }

        public void ScrollToStart()
        {
            // The native call returns a float, which is discarded here.
            Internal_ScrollToStart(m_CachedPtr);
        }

        public void ScrollToEnd()
        {
            Internal_ScrollToEnd(m_CachedPtr);
        }

        public float GetScrollViewFraction()
        {
            // Returns the native fraction as-is, with no clamping or scaling in this class.
            return Internal_GetScrollViewFraction(m_CachedPtr);
        }

        public float GetScrollViewOffsetFraction()
        {
            return Internal_GetScrollViewOffsetFraction(m_CachedPtr);
        }


        #region UIEvent
        static void OnScrollCallback(ScrollBox scrollBox, float currentOffset)
        {
            // Does nothing when the box is null or no OnScroll handler is assigned.
            if(scrollBox!=null)
            {
                if (scrollBox.OnScroll != null)
                {
                    scrollBox.OnScroll(currentOffset);
                }
            }
        }
        #endregion
    }
}
