// Stands in for the engine's managed API: a skeletal mesh component; the native side draws and animates it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class SkeletalMeshComponent : MeshComponent
    {
        public bool SetSkeletalMesh(string assetPath)
        {
            return Internal_SetSkeletalMesh(m_CachedPtr, assetPath);
        }

        public void ClearSkeletalMesh()
        {
            Internal_ClearSkeletalMesh(m_CachedPtr);
        }

        public int GetMaterialNum()
        {
            return Internal_GetMaterialNum(m_CachedPtr);
        }

        public void HideParticleMaterials()
        {
            Internal_HideParticleMaterials(m_CachedPtr);
        }

        public void IgnoreAnimSlow(bool ignore)
        {
            Internal_IgnoreAnimSlow(m_CachedPtr, ignore);
        }

        public void ResetStates()
        {
            Internal_ResetStates(m_CachedPtr);
        }

        public void SetForcedLOD(int lod)
        {
            Internal_SetForcedLOD(m_CachedPtr, lod);
        }

        public void SetMinLOD(int lod)
        {
            Internal_SetMinLOD(m_CachedPtr, lod);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_SetSkeletalMesh(IntPtr self, string assetPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ClearSkeletalMesh(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int Internal_GetMaterialNum(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_HideParticleMaterials(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_IgnoreAnimSlow(IntPtr self, bool ignore);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ResetStates(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetForcedLOD(IntPtr self, int lod);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMinLOD(IntPtr self, int lod);
    }
}
