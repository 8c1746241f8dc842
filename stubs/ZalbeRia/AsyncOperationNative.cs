// Stands in for the engine's native side of AsyncOperation (stubs/ZalbeRia/AsyncOperation.cs): a
// load started through SceneManagerNative has finished by the time the game first asks, as
// there is no map content to stream. stubs/Host registers these methods for AsyncOperation's
// InternalCalls of the same names.
using System;
using System.Collections.Generic;

namespace ZalbeRia
{
    public static class AsyncOperationNative
    {
        /// <summary>
        /// The outcome a finished load reports through AsyncOperation.mState when it went well.
        /// </summary>
        internal const int Succeeded = 1;

        private static long mLastHandle;
        private static readonly HashSet<IntPtr> mLoads = new HashSet<IntPtr>();

        /// <summary>
        /// A new non-zero handle for a load that has been started.
        /// </summary>
        internal static IntPtr Start()
        {
            var handle = (IntPtr)(++mLastHandle);
            mLoads.Add(handle);
            return handle;
        }

        private static bool Internal_IsDone(IntPtr self)
        {
            return mLoads.Contains(self);
        }

        private static int Internal_GetState(IntPtr self)
        {
            return mLoads.Contains(self) ? Succeeded : 0;
        }
    }
}
