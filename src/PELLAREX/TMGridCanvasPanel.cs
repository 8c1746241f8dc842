/*
 * Panel that keeps a grid of prefab children in order. Children are added at either end and
 * removed from either end. Layout is then recomputed either with the default reposition or with
 * one of three automatic modes: fit to a width, fit to a height, or a fixed count per line. Each
 * method forwards its arguments unchanged, along with the cached native pointer. The class holds
 * no state, so the layout rules all live on the native side.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{    
    public class TMGridCanvasPanel : BasePanel
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_AddChildToTMGridCanvasPanel(IntPtr self, IntPtr widget, bool AddToEnd);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_TMGridCanvasPanelRemoveChildFrom(IntPtr self, bool FromEnd, bool WillAdd);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_TMGridCanvasPanelRePosition(IntPtr self);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_OneWidthAutoRePosition(IntPtr self,float Width);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_OneHeightAutoRePosition(IntPtr self, float Height);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void Internal_OneLineCountAutoRePosition(IntPtr self, int Count);

        /// <summary>
        /// 添加一个Widget，并且设置是在尾部添加还是在头部添加
        /// </summary>
        /// <param name="widget"></param>
        /// <param name="AddToEnd"></param>
        public void AddChildToReposition(PrefabWidget widget, bool AddToEnd = true)
        {
            // Passes the child's native pointer without a null check.
            Internal_AddChildToTMGridCanvasPanel(m_CachedPtr, widget.m_CachedPtr, AddToEnd);
        }

        /// <summary>
        /// 删除头部或者尾部的一个Widget
        /// </summary>
        /// <param name="FromEnd"></param>
        /// <param name="WillAdd"></param>
        public void RemoveChildFrom(bool FromEnd = true, bool WillAdd = false)
        {
            // Both flags reach native code unchanged, and nothing is returned to confirm that a
            // child was removed.
            Internal_TMGridCanvasPanelRemoveChildFrom(m_CachedPtr, FromEnd, WillAdd);
        }

        /// <summary>
        /// 重新排序
        /// </summary>
        public void Reposition()
        {
            // Uses the default layout, with no size or count argument.
            Internal_TMGridCanvasPanelRePosition(m_CachedPtr);
        }

        /// <summary>
        /// 效果：每行只能容纳一个子元素，且子元素需要自动缩放以适应总宽度（相当于垂直的列）
        /// </summary>
        /// <param name="Width">根据父容器的宽度 自动缩放每个孩子的宽度，最好根据根节点的宽度来拿这个数</param>
        public void OneWidthAutoRePosition(float Width)
        {
            // Width is passed through unvalidated.
            Internal_OneWidthAutoRePosition(m_CachedPtr,Width);
        }

        /// <summary>
        /// 效果：每行只能容纳一个子元素，且子元素需要自动缩放以适应总高度（相当于水平的行）
        /// </summary>
        /// <param name="Height">根据父容器的高度 自动缩放每个孩子的高度</param>
        public void OneHeightAutoRePosition(float Height)
        {
            // Height is passed through unvalidated.
            Internal_OneHeightAutoRePosition(m_CachedPtr, Height);
        }

        /// <summary>
        /// 效果：每行只能容纳指定数量的子元素，宽度根据指定的Count数量依次按完全平分
        /// </summary>
        /// <param name="Count">自动将最大总宽度平分为Count份，依次平分Widget的宽度</param>
        public void OneLineCountAutoRePosition(int Count)
        {
            // Count is passed through without checking for zero or negative values.
            Internal_OneLineCountAutoRePosition(m_CachedPtr, Count);
        }
    }
}
