// Stands in for the engine's managed API: a panel that stacks its children vertically; the native
// side lays it out.
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class VerticalBox : BasePanel
    {
        public void AddChildToVerticalBox(Widget child, ESlateSizeRule sizeRule = ESlateSizeRule.Automatic, EHorizontalAlignment hAlign = EHorizontalAlignment.HAlign_Fill, EVerticalAlignment vAlign = EVerticalAlignment.VAlign_Fill)
        {
            mChildren.Add(child);
            Internal_AddChild(m_CachedPtr, child.m_CachedPtr, sizeRule, hAlign, vAlign);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_AddChild(IntPtr self, IntPtr child, ESlateSizeRule sizeRule, EHorizontalAlignment hAlign, EVerticalAlignment vAlign);
    }
}
