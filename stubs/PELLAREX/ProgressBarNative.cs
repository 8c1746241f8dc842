// Stands in for the engine's native side of ProgressBar (src/PELLAREX/ProgressBar.cs): each bar
// handle keeps the value set into it, 0 until then. stubs/Host registers these methods for
// ProgressBar's InternalCalls of the same names.
using System;
using System.Collections.Generic;

namespace PELLAREX
{
    public static class ProgressBarNative
    {
        private static readonly Dictionary<IntPtr, float> mValues = new Dictionary<IntPtr, float>();

        private static void InternalSetValue(IntPtr _this, float value)
        {
            mValues[_this] = value;
        }

        private static float InternalGetValue(IntPtr _this)
        {
            float value;
            return mValues.TryGetValue(_this, out value) ? value : 0f;
        }
    }
}
