// Stands in for the engine's managed API: shader precompiling, on the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class ShaderPipelineCache
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int NumPrecompilesRemaining();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int NumPrecompilesActive();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void PauseBatching();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ResumeBatching();
    }
}
