/*
 * Opens and closes named native profiler scopes, skipping both calls while isBuildIL is set.
 */
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class Profiler
    {
        public static bool isBuildIL = false;

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public static void Internal_BeginSample(string scopeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public static void Internal_EndSample();

        /// <summary>
        /// Each call pairs with EndProfilerSample. If isBuildIL changes between the two, only one
        /// side reaches native code.
        /// </summary>
        public static void BeginProfilerSample(string scopeName)
        {
            if (!isBuildIL)
                Profiler.Internal_BeginSample(scopeName);
        }

        public static void EndProfilerSample()
        {
            if (!isBuildIL)
                Profiler.Internal_EndSample();
        }
    }
}
