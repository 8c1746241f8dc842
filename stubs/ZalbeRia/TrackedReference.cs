// Stands in for the engine's managed API: base of wrappers that track a native reference.
using System;

namespace ZalbeRia
{
    public class TrackedReference
    {
        internal IntPtr m_Ptr;
    }
}
