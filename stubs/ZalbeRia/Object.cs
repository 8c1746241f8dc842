// Stands in for the engine's managed API: base of every engine object, holding its native pointer.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class Object
    {
        /// <summary>
        /// The native object this wrapper is bound to; zero when there is none.
        /// </summary>
        public IntPtr m_CachedPtr;

        /// <summary>
        /// True for an object that is bound to a live native object.
        /// </summary>
        public static implicit operator bool(Object exists)
        {
            return exists != null && exists.m_CachedPtr != IntPtr.Zero;
        }

        /// <summary>
        /// Unbinds obj now and has the native side remove its object after delay seconds.
        /// </summary>
        public static void Destroy(Object obj, float delay = 0f)
        {
            if (obj == null)
                return;
            obj.Unbind();
            Internal_Destroy(obj.m_CachedPtr, delay);
            obj.m_CachedPtr = IntPtr.Zero;
        }

        /// <summary>
        /// Lets go of what the managed side keeps for this object.
        /// </summary>
        internal virtual void Unbind()
        {
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Destroy(IntPtr obj, float delay);
    }
}
