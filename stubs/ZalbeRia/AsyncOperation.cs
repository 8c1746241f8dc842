// Stands in for the engine's managed API: a load the native side runs in the background.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class AsyncOperation : Object
    {
        public bool isDone { get { return Internal_IsDone(m_CachedPtr); } }

        /// <summary>
        /// The load's outcome once done; 0 while it runs.
        /// </summary>
        public int mState { get { return Internal_GetState(m_CachedPtr); } }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_IsDone(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int Internal_GetState(IntPtr self);
    }
}
