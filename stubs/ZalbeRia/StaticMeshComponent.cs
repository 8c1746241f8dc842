// Stands in for the engine's managed API: a static mesh component; the native side draws it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class StaticMeshComponent : MeshComponent
    {
        public void SetMesh(string assetPath)
        {
            Internal_SetMesh(m_CachedPtr, assetPath);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMesh(IntPtr self, string assetPath);
    }
}
