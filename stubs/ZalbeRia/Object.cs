// Stands in for the engine's managed API: base of every engine object, holding its native pointer.
using System;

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
            return (object)exists != null && exists.m_CachedPtr != IntPtr.Zero;
        }
    }
}
