// Stands in for the engine's managed API: a texture held by the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class Texture2D : Object
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern Texture2D LoadFromFile(string path);

        public bool IsLoaded()
        {
            return Internal_IsLoaded(m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_IsLoaded(System.IntPtr self);
    }
}
