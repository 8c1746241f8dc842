// Stands in for the engine's native side of a grid panel (src/PELLAREX/TMGridCanvasPanel.cs): the
// prefabs added to it are held and named as a panel's are (BasePanelNative), at its end or its
// head alike; laying them out in the grid is the renderer's.
// stubs/Host registers this method for the panel's InternalCall of the same name.
using System;

namespace PELLAREX
{
    public static class TMGridCanvasPanelNative
    {
        private static void Internal_AddChildToTMGridCanvasPanel(IntPtr self, IntPtr widget, bool AddToEnd)
        {
            BasePanelNative.Internal_AddChild(self, widget);
        }
    }
}
