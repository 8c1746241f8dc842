// Stands in for the engine's managed API: a decal; the native side projects it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class DecalComponent : SceneComponent
    {
        public void SetMaterial(string materialPath)
        {
            Internal_SetMaterial(m_CachedPtr, materialPath);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMaterial(IntPtr self, string materialPath);
    }
}
