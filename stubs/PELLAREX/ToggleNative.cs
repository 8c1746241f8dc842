// Stands in for the engine's native side of the check box (src/PELLAREX/Toggle.cs): each widget
// handle keeps the check state set on it, unchecked until then. stubs/Host registers these methods
// for the widget's InternalCalls of the same names.
using System;
using System.Collections.Generic;

namespace PELLAREX
{
    public static class ToggleNative
    {
        private static readonly HashSet<IntPtr> mChecked = new HashSet<IntPtr>();

        private static bool Internal_get_checkState(IntPtr self)
        {
            return mChecked.Contains(self);
        }

        private static void Internal_set_checkState(IntPtr self, bool value)
        {
            if (value)
                mChecked.Add(self);
            else
                mChecked.Remove(self);
        }
    }
}
